using UnityEngine;
using UnityEngine.Audio;
using System;

/// <summary>
/// Reads every saved block once at startup and copies it into the static state of the other game
/// systems.
/// </summary>
public class Load_data : MonoBehaviour
{
    //BGM,SE音量調節
    [SerializeField]
    private AudioMixer mixer;
    private Option o_data;

    //クイズ画面保存用データコード生成
    [SerializeField]
    public class Quiz
    {
        //学ぶ
        [SerializeField]
        public int getMonster1;
        //クーポン
        public int getMonster2;
        //レシピ
        public int getMonster3;
        //外食
        public int getMonster4;
        //情報
        public int getMonster5;
        /// <summary>
        /// All five counts start at zero, so with no saved progress every category has no monsters
        /// earned.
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

    //結果画面保存用データコード生成
    [SerializeField]
    public class Result
    {
        //1ステージ
        [SerializeField]
        public int stage1Score;
        public int stage1Play;
        //2ステージ
        public int stage2Score;
        public int stage2Play;
        //3ステージ
        public int stage3Score;
        public int stage3Play;
        //4ステージ
        public int stage4Score;
        public int stage4Play;
        //5ステージ
        public int stage5Score;
        public int stage5Play;

        public Result()
        {
            stage1Score = 0;
            stage1Play = 0;
            stage2Score  = 0;
            stage2Play   = 0;
            stage3Score  = 0;
            stage3Play   = 0;
            stage4Score  = 0;
            stage4Play   = 0;
            stage5Score  = 0;
            stage5Play   = 0;
        }
    }

    //図鑑画面保存用データコード生成
    [SerializeField]
    public class Zukan
    {
        [SerializeField]
        public uint FindMonster;

        public Zukan()
        {
            FindMonster = 0;
        }
    }

    //設定画面保存用データコード生成
    [SerializeField]
    public class Option
    {
        [SerializeField]
        public float BGMVolume;  //BGM音量
        public float SEVolume;   //SE音量

        /// <summary>
        /// Both volumes default to 1.0, which maps to 0 dB in the mixer below, so a new save plays
        /// at full level.
        /// </summary>
        public Option()
        {
            BGMVolume = 1.0f;
            SEVolume = 1.0f;
        }
    }

    //チュートリアルフラグ保存
    [SerializeField]
    public class Tutorial
    {
        [SerializeField]
        public int tutorialPlay;  //チュートリアルフラグ

        public Tutorial()
        {
            tutorialPlay = 0;
        }
    }

    //エンディング進行用フラグ
    [SerializeField]
    public class Ending
    {
        [SerializeField]
        public bool end_flag;

        public Ending()
        {
            end_flag = false;
        }
    }

    //Active ID用
    [SerializeField]
    public class ActivateIDCoder
    {
        [SerializeField]
        public string acid;

        public ActivateIDCoder()
        {
            acid = String.Empty;
        }
    }

    void Start()
    {
        //クイズ画面データ
        Quiz q_data = SaveData.GetClass<Quiz>("q_Data", new Quiz());

        //条件
        Quiz_system.m_get_monster1 = q_data.getMonster1;
        Quiz_system.m_get_monster2 = q_data.getMonster2;
        Quiz_system.m_get_monster3 = q_data.getMonster3;
        Quiz_system.m_get_monster4 = q_data.getMonster4;
        Quiz_system.m_get_monster5 = q_data.getMonster5;

        //条件の緩和用
        MonsterManager.KIDS_Monster_Count = Quiz_system.m_get_monster1;
        MonsterManager.COUPON_Monster_Count = Quiz_system.m_get_monster2;
        MonsterManager.RECIPE_Monster_Count = Quiz_system.m_get_monster3;
        MonsterManager.EATINGOUT_Monster_Count = Quiz_system.m_get_monster4;
        MonsterManager.INFORMATION_Monster_Count = Quiz_system.m_get_monster5;

        //結果画面データ
        Result r_data = SaveData.GetClass<Result>("r_Data", new Result());

        //各ステージのスコアと回数の引継ぎ
        result_system.Stage1_play = r_data.stage1Play;
        result_system.Stage1_score = r_data.stage1Score;

        result_system.Stage2_play = r_data.stage2Play;
        result_system.Stage2_score = r_data.stage2Score;

        result_system.Stage3_play = r_data.stage3Play;
        result_system.Stage3_score = r_data.stage3Score;

        result_system.Stage4_play = r_data.stage4Play;
        result_system.Stage4_score = r_data.stage4Score;

        result_system.Stage5_play = r_data.stage5Play;
        result_system.Stage5_score = r_data.stage5Score;

        //図鑑データ
        Zukan z_data = SaveData.GetClass<Zukan>("z_Data", new Zukan());

        //マスクの有無
        if ((z_data.FindMonster & 0X00000001) == 0X00000001) {
            MonsterManager.Find_Monster_1 = false;
        }
        if ((z_data.FindMonster & 0X00000002) == 0X00000002) {
            MonsterManager.Find_Monster_2 = false;
        }
        if ((z_data.FindMonster & 0x00000004) == 0x00000004) {
            MonsterManager.Find_Monster_3 = false;
        }
        if ((z_data.FindMonster & 0x00000008) == 0x00000008) {
            MonsterManager.Find_Monster_4 = false;
        }
        if ((z_data.FindMonster & 0x00000010) == 0x00000010) {
            MonsterManager.Find_Monster_5 = false;
        }
        if ((z_data.FindMonster & 0x00000020) == 0x00000020) {
            MonsterManager.Find_Monster_6 = false;
        }
        if((z_data.FindMonster & 0x00000040) == 0x00000040) {
            MonsterManager.Find_Monster_7 = false;
        }
        if ((z_data.FindMonster & 0x00000080) == 0x00000080) {
            MonsterManager.Find_Monster_8 = false;
        }
        if ((z_data.FindMonster & 0x00000100) == 0x00000100) {
            MonsterManager.Find_Monster_9 = false;
        }
        if ((z_data.FindMonster & 0x00000200) == 0x00000200) {
            MonsterManager.Find_Monster_10 = false;
        }
        if ((z_data.FindMonster & 0x00000400) == 0x00000400) {
            MonsterManager.Find_Monster_11 = false;
        }
        if ((z_data.FindMonster & 0x00000800) == 0x00000800) {
            MonsterManager.Find_Monster_12 = false;
        }
        if ((z_data.FindMonster & 0x00001000) == 0x00001000) {
            MonsterManager.Find_Monster_13 = false;
        }
        if ((z_data.FindMonster & 0x00002000) == 0x00002000) {
            MonsterManager.Find_Monster_14 = false;
        }
        if ((z_data.FindMonster & 0x00004000) == 0x00004000) {
            MonsterManager.Find_Monster_15 = false;
        }
        if ((z_data.FindMonster & 0x00008000) == 0x00008000) {
            MonsterManager.Find_Monster_16 = false;
        }
        if ((z_data.FindMonster & 0x00010000) == 0x00010000) {
            MonsterManager.Find_Monster_17 = false;
        }
        if ((z_data.FindMonster & 0x00020000) == 0x00020000) {
            MonsterManager.Find_Monster_18 = false;
        }
        if ((z_data.FindMonster & 0x00040000) == 0x00040000) {
            MonsterManager.Find_Monster_19 = false;
        }
        if ((z_data.FindMonster & 0x00080000) == 0x00080000) {
            MonsterManager.Find_Monster_20 = false;
        }
        if ((z_data.FindMonster & 0x00100000) == 0x00100000) {
            MonsterManager.Find_Monster_21 = false;
        }
        if ((z_data.FindMonster & 0x00200000) == 0x00200000) {
            MonsterManager.Find_Monster_22 = false;
        }
        if ((z_data.FindMonster & 0x00400000) == 0x00400000) {
            MonsterManager.Find_Monster_23 = false;
        }
        if ((z_data.FindMonster & 0x00800000) == 0x00800000) {
            MonsterManager.Find_Monster_24 = false;
        }
        if ((z_data.FindMonster & 0x01000000) == 0x01000000) {
            MonsterManager.Find_Monster_25 = false;

        }
        if ((z_data.FindMonster & 0x02000000) == 0x02000000) {
            MonsterManager.Find_Monster_26 = false;
        }
        if ((z_data.FindMonster & 0x04000000) == 0x04000000) {
            MonsterManager.Find_Monster_27 = false;
        }
        if ((z_data.FindMonster & 0x08000000) == 0x08000000) {
            MonsterManager.Find_Monster_28 = false;
        }
        if ((z_data.FindMonster & 0x010000000) == 0x010000000) {
            MonsterManager.Find_Monster_29 = false;
        }
        if ((z_data.FindMonster & 0x020000000) == 0x020000000) {
            MonsterManager.Find_Monster_30 = false;
        }

        //学ぶのモンスター
        if (Quiz_system.m_get_monster1 >= 1)
        {
            MonsterManager.MonsterID_1 = true;
        }
        if (Quiz_system.m_get_monster1 >= 2)
        {
            MonsterManager.MonsterID_2 = true;
        }
        if (Quiz_system.m_get_monster1 >= 3)
        {
            MonsterManager.MonsterID_3 = true;
        }
        if (Quiz_system.m_get_monster1 >= 4)
        {
            MonsterManager.MonsterID_4 = true;
        }
        if (Quiz_system.m_get_monster1 >= 5)
        {
            MonsterManager.MonsterID_5 = true;
        }
        if(Quiz_system.m_get_monster1 == 6)
        {
            MonsterManager.MonsterID_6 = true;
        }
        //クーポンのモンスター
        if (Quiz_system.m_get_monster2 >= 1)
        {
            MonsterManager.MonsterID_7 = true;
        }
        if (Quiz_system.m_get_monster2 >= 2)
        {
            MonsterManager.MonsterID_8 = true;
        }
        if (Quiz_system.m_get_monster2 >= 3)
        {
            MonsterManager.MonsterID_9 = true;
        }
        if (Quiz_system.m_get_monster2 >= 4)
        {
            MonsterManager.MonsterID_10 = true;
        }
        if (Quiz_system.m_get_monster2 >= 5)
        {
            MonsterManager.MonsterID_11 = true;
        }
        if (Quiz_system.m_get_monster2 == 6)
        {
            MonsterManager.MonsterID_12 = true;
        }
        //レシピのモンスター
        if (Quiz_system.m_get_monster3 >= 1)
        {
            MonsterManager.MonsterID_13 = true;
        }
        if (Quiz_system.m_get_monster3 >= 2)
        {
            MonsterManager.MonsterID_14 = true;
        }
        if (Quiz_system.m_get_monster3 >= 3)
        {
            MonsterManager.MonsterID_15 = true;
        }
        if (Quiz_system.m_get_monster3 >= 4)
        {
            MonsterManager.MonsterID_16 = true;
        }
        if (Quiz_system.m_get_monster3 >= 5)
        {
            MonsterManager.MonsterID_17 = true;
        }
        if (Quiz_system.m_get_monster3 == 6)
        {
            MonsterManager.MonsterID_18 = true;
        }
        //外食のモンスター
        if (Quiz_system.m_get_monster4 >= 1)
        {
            MonsterManager.MonsterID_19 = true;
        }
        if (Quiz_system.m_get_monster4 >= 2)
        {
            MonsterManager.MonsterID_20 = true;
        }
        if (Quiz_system.m_get_monster4 >= 3)
        {
            MonsterManager.MonsterID_21 = true;
        }
        if (Quiz_system.m_get_monster4 >= 4)
        {
            MonsterManager.MonsterID_22 = true;
        }
        if (Quiz_system.m_get_monster4 >= 5)
        {
            MonsterManager.MonsterID_23 = true;
        }
        if(Quiz_system.m_get_monster4 == 6)
        {
            MonsterManager.MonsterID_24 = true;
        }
        //情報のモンスター
        if (Quiz_system.m_get_monster5 >= 1)
        {
            MonsterManager.MonsterID_25 = true;
        }
        if (Quiz_system.m_get_monster5 >= 2)
        {
            MonsterManager.MonsterID_26 = true;
        }
        if (Quiz_system.m_get_monster5 >= 3)
        {
            MonsterManager.MonsterID_27 = true;
        }
        if (Quiz_system.m_get_monster5 >= 4)
        {
            MonsterManager.MonsterID_28 = true;
        }
        if (Quiz_system.m_get_monster5 >= 5)
        {
            MonsterManager.MonsterID_29 = true;
        }
        if(Quiz_system.m_get_monster5 == 6)
        {
            MonsterManager.MonsterID_30 = true;
        }

        //設定画面データ
        o_data = SaveData.GetClass<Option>("o_Data", new Option());

        //ミキサーからBGM、SE調節
        mixer.SetFloat("BGMVolume", Mathf.Lerp(
                    -80.0f, // 最小
                     0.0f, // 最大
                     o_data.BGMVolume)
        );

        mixer.SetFloat("SEVolume", Mathf.Lerp(
                     -80.0f, // 最小
                      0.0f, // 最大
                      o_data.SEVolume)
        );

        //チュートリアルフラグ
        Tutorial t_data = SaveData.GetClass<Tutorial>("t_Data", new Tutorial());

        // The tutorial flag is copied as a raw int, and any interpretation of it happens in
        // tutorial_flag_manager.
        tutorial_flag_manager.tutorial_play = t_data.tutorialPlay;

        //アクティベートキー管理
        ActivateIDCoder aic = SaveData.GetClass<ActivateIDCoder>("aic_Data", new ActivateIDCoder());

        ActivateManager.Active_ID = aic.acid;
    }
}
