/*
 * Fills a monster popup card from two static indexes set elsewhere: monster_numbering for the
 * displayed number and monster_popupping for the monster shown. Each frame, an obtained monster
 * gets a rarity, its newly-found mark in MonsterManager is cleared, and its bit is set in the
 * collection record. Rarity 0 shows a dark silhouette with question marks; otherwise the name and
 * text come from a space-separated resource file read in Start. The record is written to SaveData
 * only when its bits differ from the last saved copy.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement; // シーン遷移に必須
using System;
using System.IO;


public class popup_monster_view : MonoBehaviour
{
	/// <summary>
	/// Same layout as MonsterManager.Zukan: bit n-1 of FindMonster marks monster n as recorded in
	/// the collection.
	/// </summary>
	[SerializeField]
	public class Zukan {
		[SerializeField]
		public uint FindMonster;
		public Zukan(){
			FindMonster = 0;
		}
	};
    //表示されるユニットたち
    public Image monsterImage;
    /// <summary>
    /// Indexed directly by monster_popupping. Entry 0 is the slot-0 image and entry n is monster n,
    /// so covering 0..30 takes 31 sprites.
    /// </summary>
    public Sprite[] monster;
    public Text number;
    public Text m_name;
    public Text info;
    //外部参照用
    public static int monster_numbering;
    /// <summary>
    /// 0 means no monster selected. Values 1..30 pick a monster. Start puts it back to 0 each time
    /// this component starts.
    /// </summary>
    public static int monster_popupping;
    //本体のデータ
    Zukan z_data;

    //比較用
    Zukan old_z_data;

    //モンスターネームの参照
    TextAsset monsterNameCsvFile;
    // CSVの中身を入れるリスト;
    List<string[]> monsterNameDatas = new List<string[]>();


    /// <summary>
    /// Resets the selection and loads the collection record twice. It then reads the name file line
    /// by line, so Update can look up names by row.
    /// </summary>
    void Start()
    {
        monster_popupping = 0;
		// The two loads give separate objects. z_data collects new bits, while old_z_data keeps
		// the last saved bits so Update can tell when a save is needed.
		z_data = SaveData.GetClass("z_Data",new Zukan());
		old_z_data = SaveData.GetClass("z_Data",new Zukan());
        monsterNameCsvFile = Resources.Load("DataBase/Data_monster/monster_name") as TextAsset;   // Resources下のCSV読み込み
        StringReader reader = new StringReader(monsterNameCsvFile.text);       // TextAssetをStringReaderに変換
        while (reader.Peek() > -1)                                       // StringReaderの最後の行まで読み込み
        {
            string line = reader.ReadLine();                             // StringReaderを1行ずつ読み込む
            // Each line is split on a single space. Row k (from 0) belongs to monster k+1: field 0
            // is the name and field 1 the description. A text containing a space would spread over
            // extra fields.
            monsterNameDatas.Add(line.Split(' '));                       // monsterNameDatas リストに読み込んだCSVを追加していく
        }
    }

	void Update () {
        //Noの表示
        string nochara = "No." + monster_numbering.ToString("D3");
        // D3 pads to three digits, so monster_numbering 7 shows as "No.007" and 123 as "No.123".
        number.GetComponentInChildren<Text>().text = nochara;
        
        // 表示のタイプと、レアリティ判定
        switch(monster_popupping) {
            // Slot 0 shows image 0 and question marks and forces rarity 0. The display step below
            // then sets the same result again.
            case 0:
                monsterImage.sprite = monster[0];
                m_name.GetComponentInChildren<Text>().text = "??????????";
                info.GetComponentInChildren<Text>().text = "??????????";
                Rarity.rarity = 0;
                break;
            // Cases 1 to 30 share one rule. An obtained monster gets its rarity, loses its
            // newly-found mark and has bit n-1 set in z_data; an unobtained one gets rarity 0.
            // Rarity repeats in groups of six as 1, 2, 3, 4, 5, 5, so monster 6 and monster 12 are
            // 5 and monster 13 is 1.
            case 1:
                if (MonsterManager.MonsterID_1_Get == 1) { Rarity.rarity = 1;MonsterManager.Find_Monster_1 = false;z_data.FindMonster |= (1 << 0); }
                else { Rarity.rarity = 0; }
                break;
            case 2:
                if (MonsterManager.MonsterID_2_Get == 2) { Rarity.rarity = 2;MonsterManager.Find_Monster_2 = false;z_data.FindMonster |= (1 << 1); }
                else { Rarity.rarity = 0; }
                break;
            case 3:
                if (MonsterManager.MonsterID_3_Get == 3) { Rarity.rarity = 3;MonsterManager.Find_Monster_3 = false;z_data.FindMonster |= (1 << 2); }
                else { Rarity.rarity = 0; }
                break;
            case 4:
                if (MonsterManager.MonsterID_4_Get == 4) { Rarity.rarity = 4;MonsterManager.Find_Monster_4 = false;z_data.FindMonster |= (1 << 3); }
                else { Rarity.rarity = 0; }
                break;
            case 5:
                if (MonsterManager.MonsterID_5_Get == 5) { Rarity.rarity = 5;MonsterManager.Find_Monster_5 = false;z_data.FindMonster |= (1 << 4); }
                else { Rarity.rarity = 0; }
                break;
            case 6:
                if (MonsterManager.MonsterID_6_Get == 6) { Rarity.rarity = 5;MonsterManager.Find_Monster_6 = false;z_data.FindMonster |= (1 << 5); }
                else { Rarity.rarity = 0; }
                break;
            case 7:
                if (MonsterManager.MonsterID_7_Get == 7) { Rarity.rarity = 1;MonsterManager.Find_Monster_7 = false;z_data.FindMonster |= (1 << 6); }
                else { Rarity.rarity = 0; }
                break;
            case 8:
                if (MonsterManager.MonsterID_8_Get == 8) { Rarity.rarity = 2;MonsterManager.Find_Monster_8 = false;z_data.FindMonster |= (1 << 7); }
                else { Rarity.rarity = 0; }
                break;
            case 9:
                if (MonsterManager.MonsterID_9_Get == 9) { Rarity.rarity = 3;MonsterManager.Find_Monster_9 = false;z_data.FindMonster |= (1 << 8); }
                else { Rarity.rarity = 0; }
                break;
            case 10:
                if (MonsterManager.MonsterID_10_Get == 10) { Rarity.rarity = 4;MonsterManager.Find_Monster_10 = false;z_data.FindMonster |= (1 << 9); }
                else { Rarity.rarity = 0; }
                break;
            case 11:
                if (MonsterManager.MonsterID_11_Get == 11) { Rarity.rarity = 5;MonsterManager.Find_Monster_11 = false;z_data.FindMonster |= (1 << 10); }
                else { Rarity.rarity = 0; }
                break;
            case 12:
                if (MonsterManager.MonsterID_12_Get == 12) { Rarity.rarity = 5;MonsterManager.Find_Monster_12 = false;z_data.FindMonster |= (1 << 11); }
                else { Rarity.rarity = 0; }
                break;
            case 13:
                if (MonsterManager.MonsterID_13_Get == 13) { Rarity.rarity = 1;MonsterManager.Find_Monster_13 = false;z_data.FindMonster |= (1 << 12); }
                else { Rarity.rarity = 0; }
                break;
            case 14:
                if (MonsterManager.MonsterID_14_Get == 14) { Rarity.rarity = 2;MonsterManager.Find_Monster_14 = false;z_data.FindMonster |= (1 << 13); }
                else { Rarity.rarity = 0; }
                break;
            case 15:
                if (MonsterManager.MonsterID_15_Get == 15) { Rarity.rarity = 3;MonsterManager.Find_Monster_15 = false;z_data.FindMonster |= (1 << 14); }
                else { Rarity.rarity = 0; }
                break;
            case 16:
                if (MonsterManager.MonsterID_16_Get == 16) { Rarity.rarity = 4;MonsterManager.Find_Monster_16 = false;z_data.FindMonster |= (1 << 15); }
                else { Rarity.rarity = 0; }
                break;
            case 17:
                if (MonsterManager.MonsterID_17_Get == 17) { Rarity.rarity = 5;MonsterManager.Find_Monster_17 = false;z_data.FindMonster |= (1 << 16); }
                else { Rarity.rarity = 0; }
                break;
            case 18:
                if (MonsterManager.MonsterID_18_Get == 18) { Rarity.rarity = 5;MonsterManager.Find_Monster_18 = false;z_data.FindMonster |= (1 << 17); }
                else { Rarity.rarity = 0; }
                break;
            case 19:
                if (MonsterManager.MonsterID_19_Get == 19) { Rarity.rarity = 1;MonsterManager.Find_Monster_19 = false;z_data.FindMonster |= (1 << 18); }
                else { Rarity.rarity = 0; }
                break;
            case 20:
                if (MonsterManager.MonsterID_20_Get == 20) { Rarity.rarity = 2;MonsterManager.Find_Monster_20 = false;z_data.FindMonster |= (1 << 19); }
                else { Rarity.rarity = 0; }
                break;
            case 21:
                if (MonsterManager.MonsterID_21_Get == 21) { Rarity.rarity = 3;MonsterManager.Find_Monster_21 = false;z_data.FindMonster |= (1 << 20); }
                else { Rarity.rarity = 0; }
                break;
            case 22:
                if (MonsterManager.MonsterID_22_Get == 22) { Rarity.rarity = 4;MonsterManager.Find_Monster_22 = false;z_data.FindMonster |= (1 << 21); }
                else { Rarity.rarity = 0; }
                break;
            case 23:
                if (MonsterManager.MonsterID_23_Get == 23) { Rarity.rarity = 5;MonsterManager.Find_Monster_23 = false;z_data.FindMonster |= (1 << 22); }
                else { Rarity.rarity = 0; }
                break;
            case 24:
                if (MonsterManager.MonsterID_24_Get == 24) { Rarity.rarity = 5;MonsterManager.Find_Monster_24 = false;z_data.FindMonster |= (1 << 23); }
                else { Rarity.rarity = 0; }
                break;
            case 25:
                if (MonsterManager.MonsterID_25_Get == 25) { Rarity.rarity = 1;MonsterManager.Find_Monster_25 = false;z_data.FindMonster |= (1 << 24); }
                else { Rarity.rarity = 0; }
                break;
            case 26:
                if (MonsterManager.MonsterID_26_Get == 26) { Rarity.rarity = 2;MonsterManager.Find_Monster_26 = false;z_data.FindMonster |= (1 << 25); }
                else { Rarity.rarity = 0; }
                break;
            case 27:
                if (MonsterManager.MonsterID_27_Get == 27) { Rarity.rarity = 3;MonsterManager.Find_Monster_27 = false;z_data.FindMonster |= (1 << 26); }
                else { Rarity.rarity = 0; }
                break;
            case 28:
                if (MonsterManager.MonsterID_28_Get == 28) { Rarity.rarity = 4;MonsterManager.Find_Monster_28 = false;z_data.FindMonster |= (1 << 27); }
                else { Rarity.rarity = 0; }
                break;
            case 29:
                if (MonsterManager.MonsterID_29_Get == 29) { Rarity.rarity = 5;MonsterManager.Find_Monster_29 = false;z_data.FindMonster |= (1 << 28); }
                else { Rarity.rarity = 0; }
                break;
            case 30:
                if (MonsterManager.MonsterID_30_Get == 30) { Rarity.rarity = 5;MonsterManager.Find_Monster_30 = false;z_data.FindMonster |= (1 << 29); }
                else { Rarity.rarity = 0; }
                break;
            // A value outside 0..30 leaves Rarity.rarity as the previous frame set it.
            default:
                break;
        }
        
        //表示内容
        monsterImage.sprite = monster[monster_popupping];
        // The sprite was already set to monster[monster_popupping] just above. Rarity 0 darkens it
        // to a translucent black silhouette and hides the name and description behind question
        // marks.
        if (Rarity.rarity == 0) {
            monsterImage.color = new Color(0,0,0,0.4f);
            m_name.GetComponentInChildren<Text>().text = "??????????";
            info.GetComponentInChildren<Text>().text = "??????????";
        }
        else {
                monsterImage.color = new Color(255,255,255,1);
                // The index minus one maps to the file row: monster 1 reads row 0 and monster 30
                // reads row 29.
                m_name.GetComponentInChildren<Text>().text = monsterNameDatas [monster_popupping - 1] [0];
                info.GetComponentInChildren<Text>().text = monsterNameDatas [monster_popupping - 1] [1];
        }

		//図鑑の存在確認と、データ送信
		if (old_z_data.FindMonster != z_data.FindMonster) {
			// Saves only when a new bit has appeared. For example, showing obtained monster 3 for
			// the first time sets bit 2 (value 4) in z_data, so it differs from old_z_data and is
			// saved once. The copy that follows makes later frames equal, so no further save
			// happens.
			SaveData.SetClass("z_Data",z_data);
			SaveData.Save();
			old_z_data.FindMonster = z_data.FindMonster;
		}
	}
}
