/*
 * Deactivates its object 2.5 seconds after it becomes active, unless a telolet trigger comes
 * first. In that case it activates tambahin and deactivates itself after a zero-second wait.
 */
using UnityEngine;
using System.Collections;

public class scorebelumtambah : MonoBehaviour {

	// Use this for initialization
	public GameObject tambahin;
	bool yeah, cek;
	void Start () {
		// cek becomes a single mulaiB start per activation. Both coroutines set cek back before
		// deactivating, so the next activation starts the timer again.
		cek = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(cek)
		{
			yeah = true;
			cek = false;
		}
		if(yeah)
		{
			StartCoroutine("mulaiB");
			yeah = false;
		}
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag=="telolet")
		{
			StartCoroutine("mulaiA");

		}
	}
	IEnumerator mulaiB()	
	{	
		yield return new WaitForSeconds (2.5f);
		cek = true;
		this.gameObject.SetActive(false);
		StopCoroutine("mulaiB");
	}

	IEnumerator mulaiA()	
	{	
		yield return new WaitForSeconds (0f);
		cek = true;
		tambahin.SetActive(true);
		this.gameObject.SetActive(false);
		StopCoroutine("mulaiA");
	}
}
