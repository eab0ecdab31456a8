/*
 * Each frame finds the object named Text. Once its text_scroll_animation state has played through,
 * it asks for a return to the main menu by setting MainMenu_Selected to 1 and starting the
 * fade-out.
 */
using UnityEngine;
using UnityEngine.UI;

public class staff_roll_system : MonoBehaviour
{
    private bool fadeFlag;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        GameObject canvas_txt = GameObject.Find("Text");
        Animator animator = canvas_txt.GetComponent<Animator>();

        if (animator.GetCurrentAnimatorStateInfo(0).IsName("text_scroll_animation"))
        {
            if ((animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f) && fadeFlag == false)
            {
                if (SceneFadeManager._fade_sequence == SceneFadeManager.FADE_SEQUENCE.IN)
                {
                    SceneChangeManager.MainMenu_Selected = 1;
                    SceneFadeManager._fade_sequence = SceneFadeManager.FADE_SEQUENCE.OUT;
                }

                // This flag is set even when the fade was not in its IN phase, so the menu request
                // is tried on one frame only and never again.
                fadeFlag = true;
            }
        }
    }
}
