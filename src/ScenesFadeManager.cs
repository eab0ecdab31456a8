using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Drives a fade state machine through the static FadeFlag: 0 fades in, 1 hides the overlay, 2
/// fades out, 3 loads the next scene. Other scripts start a transition by setting Selected_MainMenu
/// and FadeFlag = 2.
/// </summary>
public class ScenesFadeManager : MonoBehaviour {

	enum Main {
		tansaku = 1,		//探
		zukan = 2,			//図鑑
		seiseki = 3,		//成績
		settei = 4,			//設定
		BackMain = 5,		//戻る
		result = 6,         //リザルト送り
		Quize = 7			//クイズ
	}
	Main main;

	/// <summary>
	/// Holds a Main value as an int; 0 matches no menu entry, so case 3 loads nothing for it.
	/// </summary>
	public static int Selected_MainMenu = 0;

	/// <summary>
	/// Alpha change per second, so a full fade between 0 and 1 takes about a third of a second.
	/// </summary>
	private float FadeSpeed = 3.0f;
	private float Red;
	private float Green;
	private float Blue;
	private float Alfa = 1.0f;
	public Image FadeImage;

	/// <summary>
	/// Static, so every scene shares it; Start resets it to 0 whenever a scene with this component
	/// loads.
	/// </summary>
	public static int FadeFlag = 0;

	[SerializeField]
	public class Clear {
		[SerializeField]
		public bool stage1Clear;
		public bool stage2Clear;
		public bool stage3Clear;
		public bool stage4Clear;
		public bool stage5Clear;

		public Clear() {
			this.stage1Clear = false;
			this.stage2Clear = false;
			this.stage3Clear = false;
			this.stage4Clear = false;
			this.stage5Clear = false;
		}
	}



    // Start is called before the first frame update
    void Start()
    {
		//色、透明度の初期化
		GetComponent<Image>().color = new Color(Red, Green, Blue, Alfa);
		FadeImage.enabled = true;
		FadeFlag = 0;
		Selected_MainMenu = 0;
	}

    // Update is called once per frame
    void Update()
    {
		// No case handles values above 3, so any such value leaves the screen frozen with no fade.
		switch (FadeFlag) {
		//フェードを受けて画面が徐々に明るくなる
		case 0:
			GetComponent<Image>().color = new Color(Red, Green, Blue, Alfa);

			//Time.deltaTime:処理が１フレーム終わるまでの間の時間
			Alfa -= FadeSpeed * Time.deltaTime;

			//Alphaが0になったらフェードが終了したとする。
			if (Alfa <= 0.0f) {
				Alfa = 0.0f;
				FadeFlag = 1;
			}

			break;

		//フェードが終了したら画面フェードが入っているゲームオブジェクトを非表示する
		case 1:
			FadeImage.enabled = false;
			break;

		//フェードバック
		case 2:
			FadeImage.enabled = true;
			GetComponent<Image>().color = new Color(Red, Green, Blue, Alfa);

			//Time.deltaTime:処理が１フレーム終わるまでの間の時間
			Alfa += FadeSpeed * Time.deltaTime;

			//Alphaが1になったらフェードが終了したとする。
			if (Alfa >= 1.0f) {
				// Alpha is reset to 0 here rather than held at 1, so the next Update draws nothing
				// and only the loaded scene's Start, which colours the image at the initial Alfa
				// of 1, covers the screen again.
				Alfa = 0.0f;
				FadeFlag = 3;
			}
			break;
		// Case 3 runs again each frame until the new scene starts.
		case 3:
			SceneChange();
			break;
		}

		// Checked every frame apart from the fade state, so the back key quits even during a fade.
		if (Application.platform == RuntimePlatform.Android) {
			//戻るボタンが押されたら終了する
			if (Input.GetKeyDown(KeyCode.Escape)) {
				Application.Quit();
			}
		}

	}

	/// <summary>
	/// Loads the scene that follows the active one. LoadScene takes effect after this frame, so the
	/// active scene name stays the same through every check below and at most one branch matches.
	/// </summary>
	public static void SceneChange()
	{
		if (SceneManager.GetActiveScene().name == "Splash") {
			SceneManager.LoadScene("Title");
		}
		if (SceneManager.GetActiveScene().name == "Title") {
			SceneManager.LoadScene("OP");
		}
		//OPへ
		if (SceneManager.GetActiveScene().name == "OP") {
			SceneManager.LoadScene("main");
		}
		//mainへ
		if (SceneManager.GetActiveScene().name == "main") {
			if (Selected_MainMenu == (int)Main.tansaku) {
				SceneManager.LoadScene("select");
			}
			if (Selected_MainMenu == (int)Main.zukan) {
				SceneManager.LoadScene("zukan");
			}
			if (Selected_MainMenu == (int)Main.seiseki) {
				SceneManager.LoadScene("seiseki");
			}
			if (Selected_MainMenu == (int)Main.settei) {
				SceneManager.LoadScene("settei");
			}
		}

		//そのシーンからのmainに戻る
		if (SceneManager.GetActiveScene().name == "select") {
			if (Selected_MainMenu == (int)Main.BackMain) {
				SceneManager.LoadScene("main");
			}else if(Selected_MainMenu == (int)Main.Quize) {
				SceneManager.LoadScene("Quize");
			}
		}

		//成績
		if (SceneManager.GetActiveScene().name == "seiseki") {
			if (Selected_MainMenu == (int)Main.BackMain) {
				SceneManager.LoadScene("main");
			}
		}
		//設定
		if (SceneManager.GetActiveScene().name == "settei") {
			if (Selected_MainMenu == (int)Main.BackMain) {
				SceneManager.LoadScene("main");
			}
		}
		//図鑑
		if (SceneManager.GetActiveScene().name == "zukan") {
			if (Selected_MainMenu == (int)Main.BackMain) {
				SceneManager.LoadScene("main");
			}
		}
		//クイズ
		if (SceneManager.GetActiveScene().name == "Quize") {
			if (Selected_MainMenu == (int)Main.result) {
				SceneManager.LoadScene("result");
			}
			if (Selected_MainMenu == (int)Main.tansaku) {
				SceneManager.LoadScene("select");
			}
		}

		//リザルトから
		if (SceneManager.GetActiveScene().name == "result") {
                // Stage flags come from saved data, with all stages uncleared when nothing is
                // stored under "c_Data".
                Clear clear = SaveData.GetClass<Clear>("c_Data", new Clear());
			switch (Select.Selected_Category) {
			// Both Kids categories share KIDS_Monster_Count and the stage 1 flag.
			case (int)SelectCategory.Kids_Sports_Entertainment:
			case (int)SelectCategory.Kids_Book_Knowlege:
				// The Clear scene is shown only when exactly 6 monsters are defeated and that
				// stage is not yet marked cleared; any other count goes back to select.
				if(MonsterManager.KIDS_Monster_Count == 6 && !clear.stage1Clear) {
					SceneManager.LoadScene("Clear");
				} else {
					SceneManager.LoadScene("select");
				}
				break;
			case (int)SelectCategory.Daily_Supermarket:
				if(MonsterManager.COUPON_Monster_Count == 6 && !clear.stage2Clear) {
					SceneManager.LoadScene("Clear");
				} else {
					SceneManager.LoadScene("select");
				}
				break;
			case (int)SelectCategory.Daily_Home_Cooking:
				if(MonsterManager.RECIPE_Monster_Count == 6 && !clear.stage3Clear) {
					SceneManager.LoadScene("Clear");
				} else {
					SceneManager.LoadScene("select");
				}
				break;
			case (int)SelectCategory.Daily_EatingOut:
				if(MonsterManager.EATINGOUT_Monster_Count == 6 && !clear.stage4Clear) {
					SceneManager.LoadScene("Clear");
				} else {
					SceneManager.LoadScene("select");
				}
				break;
			case (int)SelectCategory.Daily_Information:
				if(MonsterManager.INFORMATION_Monster_Count == 6 && !clear.stage5Clear) {
					SceneManager.LoadScene("Clear");
				} else {
					SceneManager.LoadScene("select");
				}
				break;
			// An unknown category loads nothing, so the fade stays in state 3 on the result
			// screen.
			default:
				break;
			}
		}
		//クリア
		if (SceneManager.GetActiveScene().name == "Clear") {
			// Five categories of 6 monsters each make 30, for example 6+6+6+6+6, which leads
			// to the ending.
			int count = MonsterManager.KIDS_Monster_Count + MonsterManager.COUPON_Monster_Count + MonsterManager.RECIPE_Monster_Count + MonsterManager.EATINGOUT_Monster_Count + MonsterManager.INFORMATION_Monster_Count;
			//ステージ条件:6体倒す
			if (count >= 30) {
				SceneManager.LoadScene("Ending");
			} else {
				SceneManager.LoadScene("select");
			}
		}
		//エンディング
		if (SceneManager.GetActiveScene().name == "Ending") {
			//mainへ
			SceneManager.LoadScene("main");
		}
	}
}
