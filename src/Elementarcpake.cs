/*
 * Lets the player pick one of six elements. Each USE method stores its number (1 for wind up to 6
 * for light) in ElementArcUse.NOBUS and sets CONTINUE. Update then starts the utama coroutine,
 * which loads the scene named ganti one second later. Each instance also hides itself when its
 * flagged element does not match the stored number.
 */
using UnityEngine;
using System.Collections;

public class Elementarcpake : MonoBehaviour {
	
	public bool ArcWind, ArcFire, ArcEarth, ArcThunder, ArcDark, ArcLight;
	public string ganti;
	/// <summary>
	/// This stays false until a USE method runs, so a NOBUS loaded from PlayerPrefs does not start
	/// a scene load on its own.
	/// </summary>
	private bool CONTINUE;
	// Use this for initialization
	void Start () {
		CONTINUE = false;
	}
	public void UTAMA()
	{
		StartCoroutine("utama");
	}
	IEnumerator utama()
	{
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(ganti);
		StopCoroutine("utama");
	}
	
	// Update is called once per frame
	void Update () {
		if(CONTINUE && ElementArcUse.NOBUS >= 1)
		{
			StartCoroutine("utama");
		}
		else{}
		if(ArcWind)
		{
			if(ElementArcUse.NOBUS != 1)
			{
				this.gameObject.SetActive(false);
			}
		}
		if(ArcFire)
		{
			if(ElementArcUse.NOBUS != 2)
			{
				this.gameObject.SetActive(false);
			}
		}
		if(ArcEarth)
		{
			if(ElementArcUse.NOBUS != 3)
			{
				this.gameObject.SetActive(false);
			}
		}
		if(ArcThunder)
		{
			if(ElementArcUse.NOBUS != 4)
			{
				this.gameObject.SetActive(false);
			}
		}
		if(ArcDark)
		{
			if(ElementArcUse.NOBUS != 5)
			{
				this.gameObject.SetActive(false);
			}
		}
		if(ArcLight)
		{
			if(ElementArcUse.NOBUS != 6)
			{
				this.gameObject.SetActive(false);
			}
		}
	}
	public void USEWIND()
	{
		CONTINUE = true;
		ElementArcUse.NOBUS = 1;
	}
	public void USEFIRE()
	{
		CONTINUE = true;
		ElementArcUse.NOBUS = 2;
	}
	public void USEEARTH()
	{
		CONTINUE = true;
		ElementArcUse.NOBUS = 3;
	}
	public void USETHUNDER()
	{
		CONTINUE = true;
		ElementArcUse.NOBUS = 4;
	}
	public void USEDARK()
	{
		CONTINUE = true;
		ElementArcUse.NOBUS = 5;
	}
	public void USELIGHT()
	{
		CONTINUE = true;
		ElementArcUse.NOBUS = 6;
	}
}
