/*
 * Drives the player. While hidup is true, it moves up at speedatas and moves sideways at speed
 * while A or D is held. Hitting an enemy or musuh marks the player dead and counts the loss, and
 * the death animation then drifts the player away. Trigger pickups add money and score, start a
 * timed power-up or queue a sound, and exact score values show level banners and raise the upward
 * speed.
 */
using UnityEngine;
using System.Collections;

public class Player : MonoBehaviour {
	private Animator animator;
	public static bool kiri,kanan;
	public static float speed = 0f;
	public GameObject gameover;
	public GameObject penghancur;
	public AudioClip audio;
	private AudioSource au;
	public static float speedatas;
	public static bool hidup;
	public GameObject levelsa, leveldu, levelti, levele, levelli;
	/// <summary>
	/// Losses are saved under the key kalah; Start reads them and OnDestroy writes them.
	/// </summary>
	public static int kalahjumlah;
	public bool mainmenu;
	/// <summary>
	/// A jarak trigger sets this, so the next Update plays the clip once.
	/// </summary>
	private bool audioen;
	// Use this for initialization
	void Start () {
		speedatas = 15f;
		speed = 2;
		hidup = true;
		audioen = false;

		au = GetComponent<AudioSource>();
		kalahjumlah = 0;
		kalahjumlah = PlayerPrefs.GetInt("kalah",kalahjumlah);

		animator = GetComponentInChildren<Animator>();
	}
	void OnDestroy()
	{
		PlayerPrefs.SetInt("kalah",kalahjumlah);
	}
	// Update is called once per frame
	void Update () {
		if(audioen)
		{
			au.PlayOneShot(audio);
			audioen = false;
		}

		// Example: the fourth loss makes the count 4, which resets it to 0 and calls
		// AdmobVNTIS_Interstitial._showInterstitialImmediately.
		if(kalahjumlah > 3)
		{
			kalahjumlah = 0;
			AdmobVNTIS_Interstitial._showInterstitialImmediately();
		}

		if(hidup)
		{
			transform.Translate(Vector3.up * Time.deltaTime * speedatas);
			if(mainmenu)
			{
				AdmobVNTIS._showBanner();
			}
			else{AdmobVNTIS._hideBanner();}
		}
		else
		{
			gameover.SetActive(true);
			animator.SetBool("dead",true);
			transform.Translate(Vector3.up * Time.deltaTime * 16);
			transform.Translate(Vector3.right * Time.deltaTime * 4);
			AdmobVNTIS._showBanner();
		}
		// GetKey sets the flag while the key is held and GetKeyUp clears it on release, so the
		// flags keep their values in the frames between.
		if(Input.GetKey(KeyCode.D))
		{
			kanan = true;
		}
		else{}
		if(Input.GetKeyUp(KeyCode.D))
		{
			kanan = false;
		}
		else{}
		if(Input.GetKey(KeyCode.A))
		{
			kiri = true;
		}
		else{}
		if(Input.GetKeyUp(KeyCode.A))
		{
			kiri = false;
		}
		else{}
		if(hidup)
		{
			if(kiri)
			{
				animator.SetBool("kiri",true);
				transform.Translate(Vector3.left * Time.deltaTime * speed);
			}
			else{animator.SetBool("kiri",false);}
			if(kanan)
			{
				animator.SetBool("kanan",true);
				transform.Translate(Vector3.right * Time.deltaTime * speed);
			}
			else{animator.SetBool("kanan",false);}
		}
		else{}
		// These checks use exact equality, so a score that skips past a value never triggers it.
		// At 1500, speedatas grows by 0.5, for example from 15 to 15.5.
		if(score.scoree == 10)
		{
			levelsa.SetActive(true);
			StartCoroutine("hides");
		}
		if(score.scoree == 1500)	{speedatas = speedatas+ 0.5f;
			leveldu.SetActive(true);
			StartCoroutine("hides");
		}
		if(score.scoree == 3000)	{speedatas = speedatas + 0.5f;
			levelti.SetActive(true);
			StartCoroutine("hides");
		}
		if(score.scoree == 4000)	{speedatas = speedatas + 0.7f;
			levele.SetActive(true);
			StartCoroutine("hides");
		}
		if(score.scoree == 6000)	{speedatas = speedatas + 1;
			levelli.SetActive(true);
			StartCoroutine("hides");
		}
	}
	IEnumerator hides()	
	{	
		yield return new WaitForSeconds (2);
		levelsa.SetActive(false);
		leveldu.SetActive(false);
		levelti.SetActive(false);
		levele.SetActive(false);
		levelli.SetActive(false);
		StopCoroutine("hides");
	}

	/// <summary>
	/// Both tags end the run the same way and add one loss.
	/// </summary>
	void OnCollisionEnter2D(Collision2D col)
	{
		if(col.gameObject.tag=="enemy")
		{
			hidup = false;
			kalahjumlah = kalahjumlah + 1;
		}
		if(col.gameObject.tag=="musuh")
		{
			hidup = false;
			kalahjumlah = kalahjumlah + 1;
		}
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag=="bensin")
		{
			moneybensin.Hscorees = moneybensin.Hscorees + 20;
			score.scoree = score.scoree + 10;
		}
		if(col.gameObject.tag=="powerup")
		{
			penghancur.SetActive(true);
			StartCoroutine("deactive");
		}
		if(col.gameObject.tag=="jarak")
		{
			audioen = true;
		}
	}
	IEnumerator deactive()	
	{	
		yield return new WaitForSeconds (7);
		penghancur.SetActive(false);
		StopCoroutine("deactive");
	}
}
