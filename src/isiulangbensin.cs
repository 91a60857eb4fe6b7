/*
 * Moves a fuel refill pickup upward and sends it back to a fresh spot when it meets an
 * enemy-tagged object. It also respawns after the Player touches it, once a one-second hancur
 * animation has played. Each respawn picks a random x in -1.95 to 1.95 and translates the pickup
 * up by kejauhan, which is fixed at 80 in Start.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class isiulangbensin : MonoBehaviour
{
    int kejauhan;
    public float kecepatan, lambat;

    public bool powerup;

    Animator animator;
    private bool hidup = true;

    // Use this for initialization
    void Start()
    {
        kejauhan = 80;
        transform.position = new Vector3(Random.Range(-1.95f, 1.95f), transform.position.y, 0);
        animator = GetComponentInChildren<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (hidup) { transform.Translate(Vector3.up * kecepatan * Time.deltaTime); }

    }
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "enemy")
        {
            hidup = true;
            transform.position = new Vector3(Random.Range(-1.95f, 1.95f), transform.position.y, 0);
            // With powerup set, the pickup is moved twice: 80 up, then to a new x and 240 more,
            // ending 320 above where it was hit.
            transform.Translate(Vector3.up * kejauhan);
            if (powerup)
            {
                transform.position = new Vector3(Random.Range(-1.95f, 1.95f), transform.position.y, 0);
                transform.Translate(Vector3.up * kejauhan*3);
            }
        }
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "enemy")
        {
            hidup = true;
            transform.position = new Vector3(Random.Range(-1.95f, 1.95f), transform.position.y, 0);
            transform.Translate(Vector3.up * kejauhan);
            if (powerup)
            {
                transform.position = new Vector3(Random.Range(-1.95f, 1.95f), transform.position.y, 0);
                transform.Translate(Vector3.up * kejauhan * 3);
            }
        }

        if (col.gameObject.tag == "Player")
        {
            animator.SetTrigger("hancur");
            // The pickup keeps moving during the one-second wait. BATAL then respawns it the same
            // way as an enemy contact does.
            StartCoroutine("BATAL");
        }
    }

    IEnumerator BATAL()
    {
        yield return new WaitForSeconds(1);
        transform.position = new Vector3(Random.Range(-1.95f, 1.95f), transform.position.y, 0);
        transform.Translate(Vector3.up * kejauhan);
        if (powerup)
        {
            transform.position = new Vector3(Random.Range(-1.95f, 1.95f), transform.position.y, 0);
            transform.Translate(Vector3.up * kejauhan * 3);
        }
        StopCoroutine("BATAL");
    }

}
