/*
 * Shows or hides the minimap object each frame, based on the stored opt_minimap setting. While the
 * minimap is shown, it finds three cameras by name and sets their screen viewports.
 */
using UnityEngine;

public class MiniMapController : MonoBehaviour {

    public GameObject minimap;
    public static bool minimapStatus = false;

    // Use this for initialization
    void Start () {
        if (PlayerPrefs.GetInt("opt_minimap") == 0) { minimapStatus = false; } else { minimapStatus = true; }   
    }

    /// <summary>
    /// Reads PlayerPrefs on every frame, so a value saved from the pause menu takes effect on the
    /// next frame.
    /// </summary>
    void LateUpdate()
    {
        if (PlayerPrefs.GetInt("opt_minimap") == 0) { minimapStatus = false; } else { minimapStatus = true; }
        if (minimapStatus == true)
        {
            minimap.SetActive(true);

            Camera minimapCamera = GameObject.Find("Minimap").gameObject.GetComponent<Camera>();
            Camera minimapCameraBG = GameObject.Find("MinimapBG").gameObject.GetComponent<Camera>();
            Camera minimapCameraBGBG = GameObject.Find("MinimapBGBG").gameObject.GetComponent<Camera>();

            // The viewports use normalized screen coordinates. The map covers x 0.89 to 0.95, and
            // its two backdrops are each slightly larger around it (0.86 to 0.98 and 0.855 to
            // 0.985), forming a frame near the top right.
            minimapCamera.rect = new Rect(0.89f, 0.75f, 0.06f, 0.2f);
            minimapCameraBG.rect = new Rect(0.86f, 0.73f, 0.12f, 0.24f);
            minimapCameraBGBG.rect = new Rect(0.855f, 0.72f, 0.13f, 0.26f);
        }
        else
        {
            minimap.SetActive(false);
        }
    }
}
