using UnityEngine;

/// <summary>
/// Money of the run: 20 per fuel pickup, 5 per bonus; Moneysement shows it.
/// </summary>
public class moneybensin : MonoBehaviour {

	public static int Hscorees = 0;
}
