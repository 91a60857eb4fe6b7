/*
 * Holds six static per-element counters that other scripts read. Start loads them from
 * PlayerPrefs, and OnDestroy writes them back.
 */
using UnityEngine;

public class ElementArcBuy : MonoBehaviour {

	public static int ArcWind, ArcFire, ArcEarth, ArcThunder, ArcDark, ArcLight;
	// Use this for initialization
	void Start () {
		// Zeroing first makes 0 the default for any key that has not been saved yet.
		ArcWind = 0;
		ArcFire = 0;
		ArcEarth = 0;
		ArcThunder = 0;
		ArcDark = 0;
		ArcLight = 0;
		ArcWind = PlayerPrefs.GetInt("AEwind",ArcWind);
		ArcFire = PlayerPrefs.GetInt("AEfire",ArcFire);
		ArcEarth = PlayerPrefs.GetInt("AEearth",ArcEarth);
		ArcThunder = PlayerPrefs.GetInt("AEthunder",ArcThunder);
		ArcDark = PlayerPrefs.GetInt("AEdark",ArcDark);
		ArcLight = PlayerPrefs.GetInt("AElight",ArcLight);
	}
	/// <summary>
	/// Values are written back only here, when this object is destroyed.
	/// </summary>
	void OnDestroy()
	{
		PlayerPrefs.SetInt("AEwind",ArcWind);
		PlayerPrefs.SetInt("AEfire",ArcFire);
		PlayerPrefs.SetInt("AEearth",ArcEarth);
		PlayerPrefs.SetInt("AEthunder",ArcThunder);
		PlayerPrefs.SetInt("AEdark",ArcDark);
		PlayerPrefs.SetInt("AElight",ArcLight);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
