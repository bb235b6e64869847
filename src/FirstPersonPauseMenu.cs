/*
 * Runs an in-game pause window whose options live in static fields and reach FirstPersonController
 * through PlayerPrefs. Escape or joystick button 7 toggles the static paused flag and saves the
 * options each time. OnGUI then draws a window showing either the Pause buttons or the Options
 * controls, chosen by state. FirstPersonController checks paused each frame and rereads the saved
 * options.
 */
using UnityEngine;

public class FirstPersonPauseMenu : MonoBehaviour {
	public GUISkin overlay;
	public static bool paused = false;
	private string state = "Pause";
	/// <summary>
	/// Debounce flag: GetKey is true every frame while held, so pause clears it and Invoke restores
	/// it 0.3 seconds later, which stops one press from toggling repeatedly.
	/// </summary>
	private bool waited = true;
	private Rect windowRect;
	
	private language lang = new language();
	/// <summary>
	/// Row index into the language tables; nothing in this class assigns it, so the first row is
	/// used.
	/// </summary>
	private int lang_select;
	public static float walk_speed = 0.3f;
	public static float arrange_speed = 0.5f;
	public static bool fog = true;
	public static bool minimap = false;
	public static GUISkin myGUIskin;

	public static Texture arrowL, arrowR;
	// Use this for initialization
	void Start () {
		loadData();
		// The window is a third of the screen wide, starts at one sixth of its height and is three
		// quarters tall; at 1920x1080 that is x 640, y 180, 640 by 810.
		windowRect = new Rect(Screen.width/3,Screen.height/2-Screen.height/3,Screen.width/3,Screen.height/2+Screen.height/4);
		arrowL = (Texture) Resources.Load("textures/GUI/arrowL");
		arrowR = (Texture) Resources.Load("textures/GUI/arrowR");
		myGUIskin = (GUISkin)Resources.Load("textures/GUI/CustomGUISkin");
	}

	void waiting() {
		waited = true;
	}

	// Update is called once per frame
	void LateUpdate () {
		if(waited) {
			if(Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Joystick1Button7)) {
				pause();
			}
		}	
	}

	public void makePause() {
		pause();
	}


	void pause() {
		paused = !paused;
		waited = false;
		state = "Pause";
		saveData();
		
		Invoke("waiting",0.3f);
		
	}
	
	void OnGUI() {
		if(paused) {
			// GUI.Window returns the moved rect, so storing it keeps any dragged position.
			windowRect = GUI.Window(0,windowRect,windowFunc,"Pause Menu");
		}
	}
	void windowFunc(int id) {
		GUI.skin.button.fontSize = 30;
		if(state == "Pause") {
			if(GUILayout.Button(lang.pause[lang_select,0],GUILayout.Height(Screen.height/9))) {
				paused = false;
				FirstPersonController.canControl = true;
			}
			if(GUILayout.Button(lang.pause[lang_select,1],GUILayout.Height(Screen.height/9))) {
				state = "Options";
			}
			if(GUILayout.Button(lang.pause[lang_select,2],GUILayout.Height(Screen.height/9))) {
				// paused is static and outlives the scene load, so it is cleared before leaving
				// for the menu scene.
				paused = false;
				Application.LoadLevel("menue");
			}
			if(GUILayout.Button(lang.pause[lang_select,3],GUILayout.Height(Screen.height/9))) {
					Application.Quit();
			}
		}else if(state == "Options") {
			GUILayout.Box(lang.options[lang_select,0]);
			
			GUILayout.Space(20f);
			GUILayout.Label("<size=20>"+lang.options[lang_select,1]+":</size>");
			walk_speed = GUILayout.HorizontalSlider(walk_speed,0.1f,0.9f);
			
			GUILayout.Space(20);
			GUILayout.Label("<size=20>"+lang.options[lang_select,2]+":</size>");
			arrange_speed = GUILayout.HorizontalSlider(arrange_speed,1,6);
			
			// The arrows step walk speed by 0.1 and turn speed by 1, each only while the value
			// passes the check beside it.
			if(GUI.Button(new Rect(210,55,40,40),arrowL) && walk_speed > 0.1f){
				walk_speed -= 0.1f;
			}
			if(GUI.Button(new Rect(260,55,40,40),arrowR) && walk_speed < 0.9f){
				walk_speed += 0.1f;
			}
			if(GUI.Button(new Rect(210,125,40,40),arrowL) && arrange_speed > 1){
				arrange_speed--;
			}
			if(GUI.Button(new Rect(260,125,40,40),arrowR) && arrange_speed < 6){
				arrange_speed ++;
			}
			
			GUILayout.Space(30);
			fog = GUI.Toggle(new Rect(10,200,64,64),fog,"  <size=20>"+lang.options[lang_select,3]+"</size>",myGUIskin.customStyles[0]);
			minimap = GUI.Toggle(new Rect(10,270,64,64),minimap,"  <size=20>"+lang.options[lang_select,4]+"</size>",myGUIskin.customStyles[0]);
			GUILayout.Space(130);
			if(GUILayout.Button("Zurück",GUILayout.Height(Screen.height/9))) {
				saveData();
				state = "Pause";
			}
		}
	}
	
	
	private static void saveData() {
		PlayerPrefs.SetFloat("opt_walk",walk_speed);
		PlayerPrefs.SetFloat("opt_arrange",arrange_speed);
		PlayerPrefs.SetInt("opt_fog",fog?1:0);
		PlayerPrefs.SetInt("opt_minimap",minimap?1:0);
	}
	/// <summary>
	/// Missing keys read as 0, so fog and minimap default to off, and the speeds fall back to 0.3
	/// and 2 as in FirstPersonController.
	/// </summary>
	private static void loadData() {
		walk_speed = PlayerPrefs.GetFloat("opt_walk");
		if(walk_speed == 0) { walk_speed = 0.3f; }
		arrange_speed = PlayerPrefs.GetFloat("opt_arrange");
		if(arrange_speed == 0) { arrange_speed = 2; }
		if(PlayerPrefs.GetInt("opt_fog") == 0) {
			fog = false;
		}else {
			fog = true;
		}
		if(PlayerPrefs.GetInt("opt_minimap") == 0) {
			minimap = false;
		}else {
			minimap = true;
		}
	}
}
