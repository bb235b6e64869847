/*
 * Moves this camera 6 units above the target after each frame, and moves the arrow to the camera's
 * x and z.
 */
using UnityEngine;

public class MinimapCam : MonoBehaviour {

    public Transform target;
    public Transform arrow;


	
	// Update is called once per frame
	void LateUpdate () {
	
	    // Skips the frame when no target is assigned or the target was destroyed. The arrow also
	    // copies the target's rotation.
	    if(target)
        {
            transform.position = new Vector3(target.position.x, target.position.y + 6.0f, target.position.z);
            arrow.position = new Vector3(transform.position.x, target.position.y + 5.0f, transform.position.z);
            arrow.rotation = target.rotation;
        }


	}
}
