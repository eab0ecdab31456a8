// The records and settings screens that main opens, as the engine would load them.
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    static partial class Scenes
    {
        static void Seiseki()
        {
            GameObject canvas = Build.Canvas();
            GameObject mapping = Build.Ui(canvas, "Mapping");
            string[] axes = { "KIDS", "COUPON", "RECIPE", "EATINGOUT", "INFOMATION" };
            string[] points = { "point_KIDS", "point_COUPON", "point_RECIPE", "point_EAT", "point_INFO" };
            for (int a = 0; a < 5; a++)
            {
                GameObject axis = Build.Ui(mapping, axes[a]);
                for (int n = 0; n <= 5; n++) Build.Image(axis, points[a] + " (" + n + ")", "point", false);
            }
            foreach (string mesh in new[] { "Kids_Info_mesh", "Kids_Eatout_mesh", "Info_Coupon_mesh", "Recipe_Eatout_mesh", "Recipe_Coupon_mesh" })
                Build.Ui(mapping, mesh).AddComponent<MeshFilter>();
            mapping.AddComponent<Score_result>();
            Build.On<Back_main_seiseki>(Build.Button(canvas, "Back"), "se_touch", s => s.PlaySE_touch, s => s.SceneChange);
        }

        static void Settei()
        {
            GameObject canvas = Build.Canvas();
            Slider bgm = Build.Ui(canvas, "BGMSlider").AddComponent<Slider>();
            Slider se = Build.Ui(canvas, "SESlider").AddComponent<Slider>();
            ChangeSoundVolume volume = Build.Ui(canvas, "Volume").AddComponent<ChangeSoundVolume>();
            volume.BGMslider = bgm;
            volume.SEslider = se;
            Build.Set(volume, "mixer", Build.Mixer);
            bgm.onValueChanged.AddListener(v => volume.BGMVolume = v);
            se.onValueChanged.AddListener(v => volume.SEVolume = v);

            Text code = Build.Text(canvas, "ActivateCode");
            code.gameObject.AddComponent<ActivateManager>().activateCodeText = code;
            Button link = Build.Button(canvas, "ActivationLink");
            Build.On<Go_ActivationCode>(link, null, s => s.Link);
            Button delete = Build.Button(canvas, "Delete");
            Build.On<Delete_Data>(delete, "se_touch", s => s.Push_deleteButton);
            Button replay = Build.Button(canvas, "TutorialButton");
            Button back = Build.Button(canvas, "Back");
            Build.On<Back_main_settei>(back, "se_touch", s => s.PlaySE_touch, s => s.SceneChange);

            GameObject layout = Tutorial(canvas);
            setteitutorialManager tutorial = layout.AddComponent<setteitutorialManager>();
            tutorial.tutorialImage = layout.transform.Find("tutorial").GetComponent<Image>();
            tutorial.Element = Build.Sprites("tutorial_1", "tutorial_2", "tutorial_3");
            tutorial.audioSource = Build.Sound(layout, "se_touch");
            layout.transform.Find("tutorial").GetComponent<Button>().onClick.AddListener(tutorial.onClick);
            replay.onClick.AddListener(tutorial.Init);
            Build.Cover(layout.transform.Find("tutorial_back").gameObject, bgm.gameObject, se.gameObject, link.gameObject, delete.gameObject, replay.gameObject, back.gameObject);
        }
    }
}
