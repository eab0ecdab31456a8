using UnityEngine;

/// <summary>
/// Debug-only reset button. It clears both the static values used by the running game and the
/// records stored through SaveData.
/// </summary>
public class Delete_Data : MonoBehaviour {

	/// <summary>
	/// Has the shape of the record stored under "q_Data". Clear_saveData uses it only to read that
	/// record and write it back.
	/// </summary>
	[System.Serializable]
	public class Quiz
	{
		[SerializeField] public int getMonster1;
		public int getMonster2;
		public int getMonster3;
		public int getMonster4;
		public int getMonster5;

		/// <summary>
		/// Also serves as the fallback passed to SaveData.GetClass when nothing is stored yet.
		/// </summary>
		public Quiz()
		{
			getMonster1 = 0; 
			getMonster2 = 0;
			getMonster3 = 0;
			getMonster4 = 0;
			getMonster5 = 0; 
		}
	}


	/// <summary>
	/// Has the shape of the record stored under "r_Data": one score and one play count per stage,
	/// for stages 1 to 5.
	/// </summary>
	[System.Serializable]
	public class Result
	{
		[SerializeField] public int stage1Score;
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
	/// Has the shape of the "z_Data" record. Clearing sets FindMonster to 0.
	/// </summary>
	[System.Serializable]
	public class Zukan
	{
		[SerializeField] public uint FindMonster;

		public Zukan()
		{
			FindMonster = 0;
		}
	}



	[System.Serializable]
	public class Clear
	{
		[SerializeField] public bool stage1Clear;
		public bool stage2Clear;
		public bool stage3Clear;
		public bool stage4Clear;
		public bool stage5Clear;

		public Clear()
		{
			stage1Clear = false;
			stage2Clear = false;
			stage3Clear = false;
			stage4Clear = false;
			stage5Clear = false;
		}
	}


	[System.Serializable]
	public class Tutorial
	{
		[SerializeField] public int tutorialPlay;

		public Tutorial()
		{
			tutorialPlay = 0;
		}
	}

	[System.Serializable]
	public class Ending
	{
		[SerializeField] public bool end_flag;

		public Ending()
		{
			end_flag = false;
		}
	}

	[System.Serializable]
	public class ActivateIDCoder
	{
		[SerializeField] public string acid;

		public ActivateIDCoder()
		{
			acid = string.Empty;
		}
	}



	public AudioSource audioSource;

	// Use this for initialization
	void Start () {
		// Outside debug builds the object turns itself off at start, so the reset button never
		// appears in release builds.
		if (!Debug.isDebugBuild) {
			gameObject.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Static values are cleared first and the stored records after. Without the second step the
	/// reset would only last until the next launch.
	/// </summary>
	public void Push_deleteButton()
	{
		audioSource.Play ();

		// Earth_popup sums these five values for its energy percentage, so zeroing them also
		// brings the popup to 0%.
		Quiz_system.m_get_monster1 = 0;
		Quiz_system.m_get_monster2 = 0;
		Quiz_system.m_get_monster3 = 0;
		Quiz_system.m_get_monster4 = 0;
		Quiz_system.m_get_monster5 = 0;

		result_system.Stage1_play = 0;
		result_system.Stage1_score = 0;
		result_system.Stage2_play = 0;
		result_system.Stage2_score = 0;
		result_system.Stage3_play = 0;
		result_system.Stage3_score = 0;
		result_system.Stage4_play = 0;
		result_system.Stage4_score = 0;
		result_system.Stage5_play = 0;
		result_system.Stage5_score = 0;

		Score_result.S1_score = 0;
		Score_result.S2_score = 0;
		Score_result.S3_score = 0;
		Score_result.S4_score = 0;
		Score_result.S5_score = 0;

		MonsterManager.Find_Monster_1 = false; 
		MonsterManager.Find_Monster_2 = false;
		MonsterManager.Find_Monster_3 = false;
		MonsterManager.Find_Monster_4 = false;
		MonsterManager.Find_Monster_5 = false;
		MonsterManager.Find_Monster_6 = false;
		MonsterManager.Find_Monster_7 = false;
		MonsterManager.Find_Monster_8 = false;
		MonsterManager.Find_Monster_9 = false;
		MonsterManager.Find_Monster_10 = false;
		MonsterManager.Find_Monster_11 = false;
		MonsterManager.Find_Monster_12 = false;
		MonsterManager.Find_Monster_13 = false;
		MonsterManager.Find_Monster_14 = false;
		MonsterManager.Find_Monster_15 = false;
		MonsterManager.Find_Monster_16 = false;
		MonsterManager.Find_Monster_17 = false;
		MonsterManager.Find_Monster_18 = false;
		MonsterManager.Find_Monster_19 = false;
		MonsterManager.Find_Monster_20 = false;
		MonsterManager.Find_Monster_21 = false;
		MonsterManager.Find_Monster_22 = false;
		MonsterManager.Find_Monster_23 = false;
		MonsterManager.Find_Monster_24 = false;
		MonsterManager.Find_Monster_25 = false;
		MonsterManager.Find_Monster_26 = false;
		MonsterManager.Find_Monster_27 = false;
		MonsterManager.Find_Monster_28 = false;
		MonsterManager.Find_Monster_29 = false;
		MonsterManager.Find_Monster_30 = false;

		MonsterManager.MonsterID_1_Get = 0;		
		MonsterManager.MonsterID_2_Get = 0;		
		MonsterManager.MonsterID_3_Get = 0;		
		MonsterManager.MonsterID_4_Get = 0;		
		MonsterManager.MonsterID_5_Get = 0;		
		MonsterManager.MonsterID_6_Get = 0;		
		MonsterManager.MonsterID_7_Get = 0;		
		MonsterManager.MonsterID_8_Get = 0;		
		MonsterManager.MonsterID_9_Get = 0;		
		MonsterManager.MonsterID_10_Get = 0;	
		MonsterManager.MonsterID_11_Get = 0;	
		MonsterManager.MonsterID_12_Get = 0;	
		MonsterManager.MonsterID_13_Get = 0;	
		MonsterManager.MonsterID_14_Get = 0;	
		MonsterManager.MonsterID_15_Get = 0;	
		MonsterManager.MonsterID_16_Get = 0;	
		MonsterManager.MonsterID_17_Get = 0;	
		MonsterManager.MonsterID_18_Get = 0;	
		MonsterManager.MonsterID_19_Get = 0;	
		MonsterManager.MonsterID_20_Get = 0;	
		MonsterManager.MonsterID_21_Get = 0;	
		MonsterManager.MonsterID_22_Get = 0;	
		MonsterManager.MonsterID_23_Get = 0;	
		MonsterManager.MonsterID_24_Get = 0;	
		MonsterManager.MonsterID_25_Get = 0;	
		MonsterManager.MonsterID_26_Get = 0;	
		MonsterManager.MonsterID_27_Get = 0;	
		MonsterManager.MonsterID_28_Get = 0;	
		MonsterManager.MonsterID_29_Get = 0;
		MonsterManager.MonsterID_30_Get = 0;

		MonsterManager.MonsterID_1 = false;
		MonsterManager.MonsterID_2 = false;
		MonsterManager.MonsterID_3 = false;
		MonsterManager.MonsterID_4 = false;
		MonsterManager.MonsterID_5 = false;
		MonsterManager.MonsterID_6 = false;
		MonsterManager.MonsterID_7 = false;
		MonsterManager.MonsterID_8 = false;
		MonsterManager.MonsterID_9 = false;
		MonsterManager.MonsterID_10 = false;
		MonsterManager.MonsterID_11 = false;
		MonsterManager.MonsterID_12 = false;
		MonsterManager.MonsterID_13 = false;
		MonsterManager.MonsterID_14 = false;
		MonsterManager.MonsterID_15 = false;
		MonsterManager.MonsterID_16 = false;
		MonsterManager.MonsterID_17 = false;
		MonsterManager.MonsterID_18 = false;
		MonsterManager.MonsterID_19 = false;
		MonsterManager.MonsterID_20 = false;
		MonsterManager.MonsterID_21 = false;
		MonsterManager.MonsterID_22 = false;
		MonsterManager.MonsterID_23 = false;
		MonsterManager.MonsterID_24 = false;
		MonsterManager.MonsterID_25 = false;
		MonsterManager.MonsterID_26 = false;
		MonsterManager.MonsterID_27 = false;
		MonsterManager.MonsterID_28 = false;
		MonsterManager.MonsterID_29 = false;
		MonsterManager.MonsterID_30 = false;

		MonsterManager.KIDS_Monster_Count = 0;
		MonsterManager.COUPON_Monster_Count = 0;
		MonsterManager.RECIPE_Monster_Count = 0;
		MonsterManager.EATINGOUT_Monster_Count = 0;
		MonsterManager.INFORMATION_Monster_Count = 0;

		tutorial_flag_manager.tutorial_play = 0;

		ActivateManager.Active_ID = string.Empty;

		Clear_saveData ();
	}

	/// <summary>
	/// Each record is read with a fresh default as fallback, zeroed, and written back.
	/// SaveData.Save is called once, after every record has been set.
	/// </summary>
	void Clear_saveData()
	{
		Quiz q = SaveData.GetClass<Quiz>("q_Data", new Quiz());
		q.getMonster1 = 0;
		q.getMonster2 = 0;
		q.getMonster3 = 0;
		q.getMonster4 = 0;
		q.getMonster5 = 0;

		Result r = SaveData.GetClass<Result>("r_Data", new Result());
		r.stage1Score = 0;
		r.stage1Play = 0;
		r.stage2Score = 0;
		r.stage2Play = 0;
		r.stage3Score = 0;
		r.stage3Play = 0;
		r.stage4Score = 0;
		r.stage4Play = 0;
		r.stage5Score = 0;
		r.stage5Play = 0;

		Zukan z = SaveData.GetClass<Zukan>("z_Data", new Zukan());
		z.FindMonster = 0;

		Clear c = SaveData.GetClass<Clear>("c_Data", new Clear());
		c.stage1Clear = false;
		c.stage2Clear = false;
		c.stage3Clear = false;
		c.stage4Clear = false;
		c.stage5Clear = false;

		Tutorial t = SaveData.GetClass<Tutorial>("t_Data", new Tutorial());
		t.tutorialPlay = 0;

		Ending e = SaveData.GetClass<Ending>("e_Data",new Ending());
		e.end_flag = false;

		ActivateIDCoder aic = SaveData.GetClass<ActivateIDCoder>("aic_data",new ActivateIDCoder());
		aic.acid = string.Empty;

		// All writes come after all reads, and the single Save below stores them together.
		SaveData.SetClass<Quiz>("q_Data", q);
		SaveData.SetClass<Result>("r_Data", r);
		SaveData.SetClass<Zukan>("z_Data", z);
		SaveData.SetClass<Clear>("c_Data", c);
		SaveData.SetClass<Tutorial>("t_Data", t);
		SaveData.SetClass<Ending>("e_Data",e);
		SaveData.SetClass<ActivateIDCoder>("aic_Data",aic);

		SaveData.Save();
	}
}
