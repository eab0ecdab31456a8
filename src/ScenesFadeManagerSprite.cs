using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Same fade state machine as ScenesFadeManager, but drawn with a SpriteRenderer. Its FadeFlag and
/// Selected_MainMenu are separate statics, so setting ScenesFadeManager.FadeFlag has no effect on
/// this class.
/// </summary>
public class ScenesFadeManagerSprite : MonoBehaviour {

	enum Main {
		tansaku = 1,		//探
		zukan = 2,			//図鑑
		seiseki = 3,		//成績
		settei = 4,			//設定
		BackMain = 5,       //戻る
		result = 6,			//リザルト送り
		Quize = 7			//クイズ
	}
	Main main;

	public static int Selected_MainMenu = 0;

	private float FadeSpeed = 3.0f;
	private float Red;
	private float Green;
	private float Blue;
	private float Alfa = 1.0f;
	public SpriteRenderer FadeImage;

	/// <summary>
	/// Reset to 0 by Start on each scene load. Setting it to 2 starts the fade out and then the
	/// scene change.
	/// </summary>
	public static int FadeFlag = 0;



	// Start is called before the first frame update
	void Start() {
		//色、透明度の初期化
		this.GetComponent<SpriteRenderer>().color = new Color(Red, Green, Blue, Alfa);
		FadeImage.enabled = true;
		FadeFlag = 0;
		Selected_MainMenu = 0;
	}

	// Update is called once per frame
	void Update() {
		switch (FadeFlag) {
		//フェードを受けて画面が徐々に明るくなる
		case 0:
			this.GetComponent<SpriteRenderer>().color = new Color(Red, Green, Blue, Alfa);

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
			this.GetComponent<SpriteRenderer>().color = new Color(Red, Green, Blue, Alfa);

			//Time.deltaTime:処理が１フレーム終わるまでの間の時間
			Alfa += FadeSpeed * Time.deltaTime;

			//Alphaが1になったらフェードが終了したとする。
			if (Alfa >= 1.0f) {
				// Resetting to 0 leaves the overlay clear for the frames before the new scene
				// loads, and its Start sets the colour back to opaque.
				Alfa = 0.0f;
				FadeFlag = 3;
			}
			break;
		// The checks run in sequence but the active scene name does not change until the next
		// frame, so only one branch applies.
		case 3:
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
				}
				else if (Selected_MainMenu == (int)Main.Quize) {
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
				// Unlike the Image version, result always returns to select, with no stage-clear
				// or ending check.
				SceneManager.LoadScene("select");
			}
			break;
		}
		
		// Runs on every frame in any fade state, so the Android back key quits at any time.
		if (Application.platform == RuntimePlatform.Android) {
			//戻るボタンが押されたら終了する
			if (Input.GetKeyDown(KeyCode.Escape)) {
				Application.Quit();
			}
		}
	}
}
