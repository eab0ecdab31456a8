using UnityEngine;
using UnityEngine.UI;


public class mark_switching : MonoBehaviour {

    void Start()
    {
    }

    /// <summary>
    /// This is polled every frame, so the marker follows Find_Monster flags changed after startup.
    /// The marker stays visible while any of the 30 entries is still true, and it is hidden once
    /// all are false.
    /// </summary>
    void Update()
    {
        if (MonsterManager.Find_Monster_1 || MonsterManager.Find_Monster_2
            || MonsterManager.Find_Monster_3 || MonsterManager.Find_Monster_4
            || MonsterManager.Find_Monster_5 || MonsterManager.Find_Monster_6
            || MonsterManager.Find_Monster_7 || MonsterManager.Find_Monster_8
            || MonsterManager.Find_Monster_9 || MonsterManager.Find_Monster_10
            || MonsterManager.Find_Monster_11 || MonsterManager.Find_Monster_12
            || MonsterManager.Find_Monster_13 || MonsterManager.Find_Monster_14
            || MonsterManager.Find_Monster_15 || MonsterManager.Find_Monster_16
            || MonsterManager.Find_Monster_17 || MonsterManager.Find_Monster_18
            || MonsterManager.Find_Monster_19 || MonsterManager.Find_Monster_20
            || MonsterManager.Find_Monster_21 || MonsterManager.Find_Monster_22
            || MonsterManager.Find_Monster_23 || MonsterManager.Find_Monster_24
            || MonsterManager.Find_Monster_25 || MonsterManager.Find_Monster_26
            || MonsterManager.Find_Monster_27 || MonsterManager.Find_Monster_28
            || MonsterManager.Find_Monster_29 || MonsterManager.Find_Monster_30)
        {
            // Only the alpha channel differs between the two branches: 1 shows the marker and 0
            // hides it while keeping the Image enabled.
            GetComponent<Image>().color = new Color(255, 255, 255, 1.0f);
        }
        else
        {
            GetComponent<Image>().color = new Color(255, 255, 255, 0.0f);
        }
    }
}
