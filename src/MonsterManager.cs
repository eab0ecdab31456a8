/*
 * Tracks which of thirty monsters have been obtained, in static fields any class can read or set.
 * Update runs a fixed order each frame. It turns pending requests into obtained monsters, keeps
 * five category counts within 0 to 6, and raises a request for the monster picked by
 * Debug_Get_Monster_Button.random. It then clears the newly-found mark of monsters already
 * recorded in the collection data loaded in Start. A request raised in one frame is promoted only
 * on the next, because the promotion step runs before the switch.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement; // シーン遷移に必須

/// <summary>
/// All tracking state is static, so every instance of this component and every other class share
/// one copy. Nothing here resets it apart from MonsterIDMax in Start.
/// </summary>
public class MonsterManager : MonoBehaviour {
    /// <summary>
    /// Collection record read from SaveData under "z_Data". It uses the same layout that
    /// popup_monster_view writes: bit n-1 of FindMonster set means monster n has been recorded, so
    /// bit 0 is monster 1 and bit 29 is monster 30.
    /// </summary>
    [SerializeField]
    public class Zukan {
        [SerializeField]
        public uint FindMonster;
        /// <summary>
        /// A fresh record has every bit clear, meaning no monster recorded yet.
        /// </summary>
        public Zukan(){
            FindMonster = 0;
        }
    };

	// Use this for initialization　初期化
    public static int MonsterIDMax = 0;//カウントのために
    /// <summary>
    /// Each of the five category counts is forced into 0..6 at the start of every Update. For
    /// example, 7 becomes 6 and -2 becomes 0, but only on the next frame after another class writes
    /// it. This class never increments them.
    /// </summary>
    public static int KIDS_Monster_Count;
    public static int COUPON_Monster_Count;
    public static int RECIPE_Monster_Count;
    public static int EATINGOUT_Monster_Count;
    public static int INFORMATION_Monster_Count;
    /// <summary>
    /// Pending request flags, one per monster. The switch in Update sets MonsterID_n for an
    /// unobtained monster. The next Update consumes it: it sets MonsterID_n_Get and clears the flag
    /// again.
    /// </summary>
    public static bool MonsterID_1;
    public static bool MonsterID_2;
    public static bool MonsterID_3;
    public static bool MonsterID_4;
    public static bool MonsterID_5;
    public static bool MonsterID_6;
    public static bool MonsterID_7;
    public static bool MonsterID_8;
    public static bool MonsterID_9;
    public static bool MonsterID_10;
    public static bool MonsterID_11;
    public static bool MonsterID_12;
    public static bool MonsterID_13;
    public static bool MonsterID_14;
    public static bool MonsterID_15;
    public static bool MonsterID_16;
    public static bool MonsterID_17;
    public static bool MonsterID_18;
    public static bool MonsterID_19;
    public static bool MonsterID_20;
    public static bool MonsterID_21;
    public static bool MonsterID_22;
    public static bool MonsterID_23;
    public static bool MonsterID_24;
    public static bool MonsterID_25;
    public static bool MonsterID_26;
    public static bool MonsterID_27;
    public static bool MonsterID_28;
    public static bool MonsterID_29;
    public static bool MonsterID_30;
    /// <summary>
    /// MonsterID_n_Get holds n once monster n is obtained and 0 before that. So MonsterID_5_Get ==
    /// 5 is the test for "monster 5 obtained", which popup_monster_view also uses. Once set,
    /// nothing in this class clears it.
    /// </summary>
    public static int MonsterID_1_Get;
    public static int MonsterID_2_Get;
    public static int MonsterID_3_Get;
    public static int MonsterID_4_Get;
    public static int MonsterID_5_Get;
    public static int MonsterID_6_Get;
    public static int MonsterID_7_Get;
    public static int MonsterID_8_Get;
    public static int MonsterID_9_Get;
    public static int MonsterID_10_Get;
    public static int MonsterID_11_Get;
    public static int MonsterID_12_Get;
    public static int MonsterID_13_Get;
    public static int MonsterID_14_Get;
    public static int MonsterID_15_Get;
    public static int MonsterID_16_Get;
    public static int MonsterID_17_Get;
    public static int MonsterID_18_Get;
    public static int MonsterID_19_Get;
    public static int MonsterID_20_Get;
    public static int MonsterID_21_Get;
    public static int MonsterID_22_Get;
    public static int MonsterID_23_Get;
    public static int MonsterID_24_Get;
    public static int MonsterID_25_Get;
    public static int MonsterID_26_Get;
    public static int MonsterID_27_Get;
    public static int MonsterID_28_Get;
    public static int MonsterID_29_Get;
    public static int MonsterID_30_Get;

    /// <summary>
    /// Find_Monster_n goes true when monster n is obtained. It is forced back to false each frame
    /// if bit n-1 is already set in getZukanData. popup_monster_view also clears it when it shows
    /// that monster.
    /// </summary>
    public static bool Find_Monster_1;
    public static bool Find_Monster_2;
    public static bool Find_Monster_3;
    public static bool Find_Monster_4;
    public static bool Find_Monster_5;
    public static bool Find_Monster_6;
    public static bool Find_Monster_7;
    public static bool Find_Monster_8;
    public static bool Find_Monster_9;
    public static bool Find_Monster_10;
    public static bool Find_Monster_11;
    public static bool Find_Monster_12;
    public static bool Find_Monster_13;
    public static bool Find_Monster_14;
    public static bool Find_Monster_15;
    public static bool Find_Monster_16;
    public static bool Find_Monster_17;
    public static bool Find_Monster_18;
    public static bool Find_Monster_19;
    public static bool Find_Monster_20;
    public static bool Find_Monster_21;
    public static bool Find_Monster_22;
    public static bool Find_Monster_23;
    public static bool Find_Monster_24;
    public static bool Find_Monster_25;
    public static bool Find_Monster_26;
    public static bool Find_Monster_27;
    public static bool Find_Monster_28;
    public static bool Find_Monster_29;
    public static bool Find_Monster_30;
    
    /// <summary>
    /// Read once in Start. This class never writes it back or reloads it, so the bit checks at the
    /// end of Update see the record as it was when Start ran.
    /// </summary>
    Zukan getZukanData;
    
    void Start () {
        // Stays 0 until this Start runs. Other code reading it earlier sees 0 rather than 30.
        MonsterIDMax = 30;
        // Passes a new all-clear Zukan together with the key. Whatever GetClass returns becomes
        // the record that the Find_Monster checks in Update compare against.
        getZukanData = SaveData.GetClass("z_Data",new Zukan());

	}
	
	// Update is called once per frame　毎フレーム処理
	void Update () {
        // Promotion step, repeated for monsters 1 to 30. A pending request for an unobtained
        // monster sets its Get value to its number, drops the request and marks it newly found.
        // For example, MonsterID_3 true with MonsterID_3_Get 0 gives MonsterID_3_Get 3,
        // MonsterID_3 false and Find_Monster_3 true. An already obtained monster leaves its
        // request flag untouched here.
        if (MonsterID_1_Get != 1 && MonsterID_1) { MonsterID_1_Get = 1;MonsterID_1 = false;Find_Monster_1 = true; }
        if (MonsterID_2_Get != 2 && MonsterID_2) { MonsterID_2_Get = 2;MonsterID_2 = false;Find_Monster_2 = true; }
        if (MonsterID_3_Get != 3 && MonsterID_3) { MonsterID_3_Get = 3;MonsterID_3 = false;Find_Monster_3 = true; }
        if (MonsterID_4_Get != 4 && MonsterID_4) { MonsterID_4_Get = 4;MonsterID_4 = false;Find_Monster_4 = true; }
        if (MonsterID_5_Get != 5 && MonsterID_5) { MonsterID_5_Get = 5;MonsterID_5 = false;Find_Monster_5 = true; }
        if (MonsterID_6_Get != 6 && MonsterID_6) { MonsterID_6_Get = 6;MonsterID_6 = false;Find_Monster_6 = true; }
        if (MonsterID_7_Get != 7 && MonsterID_7) { MonsterID_7_Get = 7;MonsterID_7 = false;Find_Monster_7 = true; }
        if (MonsterID_8_Get != 8 && MonsterID_8) { MonsterID_8_Get = 8;MonsterID_8 = false;Find_Monster_8 = true; }
        if (MonsterID_9_Get != 9 && MonsterID_9) { MonsterID_9_Get = 9;MonsterID_9 = false;Find_Monster_9 = true; }
        if (MonsterID_10_Get != 10 && MonsterID_10) { MonsterID_10_Get = 10;MonsterID_10 = false;Find_Monster_10 = true; }
        if (MonsterID_11_Get != 11 && MonsterID_11) { MonsterID_11_Get = 11;MonsterID_11 = false;Find_Monster_11 = true; }
        if (MonsterID_12_Get != 12 && MonsterID_12) { MonsterID_12_Get = 12;MonsterID_12 = false;Find_Monster_12 = true; }
        if (MonsterID_13_Get != 13 && MonsterID_13) { MonsterID_13_Get = 13;MonsterID_13 = false;Find_Monster_13 = true; }
        if (MonsterID_14_Get != 14 && MonsterID_14) { MonsterID_14_Get = 14;MonsterID_14 = false;Find_Monster_14 = true; }
        if (MonsterID_15_Get != 15 && MonsterID_15) { MonsterID_15_Get = 15;MonsterID_15 = false;Find_Monster_15 = true; }
        if (MonsterID_16_Get != 16 && MonsterID_16) { MonsterID_16_Get = 16;MonsterID_16 = false;Find_Monster_16 = true; }
        if (MonsterID_17_Get != 17 && MonsterID_17) { MonsterID_17_Get = 17;MonsterID_17 = false;Find_Monster_17 = true; }
        if (MonsterID_18_Get != 18 && MonsterID_18) { MonsterID_18_Get = 18;MonsterID_18 = false;Find_Monster_18 = true; }
        if (MonsterID_19_Get != 19 && MonsterID_19) { MonsterID_19_Get = 19;MonsterID_19 = false;Find_Monster_19 = true; }
        if (MonsterID_20_Get != 20 && MonsterID_20) { MonsterID_20_Get = 20;MonsterID_20 = false;Find_Monster_20 = true; }
        if (MonsterID_21_Get != 21 && MonsterID_21) { MonsterID_21_Get = 21;MonsterID_21 = false;Find_Monster_21 = true; }
        if (MonsterID_22_Get != 22 && MonsterID_22) { MonsterID_22_Get = 22;MonsterID_22 = false;Find_Monster_22 = true; }
        if (MonsterID_23_Get != 23 && MonsterID_23) { MonsterID_23_Get = 23;MonsterID_23 = false;Find_Monster_23 = true; }
        if (MonsterID_24_Get != 24 && MonsterID_24) { MonsterID_24_Get = 24;MonsterID_24 = false;Find_Monster_24 = true; }
        if (MonsterID_25_Get != 25 && MonsterID_25) { MonsterID_25_Get = 25;MonsterID_25 = false;Find_Monster_25 = true; }
        if (MonsterID_26_Get != 26 && MonsterID_26) { MonsterID_26_Get = 26;MonsterID_26 = false;Find_Monster_26 = true; }
        if (MonsterID_27_Get != 27 && MonsterID_27) { MonsterID_27_Get = 27;MonsterID_27 = false;Find_Monster_27 = true; }
        if (MonsterID_28_Get != 28 && MonsterID_28) { MonsterID_28_Get = 28;MonsterID_28 = false;Find_Monster_28 = true; }
        if (MonsterID_29_Get != 29 && MonsterID_29) { MonsterID_29_Get = 29;MonsterID_29 = false;Find_Monster_29 = true; }
        if (MonsterID_30_Get != 30 && MonsterID_30) { MonsterID_30_Get = 30;MonsterID_30 = false;Find_Monster_30 = true; }
        // カウントの上限下限
        if (KIDS_Monster_Count <= 0) { KIDS_Monster_Count = 0; }
        // Clamping runs after promotion and before the request switch. It does not depend on any
        // monster flag, so the counts stay in range whatever the other steps do.
        if (KIDS_Monster_Count >= 6) { KIDS_Monster_Count = 6; }
        if (COUPON_Monster_Count <= 0) { COUPON_Monster_Count = 0; }
        if (COUPON_Monster_Count >= 6) { COUPON_Monster_Count = 6; }
        if (RECIPE_Monster_Count <= 0) { RECIPE_Monster_Count = 0; }
        if (RECIPE_Monster_Count >= 6) { RECIPE_Monster_Count = 6; }
        if (EATINGOUT_Monster_Count <= 0) { EATINGOUT_Monster_Count = 0; }
        if (EATINGOUT_Monster_Count >= 6) { EATINGOUT_Monster_Count = 6; }
        if (INFORMATION_Monster_Count <= 0) { INFORMATION_Monster_Count = 0; }
        if (INFORMATION_Monster_Count >= 6) { INFORMATION_Monster_Count = 6; }
        //敵キャラクターを呼ぶ
        switch (Debug_Get_Monster_Button.random) {
            // A random value of 0 or outside 1..30 requests nothing. For a value n in 1..30,
            // MonsterID_n is raised only while MonsterID_n_Get is not n. A value that stays at n
            // after the monster is obtained therefore raises no further request.
            case 0:
                break;
            // For example, random 1 on a frame where monster 1 is unobtained sets MonsterID_1. The
            // promotion step on the following frame sets MonsterID_1_Get to 1 and Find_Monster_1
            // to true.
            case 1:
                if (MonsterID_1_Get != 1) { MonsterID_1 = true; }
                break;
            case 2:
                if (MonsterID_2_Get != 2) { MonsterID_2 = true; }
                break;
            case 3:
                if (MonsterID_3_Get != 3) { MonsterID_3 = true; }
                break;
            case 4:
                if (MonsterID_4_Get != 4) { MonsterID_4 = true; }
                break;
            case 5:
                if (MonsterID_5_Get != 5) { MonsterID_5 = true; }
                break;
            case 6:
                if (MonsterID_6_Get != 6) { MonsterID_6 = true; }
                break;
            case 7:
                if (MonsterID_7_Get != 7) { MonsterID_7 = true; }
                break;
            case 8:
                if (MonsterID_8_Get != 8) { MonsterID_8 = true; }
                break;
            case 9:
                if (MonsterID_9_Get != 9) { MonsterID_9 = true; }
                break;
            case 10:
                if (MonsterID_10_Get != 10) { MonsterID_10 = true; }
                break;
            case 11:
                if (MonsterID_11_Get != 11) { MonsterID_11 = true; }
                break;
            case 12:
                if (MonsterID_12_Get != 12) { MonsterID_12 = true; }
                break;
            case 13:
                if (MonsterID_13_Get != 13) { MonsterID_13 = true; }
                break;
            case 14:
                if (MonsterID_14_Get != 14) { MonsterID_14 = true; }
                break;
            case 15:
                if (MonsterID_15_Get != 15) { MonsterID_15 = true; }
                break;
            case 16:
                if (MonsterID_16_Get != 16) { MonsterID_16 = true; }
                break;
            case 17:
                if (MonsterID_17_Get != 17) { MonsterID_17 = true; }
                break;
            case 18:
                if (MonsterID_18_Get != 18) { MonsterID_18 = true; }
                break;
            case 19:
                if (MonsterID_19_Get != 19) { MonsterID_19 = true; }
                break;
            case 20:
                if (MonsterID_20_Get != 20) { MonsterID_20 = true; }
                break;
            case 21:
                if (MonsterID_21_Get != 21) { MonsterID_21 = true; }
                break;
            case 22:
                if (MonsterID_22_Get != 22) { MonsterID_22 = true; }
                break;
            case 23:
                if (MonsterID_23_Get != 23) { MonsterID_23 = true; }
                break;
            case 24:
                if (MonsterID_24_Get != 24) { MonsterID_24 = true; }
                break;
            case 25:
                if (MonsterID_25_Get != 25) { MonsterID_25 = true; }
                break;
            case 26:
                if (MonsterID_26_Get != 26) { MonsterID_26 = true; }
                break;
            case 27:
                if (MonsterID_27_Get != 27) { MonsterID_27 = true; }
                break;
            case 28:
                if (MonsterID_28_Get != 28) { MonsterID_28 = true; }
                break;
            case 29:
                if (MonsterID_29_Get != 29) { MonsterID_29 = true; }
                break;
            case 30:
                if (MonsterID_30_Get != 30) { MonsterID_30 = true; }
                break;
            default:
                break;
        }

        //モンスター取得確認
        if ((getZukanData.FindMonster & (1 <<  0)) == (1 <<  0)) { Find_Monster_1 = false; }
        // This check and the others like it test bit n-1 of the loaded record, starting with bit 0
        // for monster 1. Any monster already recorded has its newly-found mark cleared after
        // promotion in the same frame, so a recorded monster does not stay marked as new. For
        // example, FindMonster 6 (bits 1 and 2) clears Find_Monster_2 and Find_Monster_3.
        if ((getZukanData.FindMonster & (1 <<  1)) == (1 <<  1)) { Find_Monster_2 = false; }
        if ((getZukanData.FindMonster & (1 <<  2)) == (1 <<  2)) { Find_Monster_3 = false; }
        if ((getZukanData.FindMonster & (1 <<  3)) == (1 <<  3)) { Find_Monster_4 = false; }
        if ((getZukanData.FindMonster & (1 <<  4)) == (1 <<  4)) { Find_Monster_5 = false; }
        if ((getZukanData.FindMonster & (1 <<  5)) == (1 <<  5)) { Find_Monster_6 = false; }
        if ((getZukanData.FindMonster & (1 <<  6)) == (1 <<  6)) { Find_Monster_7 = false; }
        if ((getZukanData.FindMonster & (1 <<  7)) == (1 <<  7)) { Find_Monster_8 = false; }
        if ((getZukanData.FindMonster & (1 <<  8)) == (1 <<  8)) { Find_Monster_9 = false; }
        if ((getZukanData.FindMonster & (1 <<  9)) == (1 <<  9)) { Find_Monster_10 = false; }
        if ((getZukanData.FindMonster & (1 << 10)) == (1 << 10)) { Find_Monster_11 = false; }
        if ((getZukanData.FindMonster & (1 << 11)) == (1 << 11)) { Find_Monster_12 = false; }
        if ((getZukanData.FindMonster & (1 << 12)) == (1 << 12)) { Find_Monster_13 = false; }
        if ((getZukanData.FindMonster & (1 << 13)) == (1 << 13)) { Find_Monster_14 = false; }
        if ((getZukanData.FindMonster & (1 << 14)) == (1 << 14)) { Find_Monster_15 = false; }
        if ((getZukanData.FindMonster & (1 << 15)) == (1 << 15)) { Find_Monster_16 = false; }
        if ((getZukanData.FindMonster & (1 << 16)) == (1 << 16)) { Find_Monster_17 = false; }
        if ((getZukanData.FindMonster & (1 << 17)) == (1 << 17)) { Find_Monster_18 = false; }
        if ((getZukanData.FindMonster & (1 << 18)) == (1 << 18)) { Find_Monster_19 = false; }
        if ((getZukanData.FindMonster & (1 << 19)) == (1 << 19)) { Find_Monster_20 = false; }
        if ((getZukanData.FindMonster & (1 << 20)) == (1 << 20)) { Find_Monster_21 = false; }
        if ((getZukanData.FindMonster & (1 << 21)) == (1 << 21)) { Find_Monster_22 = false; }
        if ((getZukanData.FindMonster & (1 << 22)) == (1 << 22)) { Find_Monster_23 = false; }
        if ((getZukanData.FindMonster & (1 << 23)) == (1 << 23)) { Find_Monster_24 = false; }
        if ((getZukanData.FindMonster & (1 << 24)) == (1 << 24)) { Find_Monster_25 = false; }
        if ((getZukanData.FindMonster & (1 << 25)) == (1 << 25)) { Find_Monster_26 = false; }
        if ((getZukanData.FindMonster & (1 << 26)) == (1 << 26)) { Find_Monster_27 = false; }
        if ((getZukanData.FindMonster & (1 << 27)) == (1 << 27)) { Find_Monster_28 = false; }
        if ((getZukanData.FindMonster & (1 << 28)) == (1 << 28)) { Find_Monster_29 = false; }
        // Bit 29 is the highest one used, for monster 30. Bits 30 and 31 of the uint are never
        // tested.
        if ((getZukanData.FindMonster & (1 << 29)) == (1 << 29)) { Find_Monster_30 = false; }

	}
}
