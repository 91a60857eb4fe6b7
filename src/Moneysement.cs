using UnityEngine;
using UnityEngine.UI;

public class Moneysement : MonoBehaviour {

	public static int Hscorees = 0;
	Text text;
	
	void Awake ()
	{
		text = GetComponent<Text> ();
	}
	// Use this for initialization
	void Start () {
	}

	void OnDestroy()
	{
	}
	
	// Update is called once per frame
	void Update () {
		// Copies moneybensin.Hscorees every frame and shows it after an equals sign.
		Hscorees = moneybensin.Hscorees;
		text.text = "= "+ Hscorees;

	}
}
