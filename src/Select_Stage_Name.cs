/*
 * Each frame, shows the title sprite and width for Select.Selected_Category, matched against
 * SelectCategory values. Element needs at least five sprites; the chosen one goes into TitleImage,
 * and the object named Stage_Name gets a fixed width with height 44. Two cases share Element[0],
 * and an unmatched value leaves the last title in place.
 */
using UnityEngine;
using UnityEngine.UI;

public class Select_Stage_Name : MonoBehaviour
{
	public Image TitleImage;
	public Sprite[] Element;
	private RectTransform StageName;

	// Use this for initialization
	void Start ()
	{
		StageName = GameObject.Find ("Stage_Name").GetComponent<RectTransform>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		switch (Select.Selected_Category)
		{
		case (int)SelectCategory.Kids_Sports_Entertainment:
		case (int)SelectCategory.Kids_Book_Knowlege: // KIDS
			TitleImage.sprite = Element[0];
			StageName.sizeDelta = new Vector2 (184, 44);
			break;
		case (int)SelectCategory.Daily_Supermarket: // COUPON
			TitleImage.sprite = Element[1];
			StageName.sizeDelta = new Vector2 (220, 44);
			break;
		case (int)SelectCategory.Daily_Home_Cooking: // RECIPE
			TitleImage.sprite = Element[2];
			StageName.sizeDelta = new Vector2 (180, 44);
			break;
		case (int)SelectCategory.Daily_EatingOut: // EATINGOUT
			TitleImage.sprite = Element[3];
			StageName.sizeDelta = new Vector2 (150, 44);
			break;
		case (int)SelectCategory.Daily_Information: // INFORMATION
			TitleImage.sprite = Element[4];
			StageName.sizeDelta = new Vector2 (150, 44);
			break;
		default:
			break;
		}
	}
}
