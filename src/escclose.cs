using UnityEngine;
using UnityEngine.SceneManagement;

public class escclose : MonoBehaviour
{
    // Use this for initialization
    void Start() { }

    // Update is called once per frame
    void Update()
    {
        // Escape or A raises BACK.kembali and hides this panel, which stops this Update.
        if (Input.GetKeyDown(KeyCode.Escape)) { BACK.kembali = true; gameObject.SetActive(false); }
        if (Input.GetKeyDown(KeyCode.A)) { BACK.kembali = true; gameObject.SetActive(false); }

    }
}
