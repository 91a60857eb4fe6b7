using UnityEngine;
using UnityEngine.SceneManagement;

public class StartScreenScript : MonoBehaviour {
	public GameObject hide;
	public GameObject scorehideunhide;
	// Use this for initialization
	void Start () {
		// Gameplay stays frozen until the first click or tap, since timeScale 0 stops
		// deltaTime-based movement.
		Time.timeScale = 0f;
		scorehideunhide.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			Time.timeScale = 1f;
			scorehideunhide.SetActive(true);
			hide.SetActive(false);
		}
	}
}
