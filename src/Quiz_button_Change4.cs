using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement; // シーン遷移に必須

/// <summary>
/// Every frame, shows the sprite for the state of quiz button 4. Element needs at least three
/// sprites.
/// </summary>
public class Quiz_button_Change4 : MonoBehaviour
{
    public Image BGImage;
    public Sprite[] Element;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Any state other than NONE, RIGHT or WRONG leaves the last sprite in place.
        switch (Quiz_system.Quiz_button4) {
            case (int)Quiz_button.ButtonState.NONE:
                BGImage.sprite = Element[0];
                break;
            case (int)Quiz_button.ButtonState.RIGHT:
                BGImage.sprite = Element[1];
                break;
            case (int)Quiz_button.ButtonState.WRONG:
                BGImage.sprite = Element[2];
                break;
            default:
                break;
            }
	}
}
