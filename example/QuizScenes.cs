// The star select ring, the quiz round and what follows it, as the engine would load them.
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    static partial class Scenes
    {
        static void Select()
        {
            Build.Camera();
            // Select's icon order is recipe, kids, eating out, coupon, information; the stage
            // numbers of Select_Stage_Text are kids 1, coupon 2, recipe 3, eating out 4, info 5.
            string[] stars = { "UI_select_5_recipe_star", "UI_select_4_kids_star", "UI_select_2_gaisyoku_star", "UI_select_1_ticket_star", "UI_select_3_info_star" };
            int[] stage = { 3, 1, 4, 2, 5 };
            float[,] place = { { 0, 0.6f }, { -2.5f, 1.5f }, { -1.2f, 3.1f }, { 1.2f, 3.1f }, { 2.5f, 1.5f } };
            GameObject ring = Build.World(null, "Stageicon", 0, 0);
            var icons = new GameObject[5];
            var flags = new GameObject[5];
            var words = new GameObject[5];
            for (int i = 0; i < 5; i++)
            {
                icons[i] = Build.World(ring, "Stage" + stage[i], place[i, 0], place[i, 1]);
                icons[i].AddComponent<SpriteRenderer>().sprite = (Sprite)Resources.Load("UI_Select/" + stars[i], typeof(Sprite));
                icons[i].AddComponent<BoxCollider2D>().size = new Vector2(1.6f, 1.6f);
                words[i] = Build.World(icons[i], "ClearWord" + stage[i], place[i, 0], place[i, 1] - 0.8f);
                words[i].AddComponent<SpriteRenderer>().sprite = Build.Sprite("clear_word");
                words[i].SetActive(false);
                flags[i] = Build.World(ring, "ClearFlag" + stage[i], place[i, 0] + 0.3f, place[i, 1] + 1.4f);
                flags[i].AddComponent<SpriteRenderer>().sprite = Build.Sprite("clear_flag");
                flags[i].SetActive(false);
            }
            global::Select select = Build.World(null, "Select", 0, 0).AddComponent<global::Select>();
            select.m_icon = icons;
            select.m_flag = flags;
            select.m_clearword = words;
            select.m_toPos = new Vector3[5];
            select.m_toSetFlgPos = new Vector3[5];
            select.m_toFlagPos = new Vector3[5];
            select.audioSource = Build.Sound(select.gameObject, "se_decide");

            GameObject canvas = Build.Canvas();
            Image title = Build.Image(canvas, "Stage_Name");
            Select_Stage_Name name = title.gameObject.AddComponent<Select_Stage_Name>();
            name.TitleImage = title;
            name.Element = Build.Sprites("title_kids", "title_coupon", "title_recipe", "title_eatingout", "title_information");
            GameObject info = Build.Ui(canvas, "Stage_Info");
            GameObject meter = Build.Image(info, "Capture_Meter_Back", "meter_back").gameObject;
            Build.Image(meter, "Capture_Meter", "meter").gameObject.AddComponent<Capture_Meter>();
            Text text = Build.Text(info, "Stage_Text");
            text.gameObject.AddComponent<Select_Stage_Text>().Get_Num = Build.Text(info, "Get_Num");

            Button go = Build.Button(canvas, "Go");
            Go_Quize quize = Build.On<Go_Quize>(go, "se_decide", s => s.PlaySE_touch, s => s.SceneChange);
            Button front = Build.Button(canvas, "FrontStar");
            front.onClick.AddListener(quize.PlaySE_touch);
            front.onClick.AddListener(quize.SceneChangeTapStar);
            Build.On<Go_prisaNia>(Build.Button(canvas, "Link"), null, s => s.Link);
            Build.On<Back_main_select>(Build.Button(canvas, "Back"), "se_touch", s => s.PlaySE_touch, s => s.SceneChange);

            // The sprite-drawn fade, drawn over the stars.
            GameObject fade = Build.World(null, "SpriteFade", 0, 0);
            ScenesFadeManagerSprite sprite = fade.AddComponent<ScenesFadeManagerSprite>();
            sprite.FadeImage = fade.AddComponent<SpriteRenderer>();
            sprite.FadeImage.sprite = Build.Sprite("fade");
            SortingLayer layer = fade.AddComponent<SortingLayer>();
            Build.Set(layer, "layerName", "Fade");
            Build.Set(layer, "orderInLayer", 10);
        }

        static void Quize()
        {
            GameObject canvas = Build.Canvas();
            GameObject layout = Build.Ui(canvas, "Layout");
            Quiz_system quiz = layout.AddComponent<Quiz_system>();
            quiz.Collect_audioSource = Build.Sound(layout, "se_correct");
            quiz.False_audioSource = Build.Sound(layout, "se_wrong");
            quiz.Get_monster_audioSource = Build.Sound(layout, "se_get_monster");
            quiz.Failure_monster_audioSource = Build.Sound(layout, "se_lost_monster");

            // The monster's entrance.
            GameObject monster = Build.Ui(layout, "Monster");
            GameObject popup = Build.Image(monster, "popup", "popup_appear").gameObject;
            Animator vanish = Build.Animator(popup, ("popup", 0.5f), ("popup_vanish", 0.5f)).Then("popup", "Vanish_flag", "popup_vanish");
            Build.Text(popup, "Text");
            Build.Animator(Build.Image(monster, "monster").gameObject, ("Appearance", 1));
            Build.Set(monster.AddComponent<Vanish_animation>(), "animator", vanish);

            // The question: header with the area and the eight marks, the question, the monster.
            GameObject question = Build.Ui(layout, "Question", false);
            GameObject header = Build.Image(question, "header_back", "quiz_header").gameObject;
            Build.Text(header, "world_name");
            for (int n = 1; n <= 8; n++) Build.Image(header, "quastion_" + n, "quiz_header_blank");
            Image number = Build.Image(header, "number");
            Quiz_Number_Change numbers = number.gameObject.AddComponent<Quiz_Number_Change>();
            numbers.BGImage = number;
            numbers.Element = Build.Sprites("number_1", "number_2", "number_3", "number_4", "number_5", "number_6", "number_7", "number_8", "number_9", "number_10");
            Image numberBack = Build.Image(header, "number_back");
            Quiz_Number_Change2 last = numberBack.gameObject.AddComponent<Quiz_Number_Change2>();
            last.BGImage = numberBack;
            last.Element = Build.Sprites("number_back", "number_back_last");
            Build.Text(question, "QText");
            Build.Image(question, "monster");
            Build.On<Quiz_button_stop>(Build.Button(question, "StopButton"), "se_touch", s => quiz.Stop_button, s => s.PlaySE_touch);

            // The four choices.
            GameObject answer = Build.Ui(layout, "Answer", false);
            Build.Animator(answer, ("insert", 0.3f), ("eject", 0.3f));
            System.Type[] changes = { typeof(Quiz_button_Change1), typeof(Quiz_button_Change2), typeof(Quiz_button_Change3), typeof(Quiz_button_Change4) };
            for (int k = 1; k <= 4; k++)
            {
                int index = k;
                Button a = Build.Button(answer, "A" + k, () => quiz.onClick(index));
                Build.Text(a.gameObject, "Text");
                Component change = a.gameObject.AddComponent(changes[k - 1]);
                Build.Set(change, "BGImage", a.GetComponent<Image>());
                Build.Set(change, "Element", Build.Sprites("answer", "answer_right", "answer_wrong"));
            }

            // Right, wrong or out of time; a tap skips the wait.
            GameObject result = Build.Image(layout, "Result", "result_back", false).gameObject;
            result.AddComponent<Button>().onClick.AddListener(() => quiz.onPointerClick(result));
            Build.Image(result, "True", "popup_true", false);
            Build.Image(result, "False", "popup_false", false);
            Build.Image(result, "TimeOver", "popup_timeover", false);
            Build.Cover(result, question);

            GameObject get = Build.Ui(layout, "Get_result", false);
            Build.Image(get, "Get_monster");
            Build.Text(Build.Image(get, "Popup", "popup_get").gameObject, "Get_text");
            GameObject lost = Build.Ui(layout, "Lost_result", false);
            Build.Image(lost, "Lost_monster");
            Build.Text(Build.Image(lost, "Popup", "popup_lost").gameObject, "Lost_text");
            Build.Ui(layout, "AfterResult", false);

            // The pause popup.
            GameObject stop = Build.Ui(layout, "Stop", false);
            GameObject pause = Build.Image(stop, "popup", "popup_pause").gameObject;
            Build.Animator(pause, ("popup", 0.5f), ("popup_vanish", 0.5f)).Then("popup", "Vanish_flag", "popup_vanish");
            Build.On<Quiz_button_continue>(Build.Button(pause, "Retry"), "se_touch", s => quiz.Retry_button, s => s.PlaySE_touch);
            Build.Button(pause, "Top", quiz.Gameover_button);

            GameObject block = Build.Ui(layout, "Answer_Block", false);
            Build.Cover(block, answer);
            Button next = Build.Button(layout, "nextscene");
            next.gameObject.SetActive(false);
            Build.On<Go_result>(next, null, s => s.SceneChange);

            // The 10 second bar and the seconds left.
            GameObject time = Build.Ui(layout, "TimeLimit", false);
            Build.Animator(Build.Image(time, "TimeBarBase", "time_bar").gameObject, ("time_rolling", 10));
            quiz.time_script = Build.Text(time, "Time").gameObject.AddComponent<TimeScript>();
        }

        static void Result()
        {
            GameObject canvas = Build.Canvas();
            Build.On<Go_Select>(Build.Button(canvas, "Next"), "se_touch", s => s.PlaySE_touch, s => s.SceneChange);
        }

        static void Clear()
        {
            GameObject canvas = Build.Canvas();
            Build.Image(canvas, "BackLight", "back_light");
            Build.Image(canvas, "Planel").gameObject.AddComponent<Change_Select_Planel>();
            Build.Image(canvas, "Flag", "clear_flag");
            Build.Image(canvas, "ClearText", "clear_text");
            Build.Image(canvas, "ClearTextWhite", "clear_text_white");
            Build.Animator(Build.Image(canvas, "Friend", "friend").gameObject, ("fadein_people_animation", 1));
            Build.Animator(Build.Image(canvas, "Doctor", "docter").gameObject, ("fadein_doctor_animation", 1));
            GameObject popup = Build.Image(canvas, "Popup", "clear_popup").gameObject;
            Build.Animator(popup, ("cleartext_popup_animation", 1));
            Build.Text(popup, "DoctorText", "CLEAR");
            Build.On<Go_Clear_Select>(Build.Button(canvas, "Next"), "se_touch", s => s.PlaySE_touch, s => s.SceneChange);
        }

        static void Ending()
        {
            GameObject canvas = Build.Canvas();
            Text roll = Build.Text(canvas, "Text", "STAFF");
            Build.Animator(roll.gameObject, ("text_scroll_animation", 20));
            canvas.AddComponent<staff_roll_system>();
        }
    }
}
