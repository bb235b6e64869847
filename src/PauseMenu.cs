/*
 * Provides an in-game pause window. Escape flips the static paused flag, with a 0.3-second delay
 * before the next flip is accepted. While paused is set, OnGUI draws a window whose function shows
 * either the pause page or the options page, chosen by the state string. Start loads the options
 * from PlayerPrefs and substitutes defaults for zeros. The options page writes them back when its
 * back button is pressed.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {

    public GUISkin overlay;

    private string state = "Pause";
    private Rect windowRect;
    

    /// <summary>
    /// GetKey is true on every frame the key is held. This flag blocks further toggles until
    /// waiting runs 0.3 seconds later, so a held Escape flips paused about three times a second
    /// instead of every frame.
    /// </summary>
    private bool waited = true;

    public static bool paused;
    public static float walk_speed = 0.3f;
    public static float arrange_speed = 0.5f;
    public static bool fog = true;
    public static bool minimap = false;

    language lang = new language();
    /// <summary>
    /// Not assigned in this class, so it stays 0 and every text comes from the first row of each
    /// table.
    /// </summary>
    private int lang_select;


    // Use this for initialization
    void Start() {
        loadData();
        // Centres a 350 x 300 window; on a 1920 x 1080 screen its corner is at (785, 390).
        windowRect = new Rect(Screen.width/2 - 175, Screen.height/2 - 150, 350, 300);

    }

    void waiting()
    {
        waited = true;
    }

    void LateUpdate()
    {

        if (waited == true)
        {
            if(Input.GetKey(KeyCode.Escape))
            {
            paused = !paused;

            waited = false;
            // Resets the page on each toggle, so reopening the menu always shows the pause page.
            state = "Pause";
            Invoke("waiting", 0.3f);
            }
        }
    }

    void OnGUI()
    {
       
            if (paused == true)
            {
                // GUI.Window returns the rectangle, so storing it keeps the window where it was
                // drawn.
                windowRect = GUI.Window(0, windowRect, windowFunc, "Pause Menu");
            } 
    }

    void windowFunc(int id)
    {
        GUI.skin.button.fontSize = 30;
        if (state == "Pause")
        {
            if (GUILayout.Button(lang.pause[lang_select,0]))
            {
                paused = false;
            }
            if (GUILayout.Button(lang.pause[lang_select, 1]))
            {
                state = "Options";
            }
            if (GUILayout.Button(lang.pause[lang_select, 2]))
            {
                // paused is static and outlives the scene change, so it is cleared before scene 0
                // loads.
                paused = false;
                
                Application.LoadLevel(0);
            }
            if (GUILayout.Button(lang.pause[lang_select, 3]))
            {
                Application.Quit();
            }
            
        }
        else if (state == "Options")
        {
            GUILayout.Box(lang.options[lang_select,0]);

            GUILayout.Space(20);

            GUILayout.Label("<size=20>" + lang.options[lang_select, 1] + ":</size>");
            walk_speed = GUILayout.HorizontalSlider(walk_speed, 0.1f, 0.9f);

            GUILayout.Space(20);

            GUILayout.Label("<size=20>" + lang.options[lang_select, 2] + ":</size>");
            arrange_speed = GUILayout.HorizontalSlider(arrange_speed, 1, 6);

            GUILayout.Space(20);

            fog = GUILayout.Toggle(fog, "  <size=20>" + lang.options[lang_select, 3] + "</size>");

            GUILayout.Space(10);

            minimap = GUILayout.Toggle(minimap, "  <size=20>" + lang.options[lang_select, 4] + "</size>");

            GUILayout.Space(10);


            // Saves first, so a minimap change reaches MiniMapController, which rereads
            // PlayerPrefs on its next LateUpdate.
            if (GUILayout.Button("Zurück"))
            {
                saveData();
                state = "Pause";
            }

        }
    }

    /// <summary>
    /// Does not write opt_lang, so the language chosen in the title menu is kept.
    /// </summary>
    private static void saveData()
    {
        PlayerPrefs.SetFloat("opt_walk", walk_speed);
        PlayerPrefs.SetFloat("opt_arrange", arrange_speed);
        if (!fog) { PlayerPrefs.SetInt("opt_fog", 0); } else { PlayerPrefs.SetInt("opt_fog", 1); }
        if (!minimap) { PlayerPrefs.SetInt("opt_minimap", 0); } else { PlayerPrefs.SetInt("opt_minimap", 1); }

    }

    /// <summary>
    /// Zero readings are replaced with 0.3 and 2, the same defaults that Menue writes at startup.
    /// </summary>
    private static void loadData()
    {
        walk_speed = PlayerPrefs.GetFloat("opt_walk");
        if (walk_speed == 0) { walk_speed = 0.3f; }
        arrange_speed = PlayerPrefs.GetFloat("opt_arrange");
        if (arrange_speed == 0) { arrange_speed = 2; }
        if (PlayerPrefs.GetInt("opt_fog") == 0) { fog = false; } else { fog = true; }
        if (PlayerPrefs.GetInt("opt_minimap") == 0) { minimap = false; } else { minimap = true; }

    }
}
