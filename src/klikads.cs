using UnityEngine;

/// <summary>
/// Empty behaviour; Start and Update do nothing in this class.
/// </summary>
public class klikads : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
