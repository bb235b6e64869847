using UnityEngine;

public class CreateRandomLevel : MonoBehaviour {

	/// <summary>
	/// Side length of the random maze. Shared across scenes; each random exit grows it by one.
	/// </summary>
	public static int size = 3;
}
