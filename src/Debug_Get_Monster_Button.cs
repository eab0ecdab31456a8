using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Debug-only button that adds one monster to a random category and saves the counts. It
/// deactivates itself outside debug builds.
/// </summary>
public class Debug_Get_Monster_Button : MonoBehaviour {

    public Text Num;
    private int[] monsterGetNum;

    public static int random;
    // Use this for initialization
    void Start () {
        random = 0;
        Quiz save_Data = SaveData.GetClass<Quiz>("q_Data", new Quiz());

        monsterGetNum = new int[5];
        monsterGetNum[0] = save_Data.getMonster1;
        monsterGetNum[1] = save_Data.getMonster2;
        monsterGetNum[2] = save_Data.getMonster3;
        monsterGetNum[3] = save_Data.getMonster4;
        monsterGetNum[4] = save_Data.getMonster5;

        if (!Debug.isDebugBuild)
        {
            this.gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update () {
    }

    public void Debug_Push()
    {
        // The integer max is exclusive, so m is in 0..4.
        int m = Random.Range(0, 5);

        // Each count stops at 6; at the cap nothing is saved, but random is still computed.
        if (monsterGetNum[m] < 6)
        {
            monsterGetNum[m]++;
            Quiz save_Data = SaveData.GetClass<Quiz>("q_Data", new Quiz());
            
            // All five counts come from the array cached in Start, so any save-data changes made
            // since then are overwritten.
            save_Data.getMonster1= monsterGetNum[0];
            save_Data.getMonster2 = monsterGetNum[1];
            save_Data.getMonster3 = monsterGetNum[2];
            save_Data.getMonster4 = monsterGetNum[3];
            save_Data.getMonster5 = monsterGetNum[4];
            Quiz_system.m_get_monster1 = save_Data.getMonster1;
            Quiz_system.m_get_monster2 = save_Data.getMonster2;
            Quiz_system.m_get_monster3 = save_Data.getMonster3;
            Quiz_system.m_get_monster4 = save_Data.getMonster4;
            Quiz_system.m_get_monster5 = save_Data.getMonster5;
            MonsterManager.KIDS_Monster_Count = Quiz_system.m_get_monster1;
            MonsterManager.COUPON_Monster_Count = Quiz_system.m_get_monster2;
            MonsterManager.RECIPE_Monster_Count = Quiz_system.m_get_monster3;
            MonsterManager.EATINGOUT_Monster_Count = Quiz_system.m_get_monster4;
            MonsterManager.INFORMATION_Monster_Count = Quiz_system.m_get_monster5;
            SaveData.SetClass ("q_Data", save_Data);
            SaveData.Save ();
        }

        // For example, category 2 with count 4 gives 2*6+4 = 16.
        random = (m * 6) + monsterGetNum[m];
        
        //Debug用
        Text buttonName = GetComponentInChildren<Text>();
        buttonName.text = random.ToString();

        
        Debug.Log("Get_M_Number :" + random);  
    }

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

}
