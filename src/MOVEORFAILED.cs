/*
 * Shows the countdown text "MOVE OR FAILED IN n", starting from 5. Update starts a coroutine each
 * frame that lowers waktu by one after a second, and the object is deactivated once waktu drops
 * below 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MOVEORFAILED : MonoBehaviour {

	public static int waktu = 5;
	Text text;
	
	void Awake ()
	{
		text = GetComponent<Text> ();
	}
	// Use this for initialization
	void Start () {
		waktu = 5;
	}

	void OnDestroy()
	{
	}
	
	// Update is called once per frame
	void Update () {
		StartCoroutine("mulai");
		text.text = "MOVE OR \nFAILED IN " + waktu;
		if(waktu < 1)
		{	
			waktu = 0;
			this.gameObject.SetActive(false);
		}

	}

	IEnumerator mulai()	
	{	
		yield return new WaitForSeconds (1);
		waktu = waktu - 1;
		StopCoroutine("mulai");
	}
}
