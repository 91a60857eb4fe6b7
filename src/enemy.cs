/*
 * Moves an obstacle upward from a random horizontal spot and switches it between alive and
 * destroyed as it touches tagged objects. Each frame, Update advances rando through 1 to 5 and
 * starts keluar. After 7 to 24 seconds, keluar activates the level object picked by rando at that
 * moment, if the obstacle is still alive. A hit from Player or a penghancur trigger clears hidup
 * and plays hancur, and touching an enemy-tagged object brings it back at a new x, pushed up by
 * kejauhan.
 */
using System.Collections;
using UnityEngine;

public class enemy : MonoBehaviour
{
    public int kejauhan;
    public float kecepatan, lambat;
    public GameObject levelsa, leveldu, levelti, levele, levelli;

    Animator animator;

    int rando = 0;
    private bool hidup = true;

    // Use this for initialization
    void Start()
    {
        animator = GetComponentInChildren<Animator>();
        transform.position = new Vector3(Random.Range(-1.95f, 1.95f), transform.position.y, 0);

        rando = 0;

    }

    IEnumerator keluar()
    {
        yield return new WaitForSeconds(Random.Range(7, 25));
        if (hidup)
        {
            if (rando == 1) { levelsa.SetActive(true); }
            if (rando == 2) { leveldu.SetActive(true); }
            if (rando == 3) { levelti.SetActive(true); }
            if (rando == 4) { levele.SetActive(true); }
            if (rando == 5) { levelli.SetActive(true); }
        }
        StopCoroutine("keluar");
    }

    // Update is called once per frame
    void Update()
    {
        // rando cycles 1, 2, 3, 4, 5, 1: it goes from 5 to 6 here and is reset to 1 below, before
        // any keluar resumes and reads it.
        rando++;
        // The integer overload of Range excludes its top value, so this gives 40 to 109 units.
        kejauhan = Random.Range(40, 110);
        StartCoroutine("keluar");
        if (rando > 5) { rando = 1; }

        if (hidup) { transform.Translate(Vector3.up * Time.deltaTime * kecepatan); }
        else { transform.Translate(Vector3.down * 0 * Time.deltaTime); }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (!hidup && col.gameObject.tag == "enemy")
        {
            hidup = true;
            animator.SetTrigger("hidup");
            animator.ResetTrigger("hancur");

            transform.position = new Vector3(Random.Range(-1.95f, 1.95f), transform.position.y, 0);
            transform.Translate(Vector3.up * kejauhan);
        }
        if (col.gameObject.tag == "penghancur")
        {
            animator.SetTrigger("hancur");
            hidup = false;
        }
    }
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "enemy")
        {
            hidup = true;
            animator.SetTrigger("hidup");

            transform.position = new Vector3(Random.Range(-1.95f, 1.95f), transform.position.y, 0);
            transform.Translate(Vector3.up * kejauhan);
        }
        if (col.gameObject.tag == "Player")
        {
            animator.SetTrigger("hancur");
            hidup = false;
        }
    }

    IEnumerator BATAL()
    {
        yield return new WaitForSeconds(3);
        animator.SetBool("attack", false);
        StopCoroutine("BATAL");
    }
}
