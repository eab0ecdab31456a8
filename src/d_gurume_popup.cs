using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Visibility is held in static fields, so all instances share one pressed/inside state.
/// </summary>
public class d_gurume_popup : MonoBehaviour
{
    public static bool mouse_down = false;
    public static bool mouse_enter;

    // Use this for initialization
    void Start()
    {

    }

    public static void Update()
    {
        if (mouse_enter == true && mouse_down == true)
        {
            // "d_grume", "d_grumeStar" and "popup" are looked up every frame; if any is missing,
            // the chain throws.
            GameObject popup_panel = GameObject.Find("d_grume");
            GameObject popup = popup_panel.transform.Find("d_grumeStar").transform.Find("popup").gameObject;
            popup.SetActive(true);
        }
        else
        {
            GameObject popup_panel = GameObject.Find("d_grume");
            GameObject popup = popup_panel.transform.Find("d_grumeStar").transform.Find("popup").gameObject;
            popup.SetActive(false);
        }
    }


    public static void D_gurume_Tap_Popup()
    {
        // A press counts only after MouseEnter has set mouse_enter, so a press without it is
        // ignored.
        if (mouse_enter == true)
        {
            mouse_down = true;
        }
    }
    
    public static void D_gurume_Close()
    {
        mouse_down = false;
    }

    public static void D_gurume_MouseEnter()
    {
        mouse_enter = true;
    }

    public static void D_gurume_MouseOver()
    {
        // The onMouseOver event clears mouse_enter, which hides the popup on the next Update.
        mouse_enter = false;
    }
}
