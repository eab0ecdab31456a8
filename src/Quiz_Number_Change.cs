/*
 * Each frame this reads the shared static Quiz_system.m_cnt and sets BGImage's sprite to the entry
 * in Element at that same index, for counts 0 through 9. Element must hold at least ten sprites,
 * or the higher cases throw an index error when they are reached.
 */
using UnityEngine;
using UnityEngine.UI;

public class Quiz_Number_Change : MonoBehaviour {
    public Image BGImage;
    public Sprite[] Element;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Polling in Update means the image follows m_cnt within a frame of it changing, without
        // any call from the quiz system.
        switch(Quiz_system.m_cnt)
        {
            case 0:
                BGImage.sprite = Element[0];
                break;
            case 1:
                BGImage.sprite = Element[1];
                break;
            case 2:
                BGImage.sprite = Element[2];
                break;
            case 3:
                BGImage.sprite = Element[3];
                break;
            case 4:
                BGImage.sprite = Element[4];
                break;
            case 5:
                BGImage.sprite = Element[5];
                break;
            case 6:
                BGImage.sprite = Element[6];
                break;
            case 7:
                BGImage.sprite = Element[7];
                break;
            case 8:
                BGImage.sprite = Element[8];
                break;
            case 9:
                BGImage.sprite = Element[9];
                break;
            // Counts outside 0 to 9, such as 10 or -1, leave whatever sprite was last set.
            default:
                break;
        }
	}
}
