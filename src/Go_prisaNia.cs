using UnityEngine;

public class Go_prisaNia : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Link()
	{
		if(SceneFadeManager._fade_sequence == SceneFadeManager.FADE_SEQUENCE.IN)//画面が白く消えた後であれば
		{
			// Categories 0 and 1 open the same page. Values outside 0–5 open nothing.
			switch (Select.Selected_Category) 
			{
			case (int)SelectCategory.Kids_Sports_Entertainment: 
				Application.OpenURL ("https://www.partner-portal.example/gourmet/present_top?lan=1&utm_source=quizap_grm_present_top&utm_medium=r-48&utm_campaign=quizap_grm_present_top__r-48");
				break;
			case (int)SelectCategory.Kids_Book_Knowlege: 
				Application.OpenURL ("https://www.partner-portal.example/gourmet/present_top?lan=1&utm_source=quizap_grm_present_top&utm_medium=r-48&utm_campaign=quizap_grm_present_top__r-48");
				break;
			case (int)SelectCategory.Daily_Supermarket:
				Application.OpenURL ("https://www.partner-portal.example/gourmet/coupon_top?lan=1&utm_source=quizap_grm_coupon_top&utm_medium=r-48&utm_campaign=quizap_grm_coupon_top__r-48");
				break;
			case (int)SelectCategory.Daily_Home_Cooking:
				Application.OpenURL ("https://www.partner-portal.example/gourmet/recipe_top?lan=1&utm_source=quizap_grm_recipe_top&utm_medium=r-48&utm_campaign=quizap_grm_recipe_top__r-48");
				break;
			case (int)SelectCategory.Daily_EatingOut: 
				Application.OpenURL ("https://www.partner-portal.example/gourmet/restaurant_top?lan=1&utm_source=quizap_grm_restaurant_top&utm_medium=r-48&utm_campaign=quizap_grm_restaurant_top__r-48");
				break;
			case (int)SelectCategory.Daily_Information:
				Application.OpenURL ("https://www.partner-portal.example/gourmet/magazine_top?lan=1&utm_source=quizap_grm_magazine_top&utm_medium=r-48&utm_campaign=quizap_grm_magazine_top__r-48");
				break;
			}
		}
	}

	/// <summary>
	/// Opens the top page whatever category is selected.
	/// </summary>
	public void mainLink()
	{
		if(SceneFadeManager._fade_sequence == SceneFadeManager.FADE_SEQUENCE.IN)
		{
			Application.OpenURL ("https://www.partner-portal.example/gourmet/?lan=1&utm_source=quizap_grm_top&utm_medium=r-48&utm_campaign=quizap_grm_top__r-48");
		}
	}
}
