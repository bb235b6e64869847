/*
 * Acts as a key pickup: when the Player touches it, plays the pickup sound at the key and the door
 * sound at the open object, then deactivates both the door object and the key.
 */
using UnityEngine;

public class FPKeyCollision : MonoBehaviour {
	public GameObject open;
	public AudioClip keyUp, openDoorSound;
	// Use this for initialization
	void Start () {
		keyUp = Resources.Load("sounds/effects/key") as AudioClip;
		openDoorSound = Resources.Load("sounds/effects/openDoor") as AudioClip;
	
	}

	void OnTriggerEnter(Collider collision) {
		if(collision.gameObject.name == "Player") {	
			AudioSource.PlayClipAtPoint(keyUp,transform.position);
			AudioSource.PlayClipAtPoint(openDoorSound,open.transform.position);
			open.SetActive(false);
			gameObject.SetActive(false);		
		}
	}
	// Update is called once per frame
	void LateUpdate () {
	}
}
