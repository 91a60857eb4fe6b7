/*
 * Tracks a shared fuel count, scoree, and shows it as a ten-step gauge of GameObjects. Each frame,
 * Update lowers the count by one when A is released. For counts 0 to 9 it fires the matching
 * Animator trigger and starts that step's hide coroutine, while timis takes one more unit after
 * 120 seconds. A hide coroutine deactivates the gauge object one step above at once and its own
 * object a second later, so the gauge empties from bensinsepuluh downward.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class bensin : MonoBehaviour
{
    /// <summary>
    /// Static, so every bensin instance reads and writes the same count. It starts at 10, where no
    /// branch in Update matches and the full gauge stays shown.
    /// </summary>
    public static int scoree = 10;

    public GameObject bensinsatu, bensindua, bensintiga, bensinempat, bensinlima;
    public GameObject bensinenam, bensintujuh, bensindelapan, bensinsembilan, bensinsepuluh;

    Animator animator;

    private void Awake() { }

    void Start()
    {
        // Found on this object or its children. Update calls SetTrigger on it, so this must run
        // before the count first reaches 0 to 9.
        animator = GetComponentInChildren<Animator>();
    }

    void OnDestroy()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Each frame starts another timis, and each one subtracts one from scoree 120 seconds
        // later.
        StartCoroutine("timis");

        // Nothing stops the count at zero, and values outside 0 to 9 match no branch below.
        if (Input.GetKeyUp(KeyCode.A)) { scoree--; }
        // Example: at 4 the trigger is "5" and hide5 runs, hiding bensinenam at once and
        // bensinlima after one second. These checks run on every frame the count stays the same,
        // so the trigger and coroutine start again each frame.
        if (scoree == 0){animator.SetTrigger("1");StartCoroutine("hide1");}
        if (scoree == 1){animator.SetTrigger("2");StartCoroutine("hide2");}
        if (scoree == 2){animator.SetTrigger("3");StartCoroutine("hide3");}
        if (scoree == 3){animator.SetTrigger("4");StartCoroutine("hide4");}
        if (scoree == 4){animator.SetTrigger("5");StartCoroutine("hide5");}
        if (scoree == 5){animator.SetTrigger("6");StartCoroutine("hide6");}
        if (scoree == 6){animator.SetTrigger("7");StartCoroutine("hide7");}
        if (scoree == 7){animator.SetTrigger("8");StartCoroutine("hide8");}
        if (scoree == 8){animator.SetTrigger("9");StartCoroutine("hide9");}
        if (scoree == 9){animator.SetTrigger("10");StartCoroutine("hide10");}
    }
    IEnumerator hide1(){
        bensindua.SetActive(false);
        yield return new WaitForSeconds(1f);
        bensinsatu.SetActive(false);
                StopCoroutine("hide1");
    }
    IEnumerator hide2(){
        bensintiga.SetActive(false);
        yield return new WaitForSeconds(1f);
        bensindua.SetActive(false);
                StopCoroutine("hide2");
    }
    IEnumerator hide3(){
        bensinempat.SetActive(false);
        yield return new WaitForSeconds(1f);
        bensintiga.SetActive(false);
                StopCoroutine("hide3");
    }
    IEnumerator hide4(){
        bensinlima.SetActive(false);
        yield return new WaitForSeconds(1f);
        bensinempat.SetActive(false);
                StopCoroutine("hide4");
    }
    IEnumerator hide5(){
        bensinenam.SetActive(false);
        yield return new WaitForSeconds(1f);
        bensinlima.SetActive(false);
                StopCoroutine("hide5");
    }
    IEnumerator hide6(){
        bensintujuh.SetActive(false);
        yield return new WaitForSeconds(1f);
        bensinenam.SetActive(false);
                StopCoroutine("hide6");
    }
    IEnumerator hide7(){
        bensindelapan.SetActive(false);
        yield return new WaitForSeconds(1f);
        bensintujuh.SetActive(false);
                StopCoroutine("hide7");
    }
    IEnumerator hide8(){
        bensinsembilan.SetActive(false);
        yield return new WaitForSeconds(1f);
        bensindelapan.SetActive(false);
                StopCoroutine("hide8");
    }
    IEnumerator hide9(){
        bensinsepuluh.SetActive(false);
        yield return new WaitForSeconds(1f);
        bensinsembilan.SetActive(false);
                StopCoroutine("hide9");
    }
    /// <summary>
    /// No gauge object sits above bensinsepuluh, so this step only waits one second and then hides
    /// it.
    /// </summary>
    IEnumerator hide10(){
        yield return new WaitForSeconds(1f);
        bensinsepuluh.SetActive(false);
                StopCoroutine("hide10");
    }

    /// <summary>
    /// Waits 120 seconds of scaled game time, then spends one unit of scoree.
    /// </summary>
    IEnumerator timis()
    {
        yield return new WaitForSeconds(120);
        scoree--;
        StopCoroutine("timis");
    }

}
