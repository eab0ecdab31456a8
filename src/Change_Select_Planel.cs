using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Marks the selected category's stage as cleared, shows its star panel, and switches to the final
/// earth scene once every monster is collected.
/// </summary>
public class Change_Select_Planel : MonoBehaviour {

    private int earth_grade;
    // Use this for initialization
    void Start () {
        earth_grade = Quiz_system.m_get_monster1 + Quiz_system.m_get_monster2 + Quiz_system.m_get_monster3 + Quiz_system.m_get_monster4 + Quiz_system.m_get_monster5;

        // The default sprite covers both Kids categories and any category not listed below.
        Sprite Choise_Planel = Resources.Load("UI_Select/UI_select_4_kids_star", typeof(Sprite)) as Sprite;

        Clear save_Data = SaveData.GetClass<Clear>("c_Data", new Clear());

        // An unlisted category sets no flag, but the loaded data is still saved back unchanged.
        switch (Select.Selected_Category)
        {
            case (int)SelectCategory.Kids_Sports_Entertainment:
            case (int)SelectCategory.Kids_Book_Knowlege:
                save_Data.stage1Clear = true;
                break;
            case (int)SelectCategory.Daily_Supermarket:
                save_Data.stage2Clear = true;
                Choise_Planel = Resources.Load("UI_Select/UI_select_1_ticket_star", typeof(Sprite)) as Sprite;
                break;
            case (int)SelectCategory.Daily_Home_Cooking:
                save_Data.stage3Clear = true;
                Choise_Planel = Resources.Load("UI_Select/UI_select_5_recipe_star", typeof(Sprite)) as Sprite;
                break;
            case (int)SelectCategory.Daily_EatingOut:
                save_Data.stage4Clear = true;
                Choise_Planel = Resources.Load("UI_Select/UI_select_2_gaisyoku_star", typeof(Sprite)) as Sprite;
                break;
            case (int)SelectCategory.Daily_Information:
                save_Data.stage5Clear = true;
                Choise_Planel = Resources.Load("UI_Select/UI_select_3_info_star", typeof(Sprite)) as Sprite;
                break;
        }
        SaveData.SetClass("c_Data", save_Data);
        SaveData.Save();

        // This checks the raw total, not the total divided by 3, so 30 corresponds to grade 10 and
        // sprite "earth_10". Debug_Get_Monster_Button caps each count at 6, so five categories
        // reach at most 30.
        if (earth_grade == 30)
        {
            Choise_Planel = Resources.Load("UI_home/earth/earth_10", typeof(Sprite)) as Sprite;
            transform.localScale = new Vector3(1.3f, 1.3f, 1);

            // GameObject.Find returns only active objects, so each of these must be active in the
            // scene or the SetActive call on null throws.
            GameObject Flag = GameObject.Find("Flag");
            Flag.SetActive(false);

            GameObject BackLight = GameObject.Find("BackLight");
            BackLight.SetActive(false);

            GameObject ClearText = GameObject.Find("ClearText");
            ClearText.SetActive(false);

            GameObject ClearTextWhite = GameObject.Find("ClearTextWhite");
            ClearTextWhite.SetActive(false);

            //ドクターテキスト
            GameObject doctortext = GameObject.Find("DoctorText");

            Text mytext = doctortext.GetComponent<Text>();
            mytext.text = "ついに・・・我々は地球を蘇らせることに成功したの\nじゃ！見たまえ、あの緑豊かな星を・・・これで我々\nも地球に帰還することが出来るじゃろう。";


            GameObject Popup = GameObject.Find("Popup");
            Animator panelAnimator = Popup.GetComponent<Animator>();
            // Normalized time 0.5 starts each animation halfway through.
            panelAnimator.Play("cleartext_popup_animation", 0, 0.5f);

            //地球から出てくるアニメーションを読み込んで再生する
            GameObject Friend = GameObject.Find("Friend");
            Animator monsterAnimator = Friend.GetComponent<Animator>();
            monsterAnimator.Play("fadein_people_animation", 0, 0.5f);
            //地球から出てくるアニメーションを読み込んで再生する
            GameObject Doctor = GameObject.Find("Doctor");
            Animator monsterAnimator2 = Doctor.GetComponent<Animator>();
            monsterAnimator2.Play("fadein_doctor_animation", 0, 0.5f);

        }

        Image image = this.GetComponent<Image>();
        image.sprite = Choise_Planel;
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    [SerializeField]
    public class Clear
    {
        [SerializeField]
        public bool stage1Clear;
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
}
