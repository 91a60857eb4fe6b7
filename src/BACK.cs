/*
 * Waits for Escape or A while the static kembali flag is set, shows the flash object for one
 * second, then activates MAIN and deactivates this object.
 */
using UnityEngine;
using System.Collections;

public class BACK : MonoBehaviour {

	/// <summary>
	/// Because this is static, FALSEIN on one instance blocks back input for every BACK until a
	/// Start sets it true again.
	/// </summary>
	public static bool kembali;
	public GameObject flash;
	public GameObject MAIN;
	// Use this for initialization
	void Start () {
		kembali = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(kembali)
		{
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				flash.SetActive(true);
				StartCoroutine("BACKX");
			}
			if(Input.GetKeyDown(KeyCode.A))
			{
				flash.SetActive(true);
				StartCoroutine("BACKX");
			}
		}
		else{}
	}

	IEnumerator BACKX()	
	{	
		yield return new WaitForSeconds (1f);
		flash.SetActive(false);
		MAIN.SetActive(true);
		this.gameObject.SetActive(false);
		StopCoroutine("BACKX");
	}
	public void FALSEIN()
	{
		kembali = false;
	}
}
