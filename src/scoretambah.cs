/*
 * Each time its object is activated, adds 5 to moneybensin.Hscorees once and deactivates the
 * object two seconds later.
 */
using UnityEngine;
using System.Collections;

public class scoretambah : MonoBehaviour {

	private bool tambah,cek,multi;
	public GameObject prefab;

	// Use this for initialization
	void Start () {
		// cek lets the bonus run once per activation; mulaiA sets it back so the next activation
		// pays again.
		cek = true;
		multi = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(cek){tambah = true; cek = false;}
		if(multi){}
		if(tambah)
		{
			StartCoroutine("mulaiA");
			StartCoroutine("mulaiB");
			moneybensin.Hscorees = moneybensin.Hscorees + 5;
			tambah = false;
		}
	}

	IEnumerator mulaiB()	
	{	
		yield return new WaitForSeconds (0.2f);
		multi = false;
		StopCoroutine("mulaiB");
	}

	IEnumerator mulaiA()	
	{	
		yield return new WaitForSeconds (2f);
		cek = true;
		this.gameObject.SetActive(false);
		StopCoroutine("mulaiA");
	}

}
