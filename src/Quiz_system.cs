using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// Runs one quiz round of JSON_MAX questions for the chosen category and area, then saves the
/// score, the play count and any monster won. Vanish_animation.vanish drives the phases: 1 is the
/// intro popup, 2 is a live question and 3 is paused.
/// </summary>
public class Quiz_system : MonoBehaviour
{

	//クイズ正答数
	public static int Q_Collect = 0;

	[Serializable]
	public class Item
	{
		public int id;
		public Question question;
		public Selectable selectable;
		public Answer answer;
	}

	[Serializable]
	public class Question
	{
		public string title;
		public string text;
	}

	[Serializable]
	public class Selectable
	{
		public string A;
		public string B;
		public string C;
		public string D;
	}

	[Serializable]
	public class Answer
	{
		public int index;
		public string text;
	}

	/*セーブデータ*/
	[SerializeField]
	public class Quiz
	{
		[SerializeField]
		public int getMonster1;
		public int getMonster2;
		public int getMonster3;
		public int getMonster4;
		public int getMonster5;

		public Quiz()
		{
			getMonster1 = 0;
			getMonster2 = 0;
			getMonster3 = 0;
			getMonster4 = 0;
			getMonster5 = 0;
		}
	}

	[SerializeField]
	public class Result
	{
		[SerializeField]
		public int stage1Score;
		public int stage1Play;
		public int stage2Score;
		public int stage2Play;
		public int stage3Score;
		public int stage3Play;
		public int stage4Score;
		public int stage4Play;
		public int stage5Score;
		public int stage5Play;


		public Result()
		{
			stage1Score = 0;
			stage1Play = 0;
			stage2Score = 0;
			stage2Play = 0;
			stage3Score = 0;
			stage3Play = 0;
			stage4Score = 0;
			stage4Play = 0;
			stage5Score = 0;
			stage5Play = 0;
		}
	}


	/// <summary>
	/// Display states for the four answer buttons, set to Quiz_button.ButtonState values. They are
	/// reset to NONE before the next question and before the result screen.
	/// </summary>
	public static int Quiz_button1;
	public static int Quiz_button2;
	public static int Quiz_button3;
	public static int Quiz_button4;

	//クイズ音声
	//正解
	public AudioSource Collect_audioSource;
	//不正解
	public AudioSource False_audioSource;
	//モンスター仲間
	public AudioSource Get_monster_audioSource;
	//モンスター結果
	public AudioSource Failure_monster_audioSource;


	/// <summary>
	/// Column order of one quiz_master row: the question text, the 1-based correct answer number,
	/// then the four choices. SELECT_1 + n reads choice n, where n is 0 to 3.
	/// </summary>
	enum QUIZ_DATA
	{
		QUASTION = 0,
		ANSWER_NUMBER,
		SELECT_1,
		SELECT_2,
		SELECT_3,
		SELECT_4
	};

	//クイズデータ
	private List<string[]> quizDatas = new List<string[]>();
	private TextAsset stageCsvFile;
	//クイズデータファイル
	private TextAsset quizCsvFile;

	private TextAsset monsterNameCsvFile;

	private List<string[]> monsterNameDatas = new List<string[]>();

	/// <summary>
	/// Block numbers in stage_master for each category. stageQuizNum lists them in category order 1
	/// to 5, so category 2 reads block 3.
	/// </summary>
	enum STAGE_NUM
	{
		KIDS_STAGE = 1,
		COUPON_STAGE = 3,
		RECIPE_STAGE = 0,
		OUTEAT_STAGE = 2,
		INFO_STAGE = 4,
	};

	private List<string[]> stageDatas = new List<string[]>();


	private List<STAGE_NUM> stageQuizNum = new List<STAGE_NUM>();

	//選択肢の並び
	private int[] choice_num = new int[4];

	//問題最大数
	private const int JSON_MAX = 8;

	//文字速度
	private const int TYPEWRITE_SPEED = 1;

	//制限時間
	private const int TIME_LIMIT = 548;

	//モンスター世界の最大数
	private const int MONSTER_WORLD_MAX = 6;

	/// <summary>
	/// Never written in this class; questions come from the CSV tables instead.
	/// </summary>
	Item[] m_item;

	public static int m_cnt;     //クイズ問題数
	int quiz_id;        //クイズ出題最大数
	int correct_num;

	/// <summary>
	/// Indices 0 to 10 follow the order of the Find calls in Start, and every other method
	/// addresses panels by these numbers.
	/// </summary>
	GameObject[] m_panel;

	/// <summary>
	/// Index 0 and index 1 both hold the kids entry, so Selected_Category, which starts at 1, can
	/// index these arrays directly.
	/// </summary>
	string[] m_worldNumber;

	string[] m_worldName;

	int questionTypeWriteNum;
	int questionTypeWriteWaitTime;

	public TimeScript time_script;

	bool timeStop = false;

	int PauseState = 0;
	float pauseNormalizeTime;

	public static int m_get_monster1;
	public static int m_get_monster2;
	public static int m_get_monster3;
	public static int m_get_monster4;
	public static int m_get_monster5;

	/// <summary>
	/// Loads the three CSV tables, works out the area and its first question, and fills in the
	/// monster name and images. The tables must be loaded before any question lookup.
	/// </summary>
	void Start()
	{
		m_cnt = 0;

		quiz_id = 0;

		choice_num[0] = 0;
		choice_num[1] = 1;
		choice_num[2] = 2;
		choice_num[3] = 3;

		// Shuffles the order of the first question's choices. The copy puts the result back into
		// choice_num, which is the array every lookup reads.
		int[] shuffle_num = Random_Math.Choice_Shuffle(choice_num);
		Array.Copy(shuffle_num, choice_num, 4);
		Vanish_animation.vanish = 0;
		Vanish_animation.pauseFlag = false;

		//背景バック
		GameObject Layout = GameObject.Find("Layout");
		m_panel = new GameObject[]
		{
		Layout.transform.Find("Monster").gameObject,
		Layout.transform.Find("Question").gameObject,
		Layout.transform.Find("Answer").gameObject,
		Layout.transform.Find("Result").gameObject,
		Layout.transform.Find("Get_result").gameObject,
		Layout.transform.Find("Lost_result").gameObject,
		Layout.transform.Find("AfterResult").gameObject,
		Layout.transform.Find("Stop").gameObject,
		Layout.transform.Find("Answer_Block").gameObject,
		Layout.transform.Find("nextscene").gameObject,
		Layout.transform.Find("TimeLimit").gameObject
		};


		int selectedCategory = Select.Selected_Category;


		m_worldNumber = new string[]
		{
		"kids",
		"kids",
		"coupon",
		"recipe",
		"eatout",
		"info",
		};

		m_worldName = new string[]
		{
		"キッズ",
		"キッズ",
		"クーポン",
		"レシピ",
		"外食",
		"情報",
		};

		GameObject worldText = m_panel[0].transform.Find("popup").gameObject.transform.Find("Text").gameObject;

		// Restores the per-category win counts. The count for the chosen category becomes the area
		// index.
		Quiz master = SaveData.GetClass<Quiz>("q_Data", new Quiz());
		m_get_monster1 = master.getMonster1;
		m_get_monster2 = master.getMonster2;
		m_get_monster3 = master.getMonster3;
		m_get_monster4 = master.getMonster4;
		m_get_monster5 = master.getMonster5;

		switch (selectedCategory)
		{
			case (int)SelectCategory.Kids_Sports_Entertainment:
			case (int)SelectCategory.Kids_Book_Knowlege:
				get_monsterNumber = m_get_monster1; break;
			case (int)SelectCategory.Daily_Supermarket:
				get_monsterNumber = m_get_monster2;
				break;
			case (int)SelectCategory.Daily_Home_Cooking:
				get_monsterNumber = m_get_monster3;
				break;
			case (int)SelectCategory.Daily_EatingOut:
				get_monsterNumber = m_get_monster4;
				break;
			case (int)SelectCategory.Daily_Information: get_monsterNumber = m_get_monster5;
				break;
		}
		// A category whose six monsters are all won has a count of 6. Clamping to 5 replays the
		// last area, so the row and image indices stay within the six areas.
		if (get_monsterNumber == MONSTER_WORLD_MAX)
			get_monsterNumber -= 1;

		//ステージごとの読み込みデータ
		stageQuizNum.Add(STAGE_NUM.KIDS_STAGE);
		stageQuizNum.Add(STAGE_NUM.COUPON_STAGE);
		stageQuizNum.Add(STAGE_NUM.RECIPE_STAGE);
		stageQuizNum.Add(STAGE_NUM.OUTEAT_STAGE);
		stageQuizNum.Add(STAGE_NUM.INFO_STAGE);


		//stageCsvFileを読み込む
		//stageCsvFile.text -> stageCsvFile直書き
		stageCsvFile = Resources.Load("DataBase/Data_quiz/stage_master") as TextAsset;
		StringReader stageReader = new StringReader(stageCsvFile.text);

		//quizCsvFileを読み込む
		//quizCsvFile.text -> quizCsvFile直書き
		quizCsvFile = Resources.Load("DataBase/Data_quiz/quiz_master") as TextAsset;
		StringReader reader = new StringReader(quizCsvFile.text);

		//monsterNameCsvFileを読み込む
		monsterNameCsvFile = Resources.Load("DataBase/Data_monster/monster_name") as TextAsset;
		StringReader monsterNameReader = new StringReader(monsterNameCsvFile.text);

		// Each line is split on single spaces, so no field in these tables may contain a space.
		while (stageReader.Peek() > -1)
		{
			string stageLine = stageReader.ReadLine();
			stageDatas.Add(stageLine.Split(' '));
		}

		while (reader.Peek() > -1)
		{
			string quizLine = reader.ReadLine();
			quizDatas.Add(quizLine.Split(' '));
		}
		while (monsterNameReader.Peek() > -1)
		{
			string monsterNameLine = monsterNameReader.ReadLine();
			monsterNameDatas.Add(monsterNameLine.Split(' '));
		}


		//エリアに応じた問題順
		int j = int.Parse(stageDatas[get_monsterNumber + (MONSTER_WORLD_MAX * (int)stageQuizNum[Select.Selected_Category - 1])][m_cnt]);

		//配列の最後にする。質問は1-19で書かれているので0-18に変更し、正解番号を探す。
		j--;

		// Finds the label slot whose shuffled choice matches the stored answer number. If
		// choice_num is {2,0,3,1} and the answer is 1, correct_num becomes 1.
		for (int i = 0; i < 4; i++)
		{
			//正解問題格納
			if ((choice_num[i] + 1) == Convert.ToInt32(quizDatas[j][(int)QUIZ_DATA.ANSWER_NUMBER]))
			{
				correct_num = i;
			}
		}

		//背景
		GameObject worldInfo = m_panel[1].transform.Find("header_back").transform.Find("world_name").gameObject;
		// Shows the area to the player as 1-based.
		worldInfo.GetComponent<Text>().text = m_worldName[selectedCategory] + "の星：エリア " + (get_monsterNumber + 1);

		//モンスターのテキスト変更
		if (selectedCategory == (int)SelectCategory.Kids_Sports_Entertainment)
		{
			// Monster names use six rows per category. Category 0 and category 1 both read rows 0
			// to 5.
			worldText.GetComponent<Text>().text = monsterNameDatas[get_monsterNumber + (MONSTER_WORLD_MAX * selectedCategory)][0] + "\nが現れた！";

		}
		else
		{
			worldText.GetComponent<Text>().text = monsterNameDatas[get_monsterNumber + (MONSTER_WORLD_MAX * (selectedCategory - 1))][0] + "\nが現れた！";
		}

		//モンスター画像
		var monsterInfo = (selectedCategory-1) * MONSTER_WORLD_MAX + 1 + get_monsterNumber;
		Texture2D monsterImage = Resources.Load("monster/monster_" + monsterInfo.ToString("D2")) as Texture2D;
		var monsterTexture = m_panel[0].transform.Find("monster").gameObject;
		Image sampleImage = monsterTexture.GetComponent<Image>();
		sampleImage.sprite = Sprite.Create(monsterImage, new Rect(0, 0, monsterImage.width, monsterImage.height), Vector2.zero);

		var questionTexture = m_panel[1].transform.Find("monster").gameObject;
		sampleImage = questionTexture.GetComponent<Image>();
		sampleImage.sprite = Sprite.Create(monsterImage, new Rect(0, 0, monsterImage.width, monsterImage.height), Vector2.zero);


		//リザルト画面用
		var resultTexture = m_panel[4].transform.Find("Get_monster").gameObject;
		sampleImage = resultTexture.GetComponent<Image>();
		sampleImage.sprite = Sprite.Create(monsterImage, new Rect(0, 0, monsterImage.width, monsterImage.height), Vector2.zero);

		var resultfailureTexture = m_panel[5].transform.Find("Lost_monster").gameObject;
		sampleImage = resultfailureTexture.GetComponent<Image>();
		sampleImage.sprite = Sprite.Create(monsterImage, new Rect(0, 0, monsterImage.width, monsterImage.height), Vector2.zero);
	}

	/// <summary>
	/// Area index from 0 to 5 for this round. It is static, so other scripts see the current area.
	/// </summary>
	public static int get_monsterNumber;
	/// <summary>
	/// Typewriter effect for the question text, called once per frame while vanish is 2. Because
	/// the wait counter is post-incremented against TYPEWRITE_SPEED = 1, one character is added
	/// every third call.
	/// </summary>
	private void QuestionTypeWrite()
	{
		//エリアに応じた問題順
		int j = int.Parse(stageDatas[get_monsterNumber + (MONSTER_WORLD_MAX * (int)stageQuizNum[Select.Selected_Category - 1])][m_cnt]);

		//配列の最後にする。質問は1-19で書かれているので0-18に変更し、正解番号を探す。
		j--;

		//0-18 = 0-19のため１プラスにする
		j++;

		int title_len = quizDatas[j - 1][(int)QUIZ_DATA.QUASTION].Length;

		if (title_len > questionTypeWriteNum)
		{
			if (questionTypeWriteWaitTime++ > TYPEWRITE_SPEED)
			{
				GameObject qText = m_panel[1].transform.Find("QText").gameObject;
				qText.GetComponent<Text>().text += quizDatas[j - 1][(int)QUIZ_DATA.QUASTION].Substring(questionTypeWriteNum, 1);
				questionTypeWriteNum += 1;

				questionTypeWriteWaitTime = 0;
			}
		}
	}

	//タイムオーバーが起こったか
	private void checkTimeLimit()
	{
		GameObject popupTexture = m_panel[3].transform.Find("TimeOver").gameObject;
		GameObject is_timeBar = m_panel[10].transform.Find("TimeBarBase").gameObject;
		Animator itbAnimator = is_timeBar.GetComponent<Animator>();
		if (itbAnimator.GetCurrentAnimatorStateInfo(0).IsName("time_rolling"))
		{
			//1になったら=3秒経過
			if (itbAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f && timeStop == false)
			{
                False_audioSource.Play();
                m_panel[3].SetActive(true);
				popupTexture.SetActive(true);

				//タイムバーを消去
				GameObject TimeBar = m_panel[10].transform.Find("TimeBarBase").gameObject;
				TimeBar.SetActive(false);


				//ヘッダーを×にする
				string direction = "quastion_" + (m_cnt + 1);
				GameObject quastion_header = m_panel[1].transform.Find("header_back").transform.Find(direction).gameObject;

				Texture2D quastion_header_false = Resources.Load("UI_Quiz/UI_quiz_header_uncorrect") as Texture2D;
				Image quastion_header_image = quastion_header.GetComponent<Image>();
				quastion_header_image.sprite = Sprite.Create(quastion_header_false, new Rect(0, 0, quastion_header_false.width, quastion_header_false.height), Vector2.zero);

				GameObject ios = m_panel[2];
				Animator question_ios = ios.GetComponent<Animator>();
				question_ios.Play("eject", 0, 0.0f);

				Quiz_button1 = (int)Quiz_button.ButtonState.WRONG;
				Quiz_button2 = (int)Quiz_button.ButtonState.WRONG;
				Quiz_button3 = (int)Quiz_button.ButtonState.WRONG;
				Quiz_button4 = (int)Quiz_button.ButtonState.WRONG;

				timeStop = true;
				StartCoroutine("resultAnswer");
				// On the last question this starts the result sequence alongside the usual
				// 3-second wait.
				if (m_cnt + 1 == JSON_MAX)
				{
					StartCoroutine("afterresult");
				}
			}
		}
	}
	/// <summary>
	/// A state of 2 with PauseState 1 means resuming from pause. That branch waits until the pause
	/// popup has finished vanishing before it restores the panels.
	/// </summary>
	private void Update()
	{
		switch (Vanish_animation.vanish)
		{
			case 0:
				break;
			case 1:
				Vanish_popup();
				break;
			//クイズが出てくるタイミング
			case 2:
				QuestionTypeWrite();
				checkTimeLimit();
				if (PauseState == 1)
				{
					GameObject QPopupTexture = m_panel[7].transform.Find("popup").gameObject;
					Animator popupAnimator = QPopupTexture.GetComponent<Animator>();
					if (popupAnimator.GetCurrentAnimatorStateInfo(0).IsName("popup_vanish"))
					{
						if (popupAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f)
						{
							m_panel[1].SetActive(true);
							m_panel[2].SetActive(true);

							m_panel[10].SetActive(true);
							m_panel[7].SetActive(false);
							//アイオスを戻す
							GameObject ios = m_panel[2];
							Animator question_ios = ios.GetComponent<Animator>();
							question_ios.Play("insert", 0, 1f);

							//バーを動かす
							GameObject QTimeBar = m_panel[10].transform.Find("TimeBarBase").gameObject;
							Animator itbAnimator = QTimeBar.GetComponent<Animator>();
							// Restarts the bar at the point saved by Stop_button, so a pause does
							// not reset the countdown.
							itbAnimator.Play("time_rolling", 0, pauseNormalizeTime);

							Vanish_animation.pauseFlag = false;
							PauseState = 0;
						}
					}
				}
				break;
			case 3:
			default:
				break;
		}
	}


	/// <summary>
	/// Shows the question panels and writes the shuffled choices onto labels A1 to A4. m_cnt and
	/// choice_num must already point at the current question.
	/// </summary>
	private void setQuestion()
	{
		//SetActiveをtrueに
		m_panel[1].SetActive(true);
		m_panel[2].SetActive(true);

		//SetActiveをfalseに
		m_panel[8].SetActive(false);

		//時間制限バーを出現
		m_panel[10].SetActive(true);

		GameObject[] label = new GameObject[]
		{
		m_panel[2].transform.Find("A1").gameObject,
		m_panel[2].transform.Find("A2").gameObject,
		m_panel[2].transform.Find("A3").gameObject,
		m_panel[2].transform.Find("A4").gameObject
		};


		//エリアに応じた問題順
		int j = int.Parse(stageDatas[get_monsterNumber + (MONSTER_WORLD_MAX * (int)stageQuizNum[Select.Selected_Category - 1])][m_cnt]);

		//配列の最後にする。質問は1-19で書かれているので0-18に変更し、正解番号を探す。
		j--;

		label[0].transform.Find("Text").GetComponent<Text>().text = quizDatas[j][(int)QUIZ_DATA.SELECT_1 + choice_num[0]];
		label[1].transform.Find("Text").GetComponent<Text>().text = quizDatas[j][(int)QUIZ_DATA.SELECT_1 + choice_num[1]];
		label[2].transform.Find("Text").GetComponent<Text>().text = quizDatas[j][(int)QUIZ_DATA.SELECT_1 + choice_num[2]];
		label[3].transform.Find("Text").GetComponent<Text>().text = quizDatas[j][(int)QUIZ_DATA.SELECT_1 + choice_num[3]];
	}

	//問題のラベルが押されたら
	private void checkAnswer(int index)
	{
		m_panel[3].SetActive(true);
		Debug.Log(index);
		if (index == correct_num + 1)
		{
            Collect_audioSource.Play();
            GameObject popupTexture = m_panel[3].transform.Find("True").gameObject;

			//正解ポップアップを表示
			popupTexture.SetActive(true);

			GameObject popupTexture2 = m_panel[3].transform.Find("TimeOver").gameObject;
			popupTexture2.SetActive(false);

			GameObject is_timeBar = m_panel[10].transform.Find("TimeBarBase").gameObject;
			Animator itbAnimator = is_timeBar.GetComponent<Animator>();
			// Freezing the bar keeps checkTimeLimit from also reaching the end and counting a
			// timeout on the same question.
			itbAnimator.speed = 0.0f;

			//アイオスを戻す
			GameObject ios = m_panel[2];
			Animator question_ios = ios.GetComponent<Animator>();
			question_ios.Play("eject", 0, 0f);

			timeStop = true;
			time_script.time_stop_state_ = true;

			//ヘッダーを〇にする
			string direction = "quastion_" + (m_cnt + 1);
			GameObject quastion_header = m_panel[1].transform.Find("header_back").transform.Find(direction).gameObject;

			Texture2D quastion_header_correct = Resources.Load("UI_Quiz/UI_quiz_header_correct") as Texture2D;
			Image quastion_header_image = quastion_header.GetComponent<Image>();
			quastion_header_image.sprite = Sprite.Create(quastion_header_correct, new Rect(0, 0, quastion_header_correct.width, quastion_header_correct.height), Vector2.zero);

			Q_Collect++;

			Debug.Log("正解数は" + Q_Collect);
		}
		else
		{
            False_audioSource.Play();
			GameObject popupTexture = m_panel[3].transform.Find("False").gameObject;

			//不正解ポップアップを表示
			popupTexture.SetActive(true);

			GameObject popupTexture2 = m_panel[3].transform.Find("TimeOver").gameObject;
			popupTexture2.SetActive(false);

			GameObject is_timeBar = m_panel[10].transform.Find("TimeBarBase").gameObject;
			Animator itbAnimator = is_timeBar.GetComponent<Animator>();
			itbAnimator.speed = 0.0f;
			//アイオスを戻す
			GameObject ios = m_panel[2];
			Animator question_ios = ios.GetComponent<Animator>();
			question_ios.Play("eject", 0, 0f);

			timeStop = true;

			//ヘッダーを×にする
			string direction = "quastion_" + (m_cnt + 1);
			GameObject quastion_header = m_panel[1].transform.Find("header_back").transform.Find(direction).gameObject;

			Texture2D quastion_header_false = Resources.Load("UI_Quiz/UI_quiz_header_uncorrect") as Texture2D;
			Image quastion_header_image = quastion_header.GetComponent<Image>();
			quastion_header_image.sprite = Sprite.Create(quastion_header_false, new Rect(0, 0, quastion_header_false.width, quastion_header_false.height), Vector2.zero);

			time_script.time_stop_state_ = true;
			Debug.Log("正解数は" + Q_Collect);
		}


		//選択肢が押された後のウェイト
		StartCoroutine("resultAnswer");

		// m_cnt is still 0-based here, so this test catches the eighth question.
		if (m_cnt + 1 == JSON_MAX)
		{
			StartCoroutine("afterresult");
		}
	}


	//バニッシュアニメーションの遷移
	private void Vanish_popup()
	{
		//デフォポーズの時
		if (PauseState == 0)
		{
			GameObject popupTexture = m_panel[0].transform.Find("popup").gameObject;
			Animator bounceScaleController = popupTexture.GetComponent<Animator>();
			if (bounceScaleController.GetCurrentAnimatorStateInfo(0).IsName("popup_vanish"))
			{
				if (bounceScaleController.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f)
				{
					m_panel[0].SetActive(false);
					Vanish_animation.vanish = 2;
					setQuestion();
				}
			}
		}
	}

	//解説を待つ
	IEnumerator resultAnswer()
	{
		m_panel[8].SetActive(true);
		yield return new WaitForSeconds(3);

		nextQuestion();
	}

	//次の問題へ進む
	private void nextQuestion()
	{
		if (m_cnt < JSON_MAX - 1)
		{
			//ポップアウトを初期化
			GameObject popupTexture = m_panel[3].transform.Find("True").gameObject;
			popupTexture.SetActive(false);
			popupTexture = m_panel[3].transform.Find("False").gameObject;
			popupTexture.SetActive(false);

			//ボタンを初期化
			Quiz_button1 = (int)Quiz_button.ButtonState.NONE;
			Quiz_button2 = (int)Quiz_button.ButtonState.NONE;
			Quiz_button3 = (int)Quiz_button.ButtonState.NONE;
			Quiz_button4 = (int)Quiz_button.ButtonState.NONE;

			//テキストを初期化
			GameObject qText = m_panel[1].transform.Find("QText").gameObject;
			qText.GetComponent<Text>().text = string.Empty;

			//アイオスを戻す
			GameObject ios = m_panel[2];
			Animator question_ios = ios.GetComponent<Animator>();
			question_ios.Play("insert", 0, 0f);

			//タイムバーを戻す
			GameObject is_timeBar = m_panel[10].transform.Find("TimeBarBase").gameObject;
			Animator itbAnimator = is_timeBar.GetComponent<Animator>();
			itbAnimator.Play("time_rolling", 0, 0.0f);
			itbAnimator.speed = 1.0f;

			questionTypeWriteNum = 0;

			time_script.countTime = 10f;
			time_script.time_stop_state_ = false;
			timeStop = false;

			//SetActiveをfalseに
			m_panel[3].SetActive(false);
			is_timeBar.SetActive(true);

			//カウントを増やす
			m_cnt++;

			int j = int.Parse(stageDatas[get_monsterNumber + (MONSTER_WORLD_MAX * (int)stageQuizNum[Select.Selected_Category - 1])][m_cnt]);
			j--;

			//カウントを追加
			quiz_id++;

			int[] shuffle_num = Random_Math.Choice_Shuffle(choice_num);
			Array.Copy(shuffle_num, choice_num, 4);

			for (int i = 0; i < 4; i++)
			{
				if ((choice_num[i] + 1) == Convert.ToInt32(quizDatas[j][(int)QUIZ_DATA.ANSWER_NUMBER]))
				{
					correct_num = i;
				}
			}

			m_panel[8].SetActive(false);

			setQuestion();
		}
	}

	//解説を表示し終わったらリザルト画面に移動
	IEnumerator afterresult()
	{
		yield return new WaitForSeconds(3);

		Quiz_button1 = (int)Quiz_button.ButtonState.NONE;
		Quiz_button2 = (int)Quiz_button.ButtonState.NONE;
		Quiz_button3 = (int)Quiz_button.ButtonState.NONE;
		Quiz_button4 = (int)Quiz_button.ButtonState.NONE;
		if (Q_Collect > 5)
		{
			m_panel[0].SetActive(false);
			m_panel[1].SetActive(false);
			m_panel[2].SetActive(false);
			m_panel[3].SetActive(false);
			m_panel[8].SetActive(false);
			m_panel[10].SetActive(false);
			m_panel[4].SetActive(true);
			m_panel[9].SetActive(true);

			GameObject popupText = m_panel[4].transform.Find("Popup").gameObject;
			GameObject Text = popupText.transform.Find("Get_text").gameObject;
            Get_monster_audioSource.Play();
            int selectedCategory = Select.Selected_Category;
			//モンスター名をゲット
			if (selectedCategory == (int)SelectCategory.Kids_Sports_Entertainment)
			{
				Text.GetComponent<UnityEngine.UI.Text>().text = "おめでとう！\n" + monsterNameDatas[get_monsterNumber + (MONSTER_WORLD_MAX * selectedCategory)][0] + "\nが仲間になった！";

			}
			else
			{
				Text.GetComponent<UnityEngine.UI.Text>().text = "おめでとう！\n" + monsterNameDatas[get_monsterNumber + (MONSTER_WORLD_MAX * (selectedCategory - 1))][0] + "\nが仲間になった！";
			}


			// The current count picks which of the category's six monster flags to set, then moves
			// on to the next area. A count of 6 changes nothing.
			switch (selectedCategory)
			{
				case (int)SelectCategory.Kids_Sports_Entertainment:
				case (int)SelectCategory.Kids_Book_Knowlege:
					if (m_get_monster1 == 0)
					{
						MonsterManager.MonsterID_1 = true;
						m_get_monster1++;
					}
					else if (m_get_monster1 == 1)
					{
						MonsterManager.MonsterID_2 = true;
						m_get_monster1++;
					}
					else if (m_get_monster1 == 2)
					{
						MonsterManager.MonsterID_3 = true;
						m_get_monster1++;
					}
					else if (m_get_monster1 == 3)
					{
						MonsterManager.MonsterID_4 = true;
						m_get_monster1++;
					}
					else if (m_get_monster1 == 4)
					{
						MonsterManager.MonsterID_5 = true;
						m_get_monster1++;
					}
					else if (m_get_monster1 == 5)
					{
						MonsterManager.MonsterID_6 = true;
						m_get_monster1++;
					}
					break;

				case (int)SelectCategory.Daily_Supermarket:
					if (m_get_monster2 == 0)
					{
						MonsterManager.MonsterID_7 = true;
						m_get_monster2++;
					}
					else if (m_get_monster2 == 1)
					{
						MonsterManager.MonsterID_8 = true;
						m_get_monster2++;
					}
					else if (m_get_monster2 == 2)
					{
						MonsterManager.MonsterID_9 = true;
						m_get_monster2++;
					}
					else if (m_get_monster2 == 3)
					{
						MonsterManager.MonsterID_10 = true;
						m_get_monster2++;
					}
					else if (m_get_monster2 == 4)
					{
						MonsterManager.MonsterID_11 = true;
						m_get_monster2++;
					}
					else if (m_get_monster2 == 5)
					{
						MonsterManager.MonsterID_12 = true;
						m_get_monster2++;
					}
					break;

				case (int)SelectCategory.Daily_Home_Cooking:
					if (m_get_monster3 == 0)
					{
						MonsterManager.MonsterID_13 = true;
						m_get_monster3++;
					}
					else if (m_get_monster3 == 1)
					{
						MonsterManager.MonsterID_14 = true;
						m_get_monster3++;
					}
					else if (m_get_monster3 == 2)
					{
						MonsterManager.MonsterID_15 = true;
						m_get_monster3++;
					}
					else if (m_get_monster3 == 3)
					{
						MonsterManager.MonsterID_16 = true;
						m_get_monster3++;
					}
					else if (m_get_monster3 == 4)
					{
						MonsterManager.MonsterID_17 = true;
						m_get_monster3++;
					}
					else if (m_get_monster3 == 5)
					{
						MonsterManager.MonsterID_18 = true;
						m_get_monster3++;
					}

					break;
				case (int)SelectCategory.Daily_EatingOut:
					if (m_get_monster4 == 0)
					{
						MonsterManager.MonsterID_19 = true;
						m_get_monster4++;
					}
					else if (m_get_monster4 == 1)
					{
						MonsterManager.MonsterID_20 = true;
						m_get_monster4++;
					}
					else if (m_get_monster4 == 2)
					{
						MonsterManager.MonsterID_21 = true;
						m_get_monster4++;
					}
					else if (m_get_monster4 == 3)
					{
						MonsterManager.MonsterID_22 = true;
						m_get_monster4++;
					}
					else if (m_get_monster4 == 4)
					{
						MonsterManager.MonsterID_23 = true;
						m_get_monster4++;
					}
					else if (m_get_monster4 == 5)
					{
						MonsterManager.MonsterID_24 = true;
						m_get_monster4++;
					}
					break;

				case (int)SelectCategory.Daily_Information:
					if (m_get_monster5 == 0)
					{
						MonsterManager.MonsterID_25 = true;
						m_get_monster5++;
					}
					else if (m_get_monster5 == 1)
					{
						MonsterManager.MonsterID_26 = true;
						m_get_monster5++;
					}
					else if (m_get_monster5 == 2)
					{
						MonsterManager.MonsterID_27 = true;
						m_get_monster5++;
					}
					else if (m_get_monster5 == 3)
					{
						MonsterManager.MonsterID_28 = true;
						m_get_monster5++;
					}
					else if (m_get_monster5 == 4)
					{
						MonsterManager.MonsterID_29 = true;
						m_get_monster5++;
					}
					else if (m_get_monster5 == 5)
					{
						MonsterManager.MonsterID_30 = true;
						m_get_monster5++;
					}
					break;
			}

			// Only the monster counts change in the loaded record. The in-memory MonsterManager
			// counts are updated to match before the record is written.
			Quiz master = SaveData.GetClass<Quiz>("q_Data", new Quiz());
			master.getMonster1 = m_get_monster1;
			master.getMonster2 = m_get_monster2;
			master.getMonster3 = m_get_monster3;
			master.getMonster4 = m_get_monster4;
			master.getMonster5 = m_get_monster5;


			MonsterManager.KIDS_Monster_Count = m_get_monster1;
			MonsterManager.COUPON_Monster_Count = m_get_monster2;
			MonsterManager.RECIPE_Monster_Count = m_get_monster3;
			MonsterManager.EATINGOUT_Monster_Count = m_get_monster4;
			MonsterManager.INFORMATION_Monster_Count = m_get_monster5;

			SaveData.SetClass<Quiz>("q_Data", master);

			Result r_master = SaveData.GetClass<Result>("r_Data", new Result());

			switch (selectedCategory)
			{
				case (int)SelectCategory.Kids_Sports_Entertainment:
				case (int)SelectCategory.Kids_Book_Knowlege:
					r_master.stage1Score += Q_Collect;
					r_master.stage1Play += 1;
					break;
				case (int)SelectCategory.Daily_Supermarket:
					r_master.stage2Score += Q_Collect;
					r_master.stage2Play += 1;
					break;
				case (int)SelectCategory.Daily_Home_Cooking:
					r_master.stage3Score += Q_Collect;
					r_master.stage3Play += 1;
					break;
				case (int)SelectCategory.Daily_EatingOut:
					r_master.stage4Score += Q_Collect;
					r_master.stage4Play += 1;
					break;
				case (int)SelectCategory.Daily_Information:
					r_master.stage5Score += Q_Collect;
					r_master.stage5Play += 1;
					break;
			}

			SaveData.SetClass<Result>("r_Data", r_master);
			//セーブしとく
			SaveData.Save();
		}
		else
		{
			m_panel[0].SetActive(false);
			m_panel[1].SetActive(false);
			m_panel[2].SetActive(false);
			m_panel[3].SetActive(false);
			m_panel[8].SetActive(false);
			m_panel[10].SetActive(false);
			m_panel[5].SetActive(true);
			m_panel[9].SetActive(true);

			GameObject popupText = m_panel[5].transform.Find("Popup").gameObject;
			GameObject Text = popupText.transform.Find("Lost_text").gameObject;
            Failure_monster_audioSource.Play();
            Result master = SaveData.GetClass<Result>("r_Data", new Result());

			int selectedCategory = Select.Selected_Category;
			//モンスター名をゲット
			if (selectedCategory == (int)SelectCategory.Kids_Sports_Entertainment)
			{
				Text.GetComponent<UnityEngine.UI.Text>().text = monsterNameDatas[get_monsterNumber + (MONSTER_WORLD_MAX * selectedCategory)][0] + "\nはどこかに立ち去ってしまった・・・。";

			}
			else
			{
				Text.GetComponent<UnityEngine.UI.Text>().text = monsterNameDatas[get_monsterNumber + (MONSTER_WORLD_MAX * (selectedCategory - 1))][0] + "\nはどこかに立ち去ってしまった・・・。";
			}


			switch (selectedCategory)
			{
				case (int)SelectCategory.Kids_Sports_Entertainment:
				case (int)SelectCategory.Kids_Book_Knowlege:
					master.stage1Score += Q_Collect;
					master.stage1Play += 1;
					break;
				case (int)SelectCategory.Daily_Supermarket:
					master.stage2Score += Q_Collect;
					master.stage2Play += 1;
					break;
				case (int)SelectCategory.Daily_Home_Cooking:
					master.stage3Score += Q_Collect;
					master.stage3Play += 1;
					break;
				case (int)SelectCategory.Daily_EatingOut:
					master.stage4Score += Q_Collect;
					master.stage4Play += 1;
					break;
				case (int)SelectCategory.Daily_Information:
					master.stage5Score += Q_Collect;
					master.stage5Play += 1;
					break;
			}

			SaveData.SetClass<Result>("r_Data", master);

			//セーブしとく
			SaveData.Save();
		}
	}


	/// <summary>
	/// Marks the pressed button as RIGHT and the other three as WRONG for display, then judges the
	/// answer. index runs from 1 to 4.
	/// </summary>
	public void onClick(int index)
	{
		if (index == 1)
		{
			Quiz_button1 = (int)Quiz_button.ButtonState.RIGHT;
			Quiz_button2 = (int)Quiz_button.ButtonState.WRONG;
			Quiz_button3 = (int)Quiz_button.ButtonState.WRONG;
			Quiz_button4 = (int)Quiz_button.ButtonState.WRONG;
		}

		if (index == 2)
		{
			Quiz_button1 = (int)Quiz_button.ButtonState.WRONG;
			Quiz_button2 = (int)Quiz_button.ButtonState.RIGHT;
			Quiz_button3 = (int)Quiz_button.ButtonState.WRONG;
			Quiz_button4 = (int)Quiz_button.ButtonState.WRONG;
		}

		if (index == 3)
		{
			Quiz_button1 = (int)Quiz_button.ButtonState.WRONG;
			Quiz_button2 = (int)Quiz_button.ButtonState.WRONG;
			Quiz_button3 = (int)Quiz_button.ButtonState.RIGHT;
			Quiz_button4 = (int)Quiz_button.ButtonState.WRONG;
		}

		if (index == 4)
		{
			Quiz_button1 = (int)Quiz_button.ButtonState.WRONG;
			Quiz_button2 = (int)Quiz_button.ButtonState.WRONG;
			Quiz_button3 = (int)Quiz_button.ButtonState.WRONG;
			Quiz_button4 = (int)Quiz_button.ButtonState.RIGHT;
		}

		checkAnswer(index);
    }



    //ポーズボタン機能
    public void Stop_button()
    {
		Vanish_animation.vanish = 3;
		Vanish_animation.pauseFlag = true;

		//バーを止める
		GameObject QTimeBar = m_panel[10].transform.Find("TimeBarBase").gameObject;
		Animator itbAnimator = QTimeBar.GetComponent<Animator>();
		if (itbAnimator.GetCurrentAnimatorStateInfo(0).IsName("time_rolling"))
		{
			pauseNormalizeTime = itbAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime;
		}
		Quiz_button_continue.Init();

        m_panel[1].SetActive(false);
        m_panel[2].SetActive(false);
		m_panel[10].SetActive(false);
		m_panel[7].SetActive(true);
	}


	//ポーズボタンからの再開機能
	public void Retry_button()
	{
		GameObject QPopupTexture = m_panel[7].transform.Find("popup").gameObject;
		Animator popupAnimator = QPopupTexture.GetComponent<Animator>();
		if (popupAnimator.GetCurrentAnimatorStateInfo(0).IsName("popup"))
		{
			if (popupAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f)
			{
				PauseState = 1;
				Vanish_animation.vanish = 2;
				popupAnimator.SetTrigger("Vanish_flag");
			}
		}
	}

	//最初に戻る
	public void Gameover_button()
	{
		SceneChangeManager.MainMenu_Selected = 1;
		Q_Collect = 0;
		SceneFadeManager._fade_sequence = (int)SceneFadeManager.FadeState.TOP;

	}

    /// <summary>
    /// Tapping the Result panel skips the 3-second wait and loads the next question straight away,
    /// doing the same advance steps as resultAnswer. On the last question it only stops the wait.
    /// </summary>
    public void onPointerClick(GameObject obj)
    {
		if (obj.name == "Result" && obj.activeSelf == true)
		{
			//解説タイマーを停止
			StopCoroutine("resultAnswer");
			nextQuestion();
		}
	}
}
