using UnityEngine;
using System;

public class ChangeLevelFP : MonoBehaviour {

	Ray ray;
	public GameObject minimap;
	void Start () {
	
	}

	void OnTriggerEnter(Collider collision) {

		if(collision.gameObject.name == "Player") {
			minimap.SetActive(false);
			FirstPersonController.canControl = false;
			int level = (Application.loadedLevel + 1);
			// Build index after this one. Above 10 the random maze loads, and the level record is
			// saved up to 10.
			if(level > 10) {
				AutoFade.LoadLevel("Random",2,1,Color.black);
			}else if(level == 10) {
				PlayerPrefs.SetInt("levels",level);
				AutoFade.LoadLevel("Lab_10_Android",2,1,Color.black);
			}else{
				if((PlayerPrefs.GetInt("levels") < level)) {
					PlayerPrefs.SetInt("levels",level);
				}
				AutoFade.LoadLevel(level,2,1,Color.black);
			}
		}		
	}
}
