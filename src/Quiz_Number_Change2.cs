/*
 * Each frame this reads the shared static Quiz_system.m_cnt and sets BGImage's sprite to
 * Element[0] for counts 0 through 8 and to Element[1] for count 9. Element must hold at least two
 * sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class Quiz_Number_Change2 : MonoBehaviour {
    public Image BGImage;
    public Sprite[] Element;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        switch (Quiz_system.m_cnt)
        {
            case 0:
                BGImage.sprite = Element[0];
                break;
            case 1:
                BGImage.sprite = Element[0];
                break;
            case 2:
                BGImage.sprite = Element[0];
                break;
            case 3:
                BGImage.sprite = Element[0];
                break;
            case 4:
                BGImage.sprite = Element[0];
                break;
            case 5:
                BGImage.sprite = Element[0];
                break;
            case 6:
                BGImage.sprite = Element[0];
                break;
            case 7:
                BGImage.sprite = Element[0];
                break;
            case 8:
                BGImage.sprite = Element[0];
                break;
            // Only this case picks the second sprite, so m_cnt going from 8 to 9 swaps Element[0]
            // for Element[1].
            case 9:
                BGImage.sprite = Element[1];
                break;
            // Other values keep the last sprite, so a count of 10 reached after 9 still shows
            // Element[1].
            default:
                break;
        }
	}
}
