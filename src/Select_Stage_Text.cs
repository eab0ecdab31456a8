/*
 * Fills the stage info panel for the category chosen on the select screen. Start switches on the
 * clear flag and clear word under Stageicon for each category whose MonsterManager count equals 6.
 * Update rewrites, every frame, the description text on this object, the label on Get_Num and the
 * capture gauge width, all from the current Select.Selected_Category. Both methods find objects by
 * name path, so renaming anything under Stage_Info or Stageicon breaks them.
 */
using UnityEngine;
using UnityEngine.UI;

public class Select_Stage_Text : MonoBehaviour
{
	public Text Get_Num;
	private GameObject capture_meter;

	// Use this for initialization
	void Start ()
	{
		// Every step of this path must exist. A missing step returns null, and the next .transform
		// or .gameObject read then throws.
		capture_meter = GameObject.Find ("Stage_Info").transform.Find ("Capture_Meter_Back").transform.Find ("Capture_Meter").gameObject;

		// 5つのクリアしたステージのフラッグ表示、カテゴリー名表示
		GameObject flag;
		GameObject cat;
		// Stages 1 to 5 follow the order KIDS, COUPON, RECIPE, EATINGOUT, INFORMATION. A count of
		// exactly 6 counts as cleared, and this code only switches these objects on, never off.
		flag = GameObject.Find ("Stageicon").transform.Find ("ClearFlag1").gameObject;
		cat = GameObject.Find ("Stageicon").transform.Find ("Stage1").transform.Find ("ClearWord1").gameObject;
		if (MonsterManager.KIDS_Monster_Count == 6) {
			flag.SetActive (true);
			cat.SetActive (true);
		}
		
		flag = GameObject.Find ("Stageicon").transform.Find ("ClearFlag2").gameObject;
		cat = GameObject.Find ("Stageicon").transform.Find ("Stage2").transform.Find ("ClearWord2").gameObject;
		if (MonsterManager.COUPON_Monster_Count == 6) {
			flag.SetActive (true);
			cat.SetActive (true);
		}
		
		flag = GameObject.Find ("Stageicon").transform.Find ("ClearFlag3").gameObject;
		cat = GameObject.Find ("Stageicon").transform.Find ("Stage3").transform.Find ("ClearWord3").gameObject;
		if (MonsterManager.RECIPE_Monster_Count == 6) {
			flag.SetActive (true);
			cat.SetActive (true);
		}
		
		flag = GameObject.Find ("Stageicon").transform.Find ("ClearFlag4").gameObject;
		cat = GameObject.Find ("Stageicon").transform.Find ("Stage4").transform.Find ("ClearWord4").gameObject;
		if (MonsterManager.EATINGOUT_Monster_Count == 6) {
			flag.SetActive (true);
			cat.SetActive (true);
		}
		
		flag = GameObject.Find ("Stageicon").transform.Find ("ClearFlag5").gameObject;
		cat = GameObject.Find ("Stageicon").transform.Find ("Stage5").transform.Find ("ClearWord5").gameObject;
		if (MonsterManager.INFORMATION_Monster_Count == 6) {
			flag.SetActive (true);
			cat.SetActive (true);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		RectTransform gauge;
		gauge = capture_meter.GetComponent<RectTransform>();
		float rate = 0;

		// A value with no case leaves the texts and gauge as last set.
		switch (Select.Selected_Category)
		{
		case (int)SelectCategory.Kids_Sports_Entertainment:
		case (int)SelectCategory.Kids_Book_Knowlege: // KIDS
			GetComponent<Text>().text = "キャラ弁作れる人って凄いなーって思う。\n" +
										"うん、想像もつかない。いつか私も鼻歌歌いながらパパッと作れちゃったり・・・\nふふ、楽しみ。";
			Get_Num.GetComponentInChildren<Text>().text = "集めた生命体の数：";

			// The meter's right anchor is the count as a fraction of 6, so 3 collected gives
			// anchorMax.x 0.5. rate is a float before the division, so 3 / 6f is 0.5 rather than
			// an integer 0.
			rate = MonsterManager.KIDS_Monster_Count;
			rate /= 6f;
			gauge.anchorMax = new Vector2 (rate, 1f);
			break;
		case (int)SelectCategory.Daily_Supermarket: // COUPON
			GetComponent<Text>().text = "お得なものとお得でないものがあるならば\n" +
										"お得なものが良いに決まっている。\n" +
										"君もそう思うだろう？";
			Get_Num.GetComponentInChildren<Text>().text = "集めた生命体の数：";

			rate = MonsterManager.COUPON_Monster_Count;
			rate /= 6f;
			gauge.anchorMax = new Vector2 (rate, 1f);
			break;
		case (int)SelectCategory.Daily_Home_Cooking: // RECIPE
			GetComponent<Text>().text = "この星の構造物はキッチンを彷彿とさせるもので出来ている。\n" +
										"降り立ったものは料理を作りたい衝動に駆られるようだ。";
			Get_Num.GetComponentInChildren<Text>().text = "集めた生命体の数：";

			rate = MonsterManager.RECIPE_Monster_Count;
			rate /= 6f;
			gauge.anchorMax = new Vector2 (rate, 1f);
			break;
		case (int)SelectCategory.Daily_EatingOut: // EATINGOUT
			GetComponent<Text>().text = "ああ今日はもう何も作りたくない！\n" +
										"外食だ外食！\n" +
										"何食べる？寿司？焼肉？ラーメン？\n" +
										"ワインで乾杯もいいねえ！";
			Get_Num.GetComponentInChildren<Text>().text = "集めた生命体の数：";

			rate = MonsterManager.EATINGOUT_Monster_Count;
			rate /= 6f;
			gauge.anchorMax = new Vector2 (rate, 1f);
			break;
		case (int)SelectCategory.Daily_Information: // INFORMATION
			GetComponent<Text>().text = "な、なんだって？まさかそんな…！\n" +
										"や…やめてくれ…今の私ではこの星の\n" +
										"情報量についていけない…！！！";
			Get_Num.GetComponentInChildren<Text>().text = "集めた生命体の数：";

			rate = MonsterManager.INFORMATION_Monster_Count;
			rate /= 6f;
			gauge.anchorMax = new Vector2 (rate, 1f);
			break;
		default:
			break;
		}
	}
}
