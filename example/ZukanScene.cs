// The zukan (the monster book) that main opens, as the engine would load it.
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    static partial class Scenes
    {
        static void Zukan()
        {
            // The camera sees the canvas at one unit a pixel, so FixedScrollRect's tap (a short
            // drag) finds the slot under the finger by its collider.
            Camera camera = Build.Camera();
            camera.orthographicSize = 960;
            camera.transform.position = new Vector3(540, 960, -10);
            GameObject canvas = Build.Canvas();
            var pictures = new Sprite[31];
            pictures[0] = Build.Sprite("monster_unknown");
            for (int n = 1; n <= 30; n++) pictures[n] = (Sprite)Resources.Load("monster/monster_" + n.ToString("D2"), typeof(Sprite));

            // The pages scroll round; the page in view tells which monsters the slots show.
            GameObject scroll = Build.Ui(canvas, "Scroll");
            GameObject content = Build.Ui(scroll, "Content");
            InfiniteScroll pages = content.AddComponent<InfiniteScroll>();
            pages.itemScale = 1000;
            for (int i = 0; i < 5; i++) Build.Image(content, i.ToString(), "book_page").gameObject.AddComponent<ScrollNumber>();
            FixedScrollRect rect = scroll.AddComponent<FixedScrollRect>();
            rect.content = (RectTransform)content.transform;
            rect.vertical = false;

            GameObject popup = Build.Image(canvas, "MonsterPopup", "popup_monster", false).gameObject;
            popup.AddComponent<monster_to_popup>();
            Button shade = Build.Button(canvas, "NullButton");
            shade.gameObject.SetActive(false);

            GameObject page = Build.Ui(canvas, "Page");
            Monster_Table table = page.AddComponent<Monster_Table>();
            table.audioSource = Build.Sound(page, "se_page");
            var box = new GameObject[6];
            table.boxImage = new Image[6];
            table.TextNumber = new Text[6];
            table.Find = new Image[6];
            for (int i = 0; i < 6; i++)
            {
                Button slot = Build.Button(page, "box" + (i + 1));
                box[i] = slot.gameObject;
                box[i].transform.position = new Vector3(200 + 340 * (i % 3), 1100 - 400 * (i / 3), 0);
                box[i].AddComponent<BoxCollider2D>().size = new Vector2(300, 300);
                table.boxImage[i] = slot.GetComponent<Image>();
                table.TextNumber[i] = Build.Text(box[i], "No");
                table.Find[i] = Build.Image(box[i], "New", "mark_new");
            }
            // Start walks MonsterIDMax (30) boxes; the six slots serve every page.
            table.box = new GameObject[30];
            for (int i = 0; i < 30; i++) table.box[i] = box[i % 6];
            table.Images = pictures;
            for (int i = 0; i < 6; i++)
            {
                zukan_popup slot = box[i].AddComponent<zukan_popup>();
                slot.monster_popup = popup;
                slot.null_Button = shade.gameObject;
                slot.DefaultImage = pictures[0];
                slot.SelectMonster = pictures;
                slot.box = box;
                slot.audioSource = Build.Sound(box[i], "se_touch");
                box[i].GetComponent<Button>().onClick.AddListener(slot.monster_active);
            }
            shade.onClick.AddListener(box[0].GetComponent<zukan_popup>().popup_finish);
            Build.Cover(shade.gameObject, page, scroll);

            Build.Text(canvas, "StarCount").gameObject.AddComponent<Star_Category_Get>();
            Build.On<zukan_Feed_page>(Build.Button(canvas, "Next"), "se_page", s => s.PlaySE_touch, s => s.NextPage);
            Build.On<zukan_Feed_page>(Build.Button(canvas, "Prev"), "se_page", s => s.PlaySE_touch, s => s.BackPage);
            Build.On<Back_main>(Build.Button(canvas, "Back"), "se_touch", s => s.PlaySE_touch, s => s.SceneChange);

            // The details of the monster last tapped.
            popup_monster_view view = canvas.AddComponent<popup_monster_view>();
            view.monsterImage = Build.Image(popup, "monster");
            view.monster = pictures;
            view.number = Build.Text(popup, "number");
            view.m_name = Build.Text(popup, "name");
            view.info = Build.Text(popup, "info");
            Build.Button(popup, "Close", box[0].GetComponent<zukan_popup>().popup_finish);
        }
    }
}
