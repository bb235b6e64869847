/*
 * Moves the player with touch joysticks. Start builds the joystick prefab, a pause menu, fog and a
 * centered level title. Then each LateUpdate, while the static canControl is set and the menu is
 * not paused, it rereads options from PlayerPrefs, turns from the right stick, and moves from the
 * left stick plus a constant downward step. Level triggers and the pause menu switch canControl
 * from outside.
 */
using UnityEngine;
using System;
public class FirstPersonController : MonoBehaviour {

	public static bool canControl = true;
	private GameObject gameCam,gameLight;
	private float movementSpeed = 0.3f;
	private float rotSpeed = 6.0f;
	private float gravity = -0.91f;
	private float verticalRot = 0;
	private float lookRestriction = 60f;

	private Vector3 origin = Vector3.zero;

	private GameObject androidControl;
	CNAbstractController cnJoystickL, cnJoystickR;
	
	void Start() {
		gameCam = GameObject.Find("MainCamera");
		gameLight = GameObject.Find("PlayerLight");
		gameCam.GetComponent<Camera>().depth = -1;
		gameObject.AddComponent<FirstPersonPauseMenu>();
		GameObject joystick = Resources.Load
			("prefab/AndroidControl/CNControlCamera", typeof(GameObject)) as GameObject;
		androidControl = Instantiate(joystick,
				Vector3.zero,
				Quaternion.identity) as GameObject;
		// Both sticks are found by name, so the prefab instantiated above must contain
		// CNJoystickLeft and CNJoystickRight before these lookups run.
		cnJoystickL = GameObject.Find("CNJoystickLeft").gameObject.GetComponent<CNJoystick>();
		cnJoystickR = GameObject.Find("CNJoystickRight").gameObject.GetComponent<CNJoystick>();
		
		if(PlayerPrefs.GetInt("opt_fog") == 1) {
			RenderSettings.fog = true;
			RenderSettings.fogDensity = 0.12F;
		}
		gt =  (GUIText)(new GameObject("LevelIntro")).AddComponent(typeof(GUIText));
		gt.material.color = new Color(1,1,1);
		gt.font = (Font)Resources.GetBuiltinResource (typeof(Font), "Arial.ttf");
		gt.fontSize = 100;
		// A saved random maze size above 3 replaces the current size; at 3 or below the static
		// value is left as it is.
		if(PlayerPrefs.GetInt("random_levels") > 3) {
			CreateRandomLevel.size = PlayerPrefs.GetInt("random_levels");
		}
		if(Application.loadedLevelName == "Random") {
			gt.text = "Random "+CreateRandomLevel.size+" x "+CreateRandomLevel.size;
		}else if(Application.loadedLevelName == "Test") {
			gt.text = "In Development";
		}else{
			gt.text = "Level "+Application.loadedLevel;
		}
		gt.enabled = true;
		gt.pixelOffset = new Vector2(Screen.width/2, Screen.height/2);
		gt.anchor = TextAnchor.MiddleCenter;
				
		start = Time.time;
		canControl = true;

		// These reads have no zero fallback; loadData, run at the start of each controlled
		// LateUpdate, applies the 0.3 and 2 defaults before any movement.
		movementSpeed = PlayerPrefs.GetFloat("opt_walk");
		rotSpeed = PlayerPrefs.GetFloat("opt_arrange");
	}

	float start;
	GUIText gt;
	
	void LateUpdate () {
		if(canControl && !FirstPersonPauseMenu.paused) {
			loadData();
			// origin stays at zero, so the title hides once z leaves 0 or after 1.5 seconds.
			if((gameObject.transform.position.z != origin.z) || (Time.time > start+1.5f)) {
				gt.enabled = false;
			}
			// Turning only happens when either right stick axis is past 0.5 in magnitude, and
			// pitch moves at a quarter of rotSpeed: Vertical 1 with rotSpeed 2 lowers verticalRot
			// by 0.5 per frame, reaching the -60 clamp after 120 frames.
			if(cnJoystickR.GetAxis("Horizontal") > 0.5f || cnJoystickR.GetAxis("Horizontal") < -0.5f) {
				float rotateHor = cnJoystickR.GetAxis("Horizontal")*rotSpeed;

				transform.Rotate(0, rotateHor, 0);
				gameCam.transform.Rotate(0, rotateHor, 0);
				
				verticalRot -= cnJoystickR.GetAxis("Vertical")*rotSpeed*0.25f;
				verticalRot = Mathf.Clamp (verticalRot, -lookRestriction, lookRestriction);
			
				gameCam.transform.localRotation = Quaternion.Euler (verticalRot, 0, 0);
				gameLight.transform.localRotation = Quaternion.Euler (verticalRot, 0, 0);
			}else if(cnJoystickR.GetAxis("Vertical") > 0.5f|| cnJoystickR.GetAxis("Vertical") < -0.5f) {
				
				float rotateHor = cnJoystickR.GetAxis("Horizontal")*rotSpeed;
				
				transform.Rotate(0, rotateHor, 0);
				gameCam.transform.Rotate(0, rotateHor, 0);
				
				verticalRot -= cnJoystickR.GetAxis("Vertical")*rotSpeed*0.25f;
				verticalRot = Mathf.Clamp (verticalRot, -lookRestriction, lookRestriction);
				
				gameCam.transform.localRotation = Quaternion.Euler (verticalRot, 0, 0);
				gameLight.transform.localRotation = Quaternion.Euler (verticalRot, 0, 0);
			}
				
			float forwardSpeed = cnJoystickL.GetAxis("Vertical")*movementSpeed;
			float sideSpeed = cnJoystickL.GetAxis("Horizontal")*movementSpeed;
				
				
			// Local step with x sideways, y the constant gravity and z forward; rotating by the
			// body's yaw turns it into world space, and Move applies it once per frame without
			// frame-time scaling.
			Vector3 speed = new Vector3(sideSpeed, gravity, forwardSpeed);
			
			speed = transform.rotation * speed;
				
			CharacterController cc = GetComponent<CharacterController>();
			cc.Move(speed);
		}
			
	}

	void loadData() {
		movementSpeed = PlayerPrefs.GetFloat("opt_walk");
		if(movementSpeed == 0) {
			movementSpeed = 0.3f;
		}
		rotSpeed = PlayerPrefs.GetFloat("opt_arrange");
		if(rotSpeed == 0) {
			rotSpeed = 2;
		}
		if(PlayerPrefs.GetInt("opt_fog") == 1) {
			RenderSettings.fog = true;
		}else{
			RenderSettings.fog = false; 
		}
	}
}
