using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Both callbacks are empty, so attaching this component changes nothing.
/// </summary>
public class interdanads : MonoBehaviour
{   
    // Use this for initialization
    void Start() {}

    // Update is called once per frame
    void Update() {}
}
