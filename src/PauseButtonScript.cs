using UnityEngine;

public class PauseButtonScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// OnMouseDown needs a collider on this object. It stops player control and opens the pause
    /// flag.
    /// </summary>
    void OnMouseDown()
    {
        Debug.Log("Test");
        FirstPersonController.canControl = false;
        FirstPersonPauseMenu.paused = true;
    }
}
