/*
 * On Player trigger entry, hides the minimap, grows the random maze size by one, keeps the largest
 * size in prefs, freezes control and reloads Random.
 */
using UnityEngine;
using System;

public class ChangeLevelRandomFP : MonoBehaviour {
	Ray ray;
	public GameObject minimap;
	void OnTriggerEnter(Collider collision) {

		if(collision.gameObject.name == "Player") {
			minimap.SetActive(false);
			CreateRandomLevel.size++;
			if((PlayerPrefs.GetInt("random_levels") < CreateRandomLevel.size)) {
				PlayerPrefs.SetInt("random_levels",CreateRandomLevel.size);
			}
			FirstPersonController.canControl = false;
			AutoFade.LoadLevel("Random",2,1,Color.black);		
		}		
	}
}
