/*
 * Handles a click on an image slot by opening a shared popup, playing a sound and raising the
 * static popup_now flag, then recording which entry was clicked in static fields of
 * popup_monster_view and Monster_Table. A slot whose sprite differs from DefaultImage is
 * identified by matching its sprite against SelectMonster, which yields an index and a remapped
 * number. A slot still showing DefaultImage is identified instead by its position in box and the
 * current Monster_Table.page. popup_finish reverses the open step, so calls to monster_active and
 * popup_finish are meant to alternate.
 */
using UnityEngine;
using UnityEngine.UI;


public class zukan_popup : MonoBehaviour
{
    /// <summary>
    /// Panel shown by monster_active and hidden by popup_finish.
    /// </summary>
    public GameObject monster_popup;
    /// <summary>
    /// Shown and hidden together with monster_popup; the code here only toggles it.
    /// </summary>
    public GameObject null_Button;
    /// <summary>
    /// Splits monster_active into two branches: any other sprite is looked up in SelectMonster,
    /// while this one is resolved through box and the page.
    /// </summary>
    public Sprite DefaultImage;
    /// <summary>
    /// Static, so every zukan_popup instance shares one flag. It is true from any monster_active
    /// call until the next popup_finish, whichever instance made either call.
    /// </summary>
    public static bool popup_now = false;
    /// <summary>
    /// monster_active reads indices 0 to 30, so this needs at least 31 entries. Index 0 is tested
    /// only on the DefaultImage branch, and indices 1 to 30 only on the other branch.
    /// </summary>
    public Sprite[] SelectMonster;
    /// <summary>
    /// Holds one page's six slot objects in slot order. On the DefaultImage branch, a slot's
    /// position here, not its sprite, decides popup_number.
    /// </summary>
    public GameObject[] box;
    /// <summary>
    /// Played each time monster_active opens the popup, on both branches.
    /// </summary>
    public AudioSource audioSource;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {


    }
    /// <summary>
    /// Opens the popup and then publishes which entry was clicked. The popup is shown and popup_now
    /// is set before any lookup, so a click that matches nothing still opens the popup and leaves
    /// the previous static selection in place.
    /// </summary>
    public void monster_active()
    {

        // Reads the Image on this same GameObject, which must exist; each test below fetches it
        // again and compares sprites by reference.
        if (GetComponent<Image>().sprite != DefaultImage)
        {
            monster_popup.SetActive(true);
            null_Button.SetActive(true);
            audioSource.Play();
            popup_now = true;
            Debug.Log(popup_now);

            // These are independent ifs, not else-if, so all indices 1 to 30 are tested. If two
            // SelectMonster entries hold the same sprite, the later entry's values win.
            // monster_popupping always receives the array index itself.
            if (GetComponent<Image>().sprite == SelectMonster[1])
            {
                // monster_numbering is a fixed remap in blocks of six. In this first block it is
                // the index plus 6, so index 3 gives 9.
                popup_monster_view.monster_popupping = 1;
                popup_monster_view.monster_numbering = 7;
            }
            if (GetComponent<Image>().sprite == SelectMonster[2])
            {
                popup_monster_view.monster_popupping = 2;
                popup_monster_view.monster_numbering = 8;
            }
            if (GetComponent<Image>().sprite == SelectMonster[3])
            {
                popup_monster_view.monster_popupping = 3;
                popup_monster_view.monster_numbering = 9;
            }
            if (GetComponent<Image>().sprite == SelectMonster[4])
            {
                popup_monster_view.monster_popupping = 4;
                popup_monster_view.monster_numbering = 10;
            }
            if (GetComponent<Image>().sprite == SelectMonster[5])
            {
                popup_monster_view.monster_popupping = 5;
                popup_monster_view.monster_numbering = 11;
            }
            if (GetComponent<Image>().sprite == SelectMonster[6])
            {
                popup_monster_view.monster_popupping = 6;
                popup_monster_view.monster_numbering = 12;
            }
            // In the second block, indices 7 to 12, numbering is the index plus 12, so index 9
            // gives 21.
            if (GetComponent<Image>().sprite == SelectMonster[7])
            {
                popup_monster_view.monster_popupping = 7;
                popup_monster_view.monster_numbering = 19;
            }
            if (GetComponent<Image>().sprite == SelectMonster[8])
            {
                popup_monster_view.monster_popupping = 8;
                popup_monster_view.monster_numbering = 20;
            }
            if (GetComponent<Image>().sprite == SelectMonster[9])
            {
                popup_monster_view.monster_popupping = 9;
                popup_monster_view.monster_numbering = 21;
            }
            if (GetComponent<Image>().sprite == SelectMonster[10])
            {
                popup_monster_view.monster_popupping = 10;
                popup_monster_view.monster_numbering = 22;
            }
            if (GetComponent<Image>().sprite == SelectMonster[11])
            {
                popup_monster_view.monster_popupping = 11;
                popup_monster_view.monster_numbering = 23;
            }
            if (GetComponent<Image>().sprite == SelectMonster[12])
            {
                popup_monster_view.monster_popupping = 12;
                popup_monster_view.monster_numbering = 24;
            }
            // In the third block, indices 13 to 18, numbering is the index minus 12, so index 15
            // gives 3.
            if (GetComponent<Image>().sprite == SelectMonster[13])
            {
                popup_monster_view.monster_popupping = 13;
                popup_monster_view.monster_numbering = 1;
            }
            if (GetComponent<Image>().sprite == SelectMonster[14])
            {
                popup_monster_view.monster_popupping = 14;
                popup_monster_view.monster_numbering = 2;
            }
            if (GetComponent<Image>().sprite == SelectMonster[15])
            {
                popup_monster_view.monster_popupping = 15;
                popup_monster_view.monster_numbering = 3;
            }
            if (GetComponent<Image>().sprite == SelectMonster[16])
            {
                popup_monster_view.monster_popupping = 16;
                popup_monster_view.monster_numbering = 4;
            }
            if (GetComponent<Image>().sprite == SelectMonster[17])
            {
                popup_monster_view.monster_popupping = 17;
                popup_monster_view.monster_numbering = 5;
            }
            if (GetComponent<Image>().sprite == SelectMonster[18])
            {
                popup_monster_view.monster_popupping = 18;
                popup_monster_view.monster_numbering = 6;
            }

            // In the fourth block, indices 19 to 24, numbering is the index minus 6, so index 22
            // gives 16.
            if (GetComponent<Image>().sprite == SelectMonster[19])
            {
                popup_monster_view.monster_popupping = 19;
                popup_monster_view.monster_numbering = 13;
            }
            if (GetComponent<Image>().sprite == SelectMonster[20])
            {
                popup_monster_view.monster_popupping = 20;
                popup_monster_view.monster_numbering = 14;
            }
            if (GetComponent<Image>().sprite == SelectMonster[21])
            {
                popup_monster_view.monster_popupping = 21;
                popup_monster_view.monster_numbering = 15;
            }
            if (GetComponent<Image>().sprite == SelectMonster[22])
            {
                popup_monster_view.monster_popupping = 22;
                popup_monster_view.monster_numbering = 16;
            }
            if (GetComponent<Image>().sprite == SelectMonster[23])
            {
                popup_monster_view.monster_popupping = 23;
                popup_monster_view.monster_numbering = 17;
            }
            if (GetComponent<Image>().sprite == SelectMonster[24])
            {
                popup_monster_view.monster_popupping = 24;
                popup_monster_view.monster_numbering = 18;
            }

            // In the last block, indices 25 to 30, each index maps to itself, so the five blocks
            // together cover numbers 1 to 30 exactly once.
            if (GetComponent<Image>().sprite == SelectMonster[25])
            {
                popup_monster_view.monster_popupping = 25;
                popup_monster_view.monster_numbering = 25;
            }
            if (GetComponent<Image>().sprite == SelectMonster[26])
            {
                popup_monster_view.monster_popupping = 26;
                popup_monster_view.monster_numbering = 26;
            }
            if (GetComponent<Image>().sprite == SelectMonster[27])
            {
                popup_monster_view.monster_popupping = 27;
                popup_monster_view.monster_numbering = 27;
            }
            if (GetComponent<Image>().sprite == SelectMonster[28])
            {
                popup_monster_view.monster_popupping = 28;
                popup_monster_view.monster_numbering = 28;
            }
            if (GetComponent<Image>().sprite == SelectMonster[29])
            {
                popup_monster_view.monster_popupping = 29;
                popup_monster_view.monster_numbering = 29;
            }
            if (GetComponent<Image>().sprite == SelectMonster[30])
            {
                popup_monster_view.monster_popupping = 30;
                popup_monster_view.monster_numbering = 30;
            }

        }
        else//ハテナでクリックした場合
        {
            // These are the same open steps as the other branch. They run before the
            // SelectMonster[0] test, so the popup opens even when that test fails and nothing is
            // recorded.
            monster_popup.SetActive(true);
            null_Button.SetActive(true);
            audioSource.Play();
            popup_now = true;
            Debug.Log(popup_now);

            // A selection is recorded only if this sprite is also SelectMonster[0].
            // monster_popupping is then 0, and the number comes from page and slot position rather
            // than from the sprite.
            if (GetComponent<Image>().sprite == SelectMonster[0])
            {
                popup_monster_view.monster_popupping = 0;

                // popup_number is (page - 1) * 6 + position in box + 1; for example, on page 3,
                // box[2] gives 2 * 6 + 2 + 1 = 15. A page outside 1 to 5, or an object that is not
                // in box, leaves popup_number unchanged.
                if (Monster_Table.page == 1)
                {
                    // The comparison is by object identity, so box must hold this component's own
                    // GameObject for any case to match.
                    if (this.gameObject == box[0])
                    {
                        Monster_Table.popup_number = 1;
                    }
                    else if (this.gameObject == box[1])
                    {
                        Monster_Table.popup_number = 2;
                    }
                    else if (this.gameObject == box[2])
                    {
                        Monster_Table.popup_number = 3;
                    }
                    else if (this.gameObject == box[3])
                    {
                        Monster_Table.popup_number = 4;
                    }
                    else if (this.gameObject == box[4])
                    {
                        Monster_Table.popup_number = 5;
                    }
                    else if (this.gameObject == box[5])
                    {
                        Monster_Table.popup_number = 6;
                    }
                }
                else if (Monster_Table.page == 2)
                {
                    // Page 2 covers numbers 7 to 12.
                    if (this.gameObject == box[0])
                    {
                        Monster_Table.popup_number = 7;
                    }
                    else if (this.gameObject == box[1])
                    {
                        Monster_Table.popup_number = 8;
                    }
                    else if (this.gameObject == box[2])
                    {
                        Monster_Table.popup_number = 9;
                    }
                    else if (this.gameObject == box[3])
                    {
                        Monster_Table.popup_number = 10;
                    }
                    else if (this.gameObject == box[4])
                    {
                        Monster_Table.popup_number = 11;
                    }
                    else if (this.gameObject == box[5])
                    {
                        Monster_Table.popup_number = 12;
                    }
                }
                else if (Monster_Table.page == 3)
                {
                    // Page 3 covers numbers 13 to 18.
                    if (this.gameObject == box[0])
                    {
                        Monster_Table.popup_number = 13;
                    }
                    else if (this.gameObject == box[1])
                    {
                        Monster_Table.popup_number = 14;
                    }
                    else if (this.gameObject == box[2])
                    {
                        Monster_Table.popup_number = 15;
                    }
                    else if (this.gameObject == box[3])
                    {
                        Monster_Table.popup_number = 16;
                    }
                    else if (this.gameObject == box[4])
                    {
                        Monster_Table.popup_number = 17;
                    }
                    else if (this.gameObject == box[5])
                    {
                        Monster_Table.popup_number = 18;
                    }
                }
                else if (Monster_Table.page == 4)
                {
                    // Page 4 covers numbers 19 to 24.
                    if (this.gameObject == box[0])
                    {
                        Monster_Table.popup_number = 19;
                    }
                    else if (this.gameObject == box[1])
                    {
                        Monster_Table.popup_number = 20;
                    }
                    else if (this.gameObject == box[2])
                    {
                        Monster_Table.popup_number = 21;
                    }
                    else if (this.gameObject == box[3])
                    {
                        Monster_Table.popup_number = 22;
                    }
                    else if (this.gameObject == box[4])
                    {
                        Monster_Table.popup_number = 23;
                    }
                    else if (this.gameObject == box[5])
                    {
                        Monster_Table.popup_number = 24;
                    }
                }
                else if (Monster_Table.page == 5)
                {
                    // Page 5 covers 25 to 30, the highest numbers; page is read from
                    // Monster_Table's static state at the moment of the click.
                    if (this.gameObject == box[0])
                    {
                        Monster_Table.popup_number = 25;
                    }
                    else if (this.gameObject == box[1])
                    {
                        Monster_Table.popup_number = 26;
                    }
                    else if (this.gameObject == box[2])
                    {
                        Monster_Table.popup_number = 27;
                    }
                    else if (this.gameObject == box[3])
                    {
                        Monster_Table.popup_number = 28;
                    }
                    else if (this.gameObject == box[4])
                    {
                        Monster_Table.popup_number = 29;
                    }
                    else if (this.gameObject == box[5])
                    {
                        Monster_Table.popup_number = 30;
                    }
                }

            }
        }
    }

    /// <summary>
    /// Closes what monster_active opened by hiding both objects and clearing the shared flag. It
    /// leaves the static selections in popup_monster_view and Monster_Table as they were, and it
    /// does not touch audioSource.
    /// </summary>
    public void popup_finish()
    {
        monster_popup.SetActive(false);
        null_Button.SetActive(false);
        // This clears the flag for all instances, even when a different instance opened the popup.
        popup_now = false;
        Debug.Log(popup_now);
    }
}
