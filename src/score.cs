using UnityEngine;

/// <summary>
/// Score of the run: Player adds 10 per fuel pickup and reads it for the level milestones.
/// </summary>
public class score : MonoBehaviour {

	public static int scoree = 0;
}
