/*
 * Draws the title menu with Unity's immediate-mode GUI. Start must run first: it attaches the
 * language tables, loads skins and icons, sizes the buttons from the screen height, writes default
 * settings, and shows the ad banner. OnGUI then draws the screen named by the static MenueState
 * string, and each screen's buttons either change that string or load a scene. The settings live
 * in static fields. loadData fills them at startup, and saveData writes them back only when the
 * options screen is left through its back button. The banner is destroyed before a level scene is
 * loaded.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using System;

/// <summary>
/// All screen methods are static, so the state they share is kept in static fields rather than on
/// the component instance.
/// </summary>
public class Menue : MonoBehaviour {

    public Texture bgTexture;
    public static bool minimap = false;
    public static bool language_de = false;
    private GUIStyle FontStyle;
    /// <summary>
    /// The language component that Start adds to this object. It stays null until Start has run,
    /// and every screen reads its text through it.
    /// </summary>
    private static language lang;
    /// <summary>
    /// Row index into every language table: 0 selects English and 1 selects German, matching the
    /// flag toggles in Optionen.
    /// </summary>
    private static int lang_select;

    public static GUISkin myGUIskin;
    public static GUISkin myGUIskin_scroll;
    public static Texture flag_de;
    public static Texture flag_en;
    public static Texture arrowL;
    public static Texture arrowR;

    public static Vector2 scrollPosition;

    /// <summary>
    /// Level number shown on the selection screen. The arrow buttons keep it between 1 and the
    /// stored "levels" count.
    /// </summary>
    private static int act_level;
    /// <summary>
    /// Button height in pixels, derived once in Start from the screen height.
    /// </summary>
    public static int button_height;

    /// <summary>
    /// OnGUI compares this against exact strings, so a value it does not list draws only the
    /// background.
    /// </summary>
    public static string MenueState = "Main";
    public static float walk_speed = 0.3f;
    public static float arrange_speed = 0.5f;
    public static bool fog = true;
    public static bool language_en = true;
     
    public static GameObject admob;
    // Use this for initialization
    void Start() {

        gameObject.AddComponent<language>();
        lang = gameObject.GetComponent<language>();

        myGUIskin = (GUISkin)Resources.Load("textures/GUI/CustomGUISkin");
        myGUIskin_scroll = (GUISkin)Resources.Load("textures/GUI/scrollbar");
        flag_de = (Texture)Resources.Load("textures/flag/flag_german");
        flag_en = (Texture)Resources.Load("textures/flag/flag_english");
        arrowL = (Texture)Resources.Load("textures/GUI/arrowL");
        arrowR = (Texture)Resources.Load("textures/GUI/arrowR");
        scrollPosition = Vector2.zero;

        // Integer division gives taller screens a smaller share of the height. For example, 1080 /
        // 13 = 83, 720 / 10 = 72, and 480 / 9 = 53 pixels.
        if(Screen.height > 899)
        {
            button_height = Screen.height / 13;
        }
        else if (Screen.height > 500)
        {
            button_height = Screen.height / 10;
        }
        else
        {
            button_height = Screen.height / 9;
        }
        



        // GetInt returns 0 for a missing key, so on the first run level 1 is stored as unlocked.
        // act_level then starts at the highest unlocked level.
        if(PlayerPrefs.GetInt("levels") == 0)
        {
            PlayerPrefs.SetInt("levels", 1);
        }
        act_level = PlayerPrefs.GetInt("levels");

        // A missing key reads as 0, which is below the slider range, so a default is written
        // before loadData reads the settings.
        if (PlayerPrefs.GetFloat("opt_walk") == 0)
        {
            PlayerPrefs.SetFloat("opt_walk", 0.3f);
        }

        if (PlayerPrefs.GetFloat("opt_arrange") == 0)
        {
            PlayerPrefs.SetFloat("opt_arrange", 2f);
        }
        // Runs after the defaults are written, so the stored walk and arrange speeds are never
        // read as 0.
        loadData();

        //ADS
         admob = GameObject.Find("Admob");
        // Needs an object named Admob that carries GoogleMobileAdsDemoScript; otherwise the
        // chained call throws.
        admob.GetComponent<GoogleMobileAdsDemoScript>().bannerView.Show();

    }

    /// <summary>
    /// Unity may call this several times per frame. The background is drawn first, so the current
    /// screen is drawn over it.
    /// </summary>
    void OnGUI() {
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bgTexture);
        GUI.skin.button.fontSize = 30;

        if (MenueState == "Main")
        {
            Main();
        }
        else if (MenueState == "Levelauswahl")
        {
            Levelauswahl();
        }
        else if (MenueState == "Optionen")
        {
            Optionen();
        }
        else if (MenueState == "Credits")
        {
            Credits();
        }
        else if (MenueState == "RandomLevel")
        {
            RandomLevel();
        }

    }
    
    /// <summary>
    /// The area is 300 pixels wide and centred horizontally. Its top is at height/2 - height/3, so
    /// on a 1080-pixel screen it starts at 540 - 360 = 180.
    /// </summary>
    static void Main()
    {
        GUILayout.BeginArea(new Rect((Screen.width / 2) - 150, (Screen.height / 2) - (Screen.height / 3), 300, 600));


        // The banner is destroyed before the level loads, so it does not stay on screen during
        // play.
        if (GUILayout.Button(lang.main_menue[lang_select,0], GUILayout.Height(button_height)))
        {
            admob.GetComponent<GoogleMobileAdsDemoScript>().bannerView.Destroy();
            Application.LoadLevel("Lab_1");
        }
           
        GUILayout.Space(10);
        if (GUILayout.Button(lang.main_menue[lang_select,1], GUILayout.Height(button_height)))
        {
            MenueState = "Levelauswahl";
            // Range(1, 4) returns 1, 2 or 3, so opening the level selection has a one in three
            // chance of an interstitial.
            if (UnityEngine.Random.Range(1, 4) == 1)
            {
                admob.GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
            }
        }
        GUILayout.Space(10);
        if (GUILayout.Button(lang.main_menue[lang_select,2], GUILayout.Height(button_height)))
        {
            MenueState = "Optionen";
        }
        GUILayout.Space(10);
        if (GUILayout.Button(lang.main_menue[lang_select,3], GUILayout.Height(button_height)))
        {
            MenueState = "Credits";
        }
        GUILayout.Space(10);
 

        
        if (GUILayout.Button(lang.main_menue[lang_select,4], GUILayout.Height(button_height)))
        {
            Application.Quit();
        }
        GUILayout.EndArea();
    }

    /// <summary>
    /// Reads the unlocked count on every GUI pass and repeats the zero guard, so this screen works
    /// even if the key is removed.
    /// </summary>
    static void Levelauswahl()
    {
        GUILayout.BeginArea(new Rect((Screen.width / 2) - 150, (Screen.height / 2) - 200, 300, 400));
        GUILayout.Box(lang.main_menue[lang_select,1]);
        int levels;
        levels = PlayerPrefs.GetInt("levels");
        if(levels == 0)
        {
            PlayerPrefs.SetInt("levels", 1);
            levels = 1;
        }
        GUILayout.Space(10);

        GUILayout.BeginHorizontal();

        // The left arrow never goes below level 1.
        if (GUILayout.Button("←", GUILayout.Height(button_height), GUILayout.Width(70)))
        {
            if(act_level > 1)
            {
                act_level--;
            }
        }

        // Level 10 uses a scene with a different name; every other level maps to "Lab_" plus the
        // number, so level 3 loads "Lab_3".
        if (GUILayout.Button("Level "+(act_level), GUILayout.Height(button_height)))
        {
            admob.GetComponent<GoogleMobileAdsDemoScript>().bannerView.Destroy();
            if(act_level == 10) {
            AutoFade.LoadLevel("Lab_10_Android", 2, 1, Color.black);
            } else {
            AutoFade.LoadLevel("Lab_"+(act_level), 2, 1, Color.black);
            }
        }

        // The right arrow stops at the stored count, so only unlocked levels can be picked.
        if (GUILayout.Button("→", GUILayout.Height(button_height), GUILayout.Width(70)))
        {
            if(act_level < levels)
            {
                act_level++;
            }
        }
        
        GUILayout.EndHorizontal();

        GUILayout.Space(20);




        // The banner is destroyed here, before the random size is chosen on the next screen.
        if (GUILayout.Button(lang.level_select[lang_select,0], GUILayout.Height(button_height)))
        {

            admob.GetComponent<GoogleMobileAdsDemoScript>().bannerView.Destroy();
            MenueState = "RandomLevel";
        }
        GUILayout.Space(20);
        if (GUILayout.Button(lang.basics[lang_select,0], GUILayout.Height(button_height)))
        {
            MenueState = "Main";
        }
        GUILayout.EndArea();
    }


    /// <summary>
    /// A stored size is applied only when it is above 3; otherwise CreateRandomLevel.size keeps its
    /// current value. With 5 stored, the button reads "Random 5 x 5".
    /// </summary>
    static void RandomLevel()
    {
        GUILayout.BeginArea(new Rect((Screen.width / 2) - 150, (Screen.height / 2) - 200, 300, 600));
        GUILayout.Box("Random Level");
        if (PlayerPrefs.GetInt("random_levels") > 3)
        {
            CreateRandomLevel.size = PlayerPrefs.GetInt("random_levels");
        }

        if (GUILayout.Button("Random "+CreateRandomLevel.size+" x "+CreateRandomLevel.size, GUILayout.Height(button_height)))
        {              
            Application.LoadLevel("Random");
        }

        GUILayout.Space(20);


        if (GUILayout.Button(lang.basics[lang_select,0], GUILayout.Height(button_height)))
        {
            MenueState = "Levelauswahl";
        }

        GUILayout.EndArea();
    }
    /// <summary>
    /// Layout calls and fixed-position GUI calls are mixed here. The fixed rectangles are measured
    /// from the top-left of the BeginArea group, which places the arrow buttons at x 210 and 260
    /// beside the sliders.
    /// </summary>
    static void Optionen()
    {
        GUILayout.BeginArea(new Rect((Screen.width / 2) - 150, (Screen.height / 2) - 250, 300, 600));

        GUILayout.Box(lang.options[lang_select,0]);

        GUILayout.Space(20);

        GUILayout.Label("<size=20>" + lang.options[lang_select,1] + ":</size>");
        // The slider keeps walk_speed between 0.1 and 0.9, and the arrow buttons below step it by
        // 0.1.
        walk_speed = GUILayout.HorizontalSlider(walk_speed, 0.1f, 0.9f);

        GUILayout.Space(20);
        GUILayout.Label("<size=20>"+lang.options[lang_select,2]+":</size>");
        arrange_speed = GUILayout.HorizontalSlider(arrange_speed, 1, 6);

        if(GUI.Button(new Rect(210,40,40,40), arrowL))
        {
            if(walk_speed > 0.1f)
            {
                walk_speed = walk_speed - 0.1f;
            }
        }

        if (GUI.Button(new Rect(260, 40, 40, 40), arrowR))
        {
            if (walk_speed < 0.9f)
            {
                walk_speed = walk_speed + 0.1f;
            }
        }

        // arrange_speed steps by whole units within the slider's range of 1 to 6.
        if (GUI.Button(new Rect(210, 110, 40, 40), arrowL))
        {
            if (arrange_speed > 1)
            {
                arrange_speed = arrange_speed - 1;
            }
        }

        if (GUI.Button(new Rect(260, 110, 40, 40), arrowR))
        {
            if (arrange_speed < 6)
            {
                arrange_speed = arrange_speed + 1;
            }
        }

        GUILayout.Space(30);

        // Both toggles use the first custom style of the loaded skin. They are placed by fixed
        // rectangles, so the layout spacing after them reserves their room.
        fog = GUI.Toggle(new Rect(0, 180, 64, 64), fog, "  <size=20>" + lang.options[lang_select,3] + "</size>", myGUIskin.customStyles[0]);
        minimap = GUI.Toggle(new Rect(0, 250, 64, 64), minimap, "  <size=20>" + lang.options[lang_select,4] + "</size>", myGUIskin.customStyles[0]);

        GUILayout.Space(110);

        GUILayout.Space(20);

        GUILayout.Label("<size=20>" + lang.options[lang_select,5] + ":</size>");

        GUILayout.BeginHorizontal("box");


        // The two flags act like radio buttons. Clicking the unselected flag returns true and
        // switches both flags and lang_select; the selected flag keeps returning true, which only
        // reapplies the same values.
        if (GUILayout.Toggle(language_en, flag_en))
        {
            language_en = true;
            language_de = false;
            lang_select = 0;
        }

        if (GUILayout.Toggle(language_de, flag_de))
        {
            language_en = false;
            language_de = true;
            lang_select = 1;
        }

        GUILayout.EndHorizontal();

        GUILayout.Space(20);

        // Settings are saved to PlayerPrefs only when this button is pressed.
        if (GUILayout.Button(lang.basics[lang_select,0], GUILayout.Height(button_height)))
        {
            saveData();
            MenueState = "Main";
        }

        GUILayout.EndArea();

    }

    /// <summary>
    /// The area is wider, at 500 pixels. The credits rows are drawn in the order 0, 1, 2, then
    /// entry 6 as a heading above entries 3, 4 and 5.
    /// </summary>
    static void Credits()
    {
        GUILayout.BeginArea(new Rect((Screen.width / 2) - 250, (Screen.height / 2) - 200, 500, 600));

        GUILayout.Box(lang.credits[lang_select,0]);
        GUILayout.Label("<size=20>"+lang.credits[lang_select,1]+"</size>");
        GUILayout.Label("<size=20>" + lang.credits[lang_select, 2] + "</size>");

        GUILayout.Space(30);

        GUILayout.Label("<size=20>"+lang.credits[lang_select,6]+"</size>");
        GUILayout.Label("<size=16>" + lang.credits[lang_select, 3] + "</size>");
        GUILayout.Label("<size=16>" + lang.credits[lang_select, 4] + "</size>");
        GUILayout.Label("<size=16>" + lang.credits[lang_select, 5] + "</size>");

        GUILayout.Space(20);

        if (GUILayout.Button(lang.basics[lang_select,0], GUILayout.Height(button_height)))
        {
            MenueState = "Main";
        }

        GUILayout.EndArea();

    }

    /// <summary>
    /// The booleans are stored as 0 or 1, and opt_lang holds the row index.
    /// </summary>
    static void saveData()
    {
        PlayerPrefs.SetFloat("opt_walk", walk_speed);
        PlayerPrefs.SetFloat("opt_arrange", arrange_speed);
        if (!fog) { PlayerPrefs.SetInt("opt_fog", 0); } else { PlayerPrefs.SetInt("opt_fog", 1); }
        if (!minimap) { PlayerPrefs.SetInt("opt_minimap", 0); } else { PlayerPrefs.SetInt("opt_minimap", 1); }
        PlayerPrefs.SetInt("opt_lang", lang_select);
    }

    /// <summary>
    /// Any nonzero integer reads as true. A missing opt_fog reads as 0, so fog starts off until a
    /// value is saved. An opt_lang other than 0 or 1 still sets lang_select but leaves both
    /// language flags as they were.
    /// </summary>
    static void loadData()
    {
        walk_speed = PlayerPrefs.GetFloat("opt_walk");
        arrange_speed = PlayerPrefs.GetFloat("opt_arrange");
        if (PlayerPrefs.GetInt("opt_fog") == 0) { fog = false; } else { fog = true; }
        if (PlayerPrefs.GetInt("opt_minimap") == 0) { minimap = false; } else { minimap = true; }
        lang_select = PlayerPrefs.GetInt("opt_lang");
        if (lang_select == 0) { language_en = true; language_de = false; }
        else if (lang_select == 1) { language_en = false; language_de = true; }


    }
}
