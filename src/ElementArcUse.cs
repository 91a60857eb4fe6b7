/*
 * Shows this object while the element picked by its flags has an ElementArcBuy count below one,
 * and hides it once the count is one or more. It also loads the static NOBUS from PlayerPrefs and
 * saves it.
 */
using UnityEngine;

public class ElementArcUse : MonoBehaviour {

	public bool ArcWind, ArcFire, ArcEarth, ArcThunder, ArcDark, ArcLight;
	/// <summary>
	/// This choice is shared with Elementarcpake, which sets it to a value from 1 to 6.
	/// </summary>
	public static int NOBUS;
	// Use this for initialization
	void Start () {
		NOBUS = PlayerPrefs.GetInt("NOBUS",NOBUS);
	}
	void OnDestroy()
	{
		PlayerPrefs.SetInt("NOBUS",NOBUS);

	}
	// Update is called once per frame
	void Update () {
		// Each later check runs after the earlier ones, so if several flags are set, the last true
		// flag decides the final active state.
		if(ArcWind)
		{
			if(ElementArcBuy.ArcWind >= 1)
			{
				this.gameObject.SetActive(false);
			}
			else{this.gameObject.SetActive(true);}
		}
		if(ArcFire)
		{
			if(ElementArcBuy.ArcFire >= 1)
			{
				this.gameObject.SetActive(false);
			}
			else{this.gameObject.SetActive(true);}
		}
		if(ArcEarth)
		{
			if(ElementArcBuy.ArcEarth >= 1)
			{
				this.gameObject.SetActive(false);
			}
			else{this.gameObject.SetActive(true);}
		}
		if(ArcThunder)
		{
			if(ElementArcBuy.ArcThunder >= 1)
			{
				this.gameObject.SetActive(false);
			}
			else{this.gameObject.SetActive(true);}
		}
		if(ArcDark)
		{
			if(ElementArcBuy.ArcDark >= 1)
			{
				this.gameObject.SetActive(false);
			}
			else{this.gameObject.SetActive(true);}
		}
		if(ArcLight)
		{
			if(ElementArcBuy.ArcLight >= 1)
			{
				this.gameObject.SetActive(false);
			}
			else{this.gameObject.SetActive(true);}
		}
	}
}
