/*
 * Moves its object up at kecepatan each frame. It jumps the object kejauhan units further up when
 * it meets an enemy, or one second after the Player triggers its hancur animation.
 */
using UnityEngine;
using System.Collections;

public class tunnelroad : MonoBehaviour {
	private bool hidup = true;
	public int kejauhan;
	public float kecepatan, lambat;
	private Animator animator;

	// Use this for initialization
	void Start () {
		animator = GetComponentInChildren<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		if(hidup)
		{
			transform.Translate(Vector3.up * kecepatan * Time.deltaTime);
		}
	}
	void OnCollisionEnter2D(Collision2D col)
	{
		if(col.gameObject.tag=="enemy")
		{
			hidup = true;
			// hidup stays true, so normal upward movement continues after the jump.
			transform.Translate(Vector3.up * kejauhan);
		}
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag=="enemy")
		{
			hidup = true;
			transform.Translate(Vector3.up * kejauhan);
		}
		if(col.gameObject.tag=="Player")
		{
			animator.SetTrigger("hancur");
			StartCoroutine("BATAL");
		}
	}
	IEnumerator BATAL()	
	{	
		yield return new WaitForSeconds (1f);
		transform.Translate(Vector3.up * kejauhan);
		StopCoroutine("BATAL");
	}
}
