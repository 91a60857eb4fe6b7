/*
 * Moves its object up at speedatas, and left or right at speed while A or D is held. Once hidup is
 * false, it plays the dead animation and drifts up and right instead.
 */
using UnityEngine;

public class testmove : MonoBehaviour {

	public static float speed = 0f;
	private Animator animator;
	public static bool kiri,kanan;
	public static float speedatas;
	/// <summary>
	/// Unlike in Player, hidup here belongs to each instance, and nothing in this class sets it to
	/// false.
	/// </summary>
	public bool hidup;
	// Use this for initialization
	void Start () {
		speedatas = 15f;
		speed = 2;
		hidup = true;
		animator = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		if(hidup)
		{
			transform.Translate(Vector3.up * Time.deltaTime * speedatas);
		}
		else
		{
			animator.SetBool("dead",true);
			transform.Translate(Vector3.up * Time.deltaTime * 16);
			transform.Translate(Vector3.right * Time.deltaTime * 4);
		}
		// With hidup false, the release checks are skipped too, so kiri and kanan keep their last
		// values.
		if(Input.GetKey(KeyCode.D)&&hidup)
		{
			kanan = true;
		}
		else{}
		if(Input.GetKeyUp(KeyCode.D)&&hidup)
		{
			kanan = false;
		}
		else{}
		if(Input.GetKey(KeyCode.A)&&hidup)
		{
			kiri = true;
		}
		else{}
		if(Input.GetKeyUp(KeyCode.A)&&hidup)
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
	}
}
