// The scenes as the engine would load them: Splash, Title, OP and main here; select, Quize,
// result, Clear and Ending in QuizScenes.cs; zukan in ZukanScene.cs; seiseki and settei in
// MenuScenes.cs.
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    static partial class Scenes
    {
        public static void Register()
        {
            Host.AddScene("Splash", Splash);
            Host.AddScene("Title", Title);
            Host.AddScene("OP", OP);
            Host.AddScene("main", MainScene);
            Host.AddScene("select", Select);
            Host.AddScene("Quize", Quize);
            Host.AddScene("result", Result);
            Host.AddScene("Clear", Clear);
            Host.AddScene("Ending", Ending);
            Host.AddScene("zukan", Zukan);
            Host.AddScene("seiseki", Seiseki);
            Host.AddScene("settei", Settei);
        }

        static void Splash()
        {
            // The music player, kept from here on by BGM_Continue.
            GameObject bgm = new GameObject("BGM");
            BGM_Continue music = bgm.AddComponent<BGM_Continue>();
            music.bgm_opening = Build.Clip("bgm_opening", 600);
            music.bgm_home = Build.Clip("bgm_home", 600);
            music.bgm_quiz = Build.Clip("bgm_quiz", 600);
            music.bgm_clear = Build.Clip("bgm_clear", 600);
            music.bgm_result_clear = Build.Clip("bgm_result_clear", 600);
            music.bgm_category_clear = Build.Clip("bgm_category_clear", 10);
            new GameObject("BGM_manager").transform.SetParent(bgm.transform);
            bgm.transform.Find("BGM_manager").gameObject.AddComponent<AudioSource>();

            GameObject canvas = Build.Ui(null, "Canvas");
            GameObject splash = Build.Image(canvas, "Splash", "splash_logo").gameObject;
            Build.Animator(splash, ("stand_sprash", 1), ("schemafadeout", 1));
            splash.AddComponent<Go_SplashtoTitle>();
            GameObject fade = Build.Ui(canvas, "SplashFade");
            fade.AddComponent<SplashFadeManager>();
            Build.Animator(Build.Image(fade, "FadeManager", "fade").gameObject, ("fadein_animation", 0.5f), ("fadeout_animation", 0.5f));
        }

        static void Title()
        {
            GameObject canvas = Build.Canvas();
            canvas.AddComponent<Go_title>();
            Build.Image(canvas, "Logo", "title_logo");
            Build.Text(canvas, "TapToStart", "TAP TO START").gameObject.AddComponent<TitleBlinking>();
            Build.On<Go_OP>(Build.Button(canvas, "Start"), "se_touch", s => s.PlaySE_touch, s => s.SceneChange);
        }

        static void OP()
        {
            GameObject canvas = Build.Canvas();
            Build.Text(canvas, "Story", "OPENING").gameObject.AddComponent<OP_Text>();
            Build.On<Go_main>(Build.Button(canvas, "Skip"), "se_touch", s => s.PlaySE_touch, s => s.SceneChange);
        }

        static void MainScene()
        {
            GameObject manager = new GameObject("Manager");
            Build.Set(manager.AddComponent<Load_data>(), "mixer", Build.Mixer);
            manager.AddComponent<MonsterManager>();

            GameObject canvas = Build.Canvas();
            GameObject earth = Build.Image(canvas, "Earth").gameObject;
            earth.AddComponent<ChangeEarthGrade>();
            earth.AddComponent<ButtonEx>();
            earth.AddComponent<LongPushButton>();
            Build.Text(Build.Image(earth, "popup", "popup_energy", false).gameObject, "Text");

            GameObject gourmet = Build.Ui(canvas, "d_grume");
            GameObject star = Build.Image(gourmet, "d_grumeStar", "d_gurume_star").gameObject;
            star.AddComponent<ButtonEx>();
            star.AddComponent<d_gurume_longPush>();
            Build.Image(star, "popup", "popup_d_gurume", false);

            Button explore = Build.Button(canvas, "Explore");
            Build.On<Go_Select>(explore, "se_touch", s => s.PlaySE_touch, s => s.SceneChange);
            Button zukan = Build.Button(canvas, "Zukan");
            Build.On<Go_zukan>(zukan, "se_touch", s => s.PlaySE_touch, s => s.SceneChange);
            Build.Image(zukan.gameObject, "NewMark", "mark_new").gameObject.AddComponent<mark_switching>();
            Button seiseki = Build.Button(canvas, "Seiseki");
            Build.On<Go_seiseki>(seiseki, "se_touch", s => s.PlaySE_touch, s => s.SceneChange);
            Button settei = Build.Button(canvas, "Settei");
            Build.On<Go_settei>(settei, "se_touch", s => s.PlaySE_touch, s => s.SceneChange);
            Button link = Build.Button(canvas, "Link");
            Build.On<Go_prisaNia>(link, null, s => s.mainLink);
            Button lunch = Build.Button(canvas, "LunchPassport");
            Build.On<Open_url>(lunch, null, s => s.Link);
            Button debug = Build.Button(canvas, "DebugGetMonster");
            Build.On<Debug_Get_Monster_Button>(debug, null, s => s.Debug_Push).Num = Build.Text(debug.gameObject, "Text", "DEBUG");

            GameObject layout = Tutorial(canvas);
            tutorial_flag_manager tutorial = layout.AddComponent<tutorial_flag_manager>();
            tutorial.tutorialImage = layout.transform.Find("tutorial").GetComponent<Image>();
            tutorial.Element = Build.Sprites("tutorial_1", "tutorial_2", "tutorial_3");
            tutorial.audioSource = Build.Sound(layout, "se_touch");
            layout.transform.Find("tutorial").GetComponent<Button>().onClick.AddListener(tutorial.onClick);
            Build.Cover(layout.transform.Find("tutorial_back").gameObject, earth, gourmet, explore.gameObject, zukan.gameObject, seiseki.gameObject, settei.gameObject, link.gameObject, lunch.gameObject, debug.gameObject);
        }

        // The tutorial as main and settei hold it: a backdrop, the page panel that a tap turns,
        // and the doctor and the twins who leave at the end.
        static GameObject Tutorial(GameObject canvas)
        {
            GameObject layout = Build.Ui(canvas, "tutorial_layout");
            Build.Animator(Build.Image(layout, "tutorial_back", "tutorial_back", false).gameObject, ("back_fadein", 0.5f));
            Button panel = Build.Button(layout, "tutorial");
            panel.gameObject.SetActive(false);
            Build.Animator(panel.gameObject, ("tutorial_popup", 0.5f), ("tutorial_next_vanish", 0.5f), ("tutorial_popup_vanish", 0.5f))
                .Then("tutorial_next_vanish", "Vanish_flag", "tutorial_popup_vanish");
            Build.Button(panel.gameObject, "next_button");
            Build.Button(panel.gameObject, "home_button");
            Build.Animator(Build.Image(layout, "docter", "docter", false).gameObject, ("docter_in", 0.5f), ("docter_out", 0.5f)).Then(null, "out", "docter_out");
            Build.Animator(Build.Image(layout, "twin_kids", "twin_kids", false).gameObject, ("kids_in", 0.5f), ("kids_out", 0.5f)).Then(null, "out", "kids_out");
            return layout;
        }
    }
}
