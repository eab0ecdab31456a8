/*
 * Shows the collected-lifeform count for one of five star categories on this object's Text, and
 * picks the category from the shared page number Star_page. Cases 1 to 5 each read one
 * MonsterManager counter and write that category's label followed by n/6. Cases 0 and 6 wrap the
 * page, so stepping it by one in either direction cycles through 1 to 5. The page is static, so
 * every instance shares it and any code can move it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Star_Category_Get : MonoBehaviour {

	public static int Star_page = 0;
	// Use this for initialization
	void Start () {
		// Every instance puts the shared page back on the first category when it starts.
		Star_page = 1;
	}
	
	// Update is called once per frame
	void Update () {
		switch (Star_page) {
		// Stepping back from page 1 lands here and wraps to page 5; the label is rewritten on the
		// next frame, not this one.
		case 0:
			Star_page = 5;
			break;
		case 1:
				// Counts outside 0 to 6 match no case, so the label keeps whatever it showed
				// before.
				switch(MonsterManager.KIDS_Monster_Count){
				case 0:GetComponent<Text> ().text = ("キッズの星の生命体：0/6");break;
				case 1:GetComponent<Text> ().text = ("キッズの星の生命体：1/6");break;
				case 2:GetComponent<Text> ().text = ("キッズの星の生命体：2/6");break;
				case 3:GetComponent<Text> ().text = ("キッズの星の生命体：3/6");break;
				case 4:GetComponent<Text> ().text = ("キッズの星の生命体：4/6");break;
				case 5:GetComponent<Text> ().text = ("キッズの星の生命体：5/6");break;
				case 6:GetComponent<Text> ().text = ("キッズの星の生命体：6/6");break;
				}
			break;
		case 2:
				switch(MonsterManager.COUPON_Monster_Count){
				case 0:GetComponent<Text> ().text = ("クーポンの星の生命体：0/6");break;
				case 1:GetComponent<Text> ().text = ("クーポンの星の生命体：1/6");break;
				case 2:GetComponent<Text> ().text = ("クーポンの星の生命体：2/6");break;
				case 3:GetComponent<Text> ().text = ("クーポンの星の生命体：3/6");break;
				case 4:GetComponent<Text> ().text = ("クーポンの星の生命体：4/6");break;
				case 5:GetComponent<Text> ().text = ("クーポンの星の生命体：5/6");break;
				case 6:GetComponent<Text> ().text = ("クーポンの星の生命体：6/6");break;
				}
			break;
		case 3:
				switch(MonsterManager.RECIPE_Monster_Count){
				case 0:GetComponent<Text> ().text = ("レシピの星の生命体：0/6");break;
				case 1:GetComponent<Text> ().text = ("レシピの星の生命体：1/6");break;
				case 2:GetComponent<Text> ().text = ("レシピの星の生命体：2/6");break;
				case 3:GetComponent<Text> ().text = ("レシピの星の生命体：3/6");break;
				case 4:GetComponent<Text> ().text = ("レシピの星の生命体：4/6");break;
				case 5:GetComponent<Text> ().text = ("レシピの星の生命体：5/6");break;
				case 6:GetComponent<Text> ().text = ("レシピの星の生命体：6/6");break;
				}
			break;
		case 4:
				switch(MonsterManager.EATINGOUT_Monster_Count){
				case 0:GetComponent<Text> ().text = ("外食の星の生命体：0/6");break;
				case 1:GetComponent<Text> ().text = ("外食の星の生命体：1/6");break;
				case 2:GetComponent<Text> ().text = ("外食の星の生命体：2/6");break;
				case 3:GetComponent<Text> ().text = ("外食の星の生命体：3/6");break;
				case 4:GetComponent<Text> ().text = ("外食の星の生命体：4/6");break;
				case 5:GetComponent<Text> ().text = ("外食の星の生命体：5/6");break;
				case 6:GetComponent<Text> ().text = ("外食の星の生命体：6/6");break;
				}
			break;
		case 5:
				switch(MonsterManager.INFORMATION_Monster_Count){
				case 0:GetComponent<Text> ().text = ("情報の星の生命体：0/6");break;
				case 1:GetComponent<Text> ().text = ("情報の星の生命体：1/6");break;
				case 2:GetComponent<Text> ().text = ("情報の星の生命体：2/6");break;
				case 3:GetComponent<Text> ().text = ("情報の星の生命体：3/6");break;
				case 4:GetComponent<Text> ().text = ("情報の星の生命体：4/6");break;
				case 5:GetComponent<Text> ().text = ("情報の星の生命体：5/6");break;
				case 6:GetComponent<Text> ().text = ("情報の星の生命体：6/6");break;
				}
			break;
		// Stepping forward from page 5 lands here and wraps to page 1, for example 5 + 1 = 6
		// becomes 1.
		case 6:Star_page = 1;
			break;
		}
	}
}
