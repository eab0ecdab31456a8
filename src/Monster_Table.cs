/*
 * Drives a five-page monster catalogue screen. Every frame it reads the static page number, writes
 * six number labels, and fills six slots with that page's monster sprites. A sprite is shown in
 * full when MonsterManager reports the monster as obtained, and as a dark translucent silhouette
 * otherwise. A second marker image per slot becomes visible only for obtained monsters whose
 * Find_Monster flag is set. Start resets the shared static state and fills the slots with
 * Images[0]; flickControll runs at the top of Update, measures horizontal mouse or touch drags and
 * plays a sound for them while zukan_popup.popup_now is false.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The inspector must size the arrays for the indexes used below. Update touches TextNumber, box
/// and Find at 0 to 5 and Images at 1 to 30, so a shorter array throws IndexOutOfRangeException on
/// the first frame that reaches it.
/// </summary>
public class Monster_Table : MonoBehaviour {
    /// <summary>
    /// Slot objects. Each slot's picture is the first Image found on the object itself or its
    /// children, and Start walks MonsterManager.MonsterIDMax entries, so this array must be at
    /// least that long as well as at least six.
    /// </summary>
    public GameObject[] box;                 // BOXの確認用配列の作成
    public Image[] boxImage;                 // BOXImageの場所の取得
    /// <summary>
    /// Images[0] is the placeholder that Start puts in every slot. Images[n] for n from 1 to 30 is
    /// the picture for monster n; in every case of Update the sprite index equals the monster
    /// number that is checked.
    /// </summary>
    public Sprite[] Images;					 //imageのSprite用配列

    /// <summary>
    /// Six label objects, one per slot, rewritten every frame with the current page's number
    /// strings.
    /// </summary>
    public Text[] TextNumber;                 // 図鑑用変数
    
    /// <summary>
    /// Per-slot marker images. Only their colour alpha is switched between 0 and 1 here; their
    /// sprite stays as set in the scene.
    /// </summary>
    public Image[] Find;
    /// <summary>
    /// Static, so its value outlives this component and scene loads; Start puts it back to 0.
    /// </summary>
    public static int popup_number;

    /// <summary>
    /// Current page, static so other scripts can read or set it. Update draws pages 1 to 5, turns 0
    /// into 5 and 6 into 1, and leaves any other value alone. Static fields keep their value across
    /// scene loads, so this initializer alone would not reset it.
    /// </summary>
    public static int page = 1;
    /// <summary>
    /// Screen position of the last press, kept between frames until the matching release. It stays
    /// (0,0,0) until the first press is seen, so a release with no recorded press measures from the
    /// screen origin.
    /// </summary>
    private Vector3 m_touchStartPos;
    /// <summary>
    /// Screen position of the release. It is only read within the same call that sets it.
    /// </summary>
    private Vector3 m_touchEndPos;
    /// <summary>
    /// AudioSource.Play restarts the clip if it is still sounding, so quick repeated flicks cut
    /// each other off.
    /// </summary>
    public AudioSource audioSource;             // フリック時の送り音

    // Use this for initialization
    void Start () {
        // Without this reset the screen would reopen on whatever page was last shown, because the
        // static value survives scene loads.
        page = 1;

        // Start runs before the first Update. With page reset to 1, that first Update overwrites
        // box[0] to box[5], so the placeholder is only seen in entries past index 5; nothing in
        // this class writes those entries again.
        for (int i = 0; i < MonsterManager.MonsterIDMax; i++) 
        {
            // Only the sprite is set here. Each slot keeps its scene tint until Update gives it
            // one.
            box[i].GetComponentInChildren<Image>().sprite = Images[0];
        }
	
        // Cleared on each start for the same reason as page.
        popup_number = 0;
	}
	
	// Update is called once per frame
	void Update () {
        // Input is read before drawing. flickControll only plays a sound and never writes page, so
        // the page drawn below is whatever value page holds at this point.
        flickControll();

        // The whole page is redrawn every frame, so changes to MonsterManager's fields show up on
        // the next frame without any notification. Each drawing case maps slot k (box[k], Find[k],
        // TextNumber[k], k from 0 to 5) to monster 6*(page-1)+k+1. Example: on page 4, slot 2
        // shows monster 6*3+2+1 = 21.
        switch (page)
        {
		// Wraps below the first page. Page 0 becomes 5 but nothing is drawn in this frame, so the
		// previous page stays on screen for one frame and the next Update draws monsters 25 to 30.
		case 0:
			page = 5;
			break;
        case 1:
			// The labels are literal strings chosen per case and are not computed from the monster
			// numbers. On this page they read No.007 to No.012 while the slots show monsters 1 to
			// 6.
			TextNumber[0].GetComponentInChildren<Text>().text = "No.007";
            TextNumber[1].GetComponentInChildren<Text>().text = "No.008";
            TextNumber[2].GetComponentInChildren<Text>().text = "No.009";
            TextNumber[3].GetComponentInChildren<Text>().text = "No.010";
            TextNumber[4].GetComponentInChildren<Text>().text = "No.011";
            TextNumber[5].GetComponentInChildren<Text>().text = "No.012";

            // A monster counts as obtained only when its MonsterID_N_Get field holds its own
            // number N, here 1. Any other value, including 0, takes the else branch.
            if (MonsterManager.MonsterID_1_Get == 1)
            {
		        box[0].GetComponentInChildren<Image>().sprite = Images[1];
                // Alpha 1 shows the sprite fully visible. This replaces the black tint the else
                // branch may have set on an earlier frame, so a monster obtained while the screen
                // is open lights up on the next frame.
                box[0].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                // The marker flag is checked only inside the obtained branch, so Find_Monster_1
                // has no visible effect until monster 1 is obtained.
                if(MonsterManager.Find_Monster_1 == true)
                {
                    Find[0].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    // Alpha 0 hides the marker while leaving its object active.
                    Find[0].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        // Both branches assign the same sprite, so the silhouette keeps the real outline;
		        // only the colour differs.
		        box[0].GetComponentInChildren<Image>().sprite = Images[1];
                // The Image colour multiplies the sprite. Black at 0.4 alpha turns it into a dark,
                // translucent shape.
                box[0].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                // The marker is forced hidden for an unobtained monster, whatever its Find_Monster
                // flag says.
                Find[0].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // The second slot of page 1 follows the same pattern with monster 2, Images[2] and
            // Find[1].
            if (MonsterManager.MonsterID_2_Get == 2)
            {
		        box[1].GetComponentInChildren<Image>().sprite = Images[2];
                box[1].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_2 == true)
                {
                    Find[1].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[1].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[1].GetComponentInChildren<Image>().sprite = Images[2];
                box[1].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[1].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 3 goes to box[2]. If MonsterID_3_Get is 3 and Find_Monster_3 is true, both
            // the sprite and the Find[2] marker show.
            if (MonsterManager.MonsterID_3_Get == 3)
            {
		        box[2].GetComponentInChildren<Image>().sprite = Images[3];
                box[2].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_3 == true)
                {
                    Find[2].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[2].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[2].GetComponentInChildren<Image>().sprite = Images[3];
                box[2].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[2].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 4 goes to box[3]. If MonsterID_4_Get is 4 but Find_Monster_4 is false,
            // Images[4] shows in full and Find[3] stays hidden.
            if (MonsterManager.MonsterID_4_Get == 4)
            {
		        box[3].GetComponentInChildren<Image>().sprite = Images[4];
                box[3].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_4 == true)
                {
                    Find[3].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[3].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[3].GetComponentInChildren<Image>().sprite = Images[4];
                box[3].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[3].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 5 goes to box[4] and Find[4].
            if (MonsterManager.MonsterID_5_Get == 5)
            {
		        box[4].GetComponentInChildren<Image>().sprite = Images[5];
                box[4].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_5 == true)
                {
                    Find[4].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[4].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[4].GetComponentInChildren<Image>().sprite = Images[5];
                box[4].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[4].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 6 fills the last slot, box[5], and is the last monster of page 1.
            if (MonsterManager.MonsterID_6_Get == 6)
            {
		        box[5].GetComponentInChildren<Image>().sprite = Images[6];
                box[5].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_6 == true)
                {
                    Find[5].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[5].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[5].GetComponentInChildren<Image>().sprite = Images[6];
                box[5].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[5].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // page is left unchanged, so the same page is redrawn on the next frame.
            break;

        // Page 2 reads monsters 7 to 12 into slots 0 to 5, with Images[7] to Images[12], under
        // labels No.019 to No.024.
        case 2:
	    	TextNumber[0].GetComponentInChildren<Text>().text = "No.019";
            TextNumber[1].GetComponentInChildren<Text>().text = "No.020";
            TextNumber[2].GetComponentInChildren<Text>().text = "No.021";
            TextNumber[3].GetComponentInChildren<Text>().text = "No.022";
            TextNumber[4].GetComponentInChildren<Text>().text = "No.023";
            TextNumber[5].GetComponentInChildren<Text>().text = "No.024";

            // Monster 7 lands in box[0] because on this page the slot index is the monster number
            // minus 7.
            if (MonsterManager.MonsterID_7_Get == 7)
            {
		        box[0].GetComponentInChildren<Image>().sprite = Images[7];
                box[0].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_7 == true)
                {
                    Find[0].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[0].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[0].GetComponentInChildren<Image>().sprite = Images[7];
                box[0].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[0].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 8 goes to box[1]; while MonsterID_8_Get is anything but 8, box[1] shows
            // Images[8] as a silhouette and Find[1] is hidden.
            if (MonsterManager.MonsterID_8_Get == 8)
            {
		        box[1].GetComponentInChildren<Image>().sprite = Images[8];
                box[1].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_8 == true)
                {
                    Find[1].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[1].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[1].GetComponentInChildren<Image>().sprite = Images[8];
                box[1].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[1].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 9 goes to box[2] and Find[2].
            if (MonsterManager.MonsterID_9_Get == 9)
            {
		        box[2].GetComponentInChildren<Image>().sprite = Images[9];
                box[2].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_9 == true)
                {
                    Find[2].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[2].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[2].GetComponentInChildren<Image>().sprite = Images[9];
                box[2].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[2].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 10 goes to box[3] and Find[3].
            if (MonsterManager.MonsterID_10_Get == 10)
            {
		        box[3].GetComponentInChildren<Image>().sprite = Images[10];
                box[3].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_10 == true)
                {
                    Find[3].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[3].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[3].GetComponentInChildren<Image>().sprite = Images[10];
                box[3].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[3].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 11 goes to box[4] and Find[4].
            if (MonsterManager.MonsterID_11_Get == 11)
            {
		        box[4].GetComponentInChildren<Image>().sprite = Images[11];
                box[4].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_11 == true)
                {
                    Find[4].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[4].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[4].GetComponentInChildren<Image>().sprite = Images[11];
                box[4].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[4].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 12 fills box[5] and ends page 2.
            if (MonsterManager.MonsterID_12_Get == 12)
            {
		        box[5].GetComponentInChildren<Image>().sprite = Images[12];
                box[5].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_12 == true)
                {
                    Find[5].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[5].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[5].GetComponentInChildren<Image>().sprite = Images[12];
                box[5].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[5].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

		// page stays 2, so the next frame repeats this case.
		break;

	    // Page 3 reads monsters 13 to 18, with Images[13] to Images[18], under labels No.001 to
	    // No.006.
	    case 3:
			TextNumber[0].GetComponentInChildren<Text>().text = "No.001";
            TextNumber[1].GetComponentInChildren<Text>().text = "No.002";
            TextNumber[2].GetComponentInChildren<Text>().text = "No.003";
            TextNumber[3].GetComponentInChildren<Text>().text = "No.004";
            TextNumber[4].GetComponentInChildren<Text>().text = "No.005";
            TextNumber[5].GetComponentInChildren<Text>().text = "No.006";

            // Monster 13 goes to box[0]. If MonsterID_13_Get holds 13, the slot shows in full, and
            // Find[0] follows Find_Monster_13.
            if (MonsterManager.MonsterID_13_Get == 13)
            {
		        box[0].GetComponentInChildren<Image>().sprite = Images[13];
                box[0].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_13 == true)
                {
                    Find[0].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[0].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[0].GetComponentInChildren<Image>().sprite = Images[13];
                box[0].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[0].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 14 goes to box[1] and Find[1].
            if (MonsterManager.MonsterID_14_Get == 14)
            {
		        box[1].GetComponentInChildren<Image>().sprite = Images[14];
                box[1].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_14 == true)
                {
                    Find[1].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[1].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[1].GetComponentInChildren<Image>().sprite = Images[14];
                box[1].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[1].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 15 goes to box[2] and Find[2].
            if (MonsterManager.MonsterID_15_Get == 15)
            {
		        box[2].GetComponentInChildren<Image>().sprite = Images[15];
                box[2].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_15 == true)
                {
                    Find[2].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[2].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[2].GetComponentInChildren<Image>().sprite = Images[15];
                box[2].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[2].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 16 goes to box[3] and Find[3].
            if (MonsterManager.MonsterID_16_Get == 16)
            {
		        box[3].GetComponentInChildren<Image>().sprite = Images[16];
                box[3].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_16 == true)
                {
                    Find[3].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[3].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[3].GetComponentInChildren<Image>().sprite = Images[16];
                box[3].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[3].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 17 goes to box[4] and Find[4].
            if (MonsterManager.MonsterID_17_Get == 17)
            {
		        box[4].GetComponentInChildren<Image>().sprite = Images[17];
                box[4].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_17 == true)
                {
                    Find[4].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[4].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[4].GetComponentInChildren<Image>().sprite = Images[17];
                box[4].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[4].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 18 fills box[5] and ends page 3.
            if (MonsterManager.MonsterID_18_Get == 18)
            {
		        box[5].GetComponentInChildren<Image>().sprite = Images[18];
                box[5].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_18 == true)
                {
                    Find[5].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[5].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[5].GetComponentInChildren<Image>().sprite = Images[18];
                box[5].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[5].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

		break;

		// Page 4 reads monsters 19 to 24, with Images[19] to Images[24], under labels No.013 to
		// No.018.
		case 4:
			TextNumber[0].GetComponentInChildren<Text>().text = "No.013";
            TextNumber[1].GetComponentInChildren<Text>().text = "No.014";
            TextNumber[2].GetComponentInChildren<Text>().text = "No.015";
            TextNumber[3].GetComponentInChildren<Text>().text = "No.016";
            TextNumber[4].GetComponentInChildren<Text>().text = "No.017";
            TextNumber[5].GetComponentInChildren<Text>().text = "No.018";

            // Monster 19 goes to box[0]; an obtained value must be exactly 19 for the full-colour
            // branch.
            if (MonsterManager.MonsterID_19_Get == 19)
            {
		        box[0].GetComponentInChildren<Image>().sprite = Images[19];
                box[0].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_19 == true)
                {
                    Find[0].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[0].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[0].GetComponentInChildren<Image>().sprite = Images[19];
                box[0].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[0].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 20 goes to box[1] and Find[1].
            if (MonsterManager.MonsterID_20_Get == 20)
            {
		        box[1].GetComponentInChildren<Image>().sprite = Images[20];
                box[1].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_20 == true)
                {
                    Find[1].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[1].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[1].GetComponentInChildren<Image>().sprite = Images[20];
                box[1].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[1].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 21 goes to box[2] and Find[2].
            if (MonsterManager.MonsterID_21_Get == 21)
            {
		        box[2].GetComponentInChildren<Image>().sprite = Images[21];
                box[2].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_21 == true)
                {
                    Find[2].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[2].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[2].GetComponentInChildren<Image>().sprite = Images[21];
                box[2].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[2].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 22 goes to box[3] and Find[3].
            if (MonsterManager.MonsterID_22_Get == 22)
            {
		        box[3].GetComponentInChildren<Image>().sprite = Images[22];
                box[3].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_22 == true)
                {
                    Find[3].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[3].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[3].GetComponentInChildren<Image>().sprite = Images[22];
                box[3].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[3].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 23 goes to box[4] and Find[4].
            if (MonsterManager.MonsterID_23_Get == 23)
            {
		        box[4].GetComponentInChildren<Image>().sprite = Images[23];
                box[4].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_23 == true)
                {
                    Find[4].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[4].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[4].GetComponentInChildren<Image>().sprite = Images[23];
                box[4].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[4].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 24 fills box[5] and ends page 4.
            if (MonsterManager.MonsterID_24_Get == 24)
            {
		        box[5].GetComponentInChildren<Image>().sprite = Images[24];
                box[5].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_24 == true)
                {
                    Find[5].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[5].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[5].GetComponentInChildren<Image>().sprite = Images[24];
                box[5].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[5].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

			break;

		// Page 5 is the last page and the one page 0 wraps to. It reads monsters 25 to 30, with
		// Images[25] to Images[30], under labels No.025 to No.030, so Images needs at least 31
		// entries.
		case 5:
			TextNumber[0].GetComponentInChildren<Text>().text = "No.025";
            TextNumber[1].GetComponentInChildren<Text>().text = "No.026";
            TextNumber[2].GetComponentInChildren<Text>().text = "No.027";
            TextNumber[3].GetComponentInChildren<Text>().text = "No.028";
            TextNumber[4].GetComponentInChildren<Text>().text = "No.029";
            TextNumber[5].GetComponentInChildren<Text>().text = "No.030";

            // Monster 25 goes to box[0] and Find[0].
            if (MonsterManager.MonsterID_25_Get == 25)
            {
		        box[0].GetComponentInChildren<Image>().sprite = Images[25];
                box[0].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_25 == true)
                {
                    Find[0].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[0].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[0].GetComponentInChildren<Image>().sprite = Images[25];
                box[0].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[0].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 26 goes to box[1] and Find[1].
            if (MonsterManager.MonsterID_26_Get == 26)
            {
		        box[1].GetComponentInChildren<Image>().sprite = Images[26];
                box[1].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_26 == true)
                {
                    Find[1].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[1].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[1].GetComponentInChildren<Image>().sprite = Images[26];
                box[1].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[1].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 27 goes to box[2] and Find[2].
            if (MonsterManager.MonsterID_27_Get == 27)
            {
		        box[2].GetComponentInChildren<Image>().sprite = Images[27];
                box[2].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_27 == true)
                {
                    Find[2].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[2].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[2].GetComponentInChildren<Image>().sprite = Images[27];
                box[2].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[2].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 28 goes to box[3] and Find[3].
            if (MonsterManager.MonsterID_28_Get == 28)
            {
		        box[3].GetComponentInChildren<Image>().sprite = Images[28];
                box[3].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_28 == true)
                {
                    Find[3].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[3].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[3].GetComponentInChildren<Image>().sprite = Images[28];
                box[3].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[3].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 29 goes to box[4] and Find[4].
            if (MonsterManager.MonsterID_29_Get == 29)
            {
		        box[4].GetComponentInChildren<Image>().sprite = Images[29];
                box[4].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_29 == true)
                {
                    Find[4].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[4].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[4].GetComponentInChildren<Image>().sprite = Images[29];
                box[4].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[4].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

            // Monster 30 is the highest number read here. Five pages of six slots cover monsters 1
            // to 30.
            if (MonsterManager.MonsterID_30_Get == 30)
            {
		        box[5].GetComponentInChildren<Image>().sprite = Images[30];
                box[5].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);

                if (MonsterManager.Find_Monster_30 == true)
                {
                    Find[5].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 1f);
                }
                else
                {
                    Find[5].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
                }
            }
            else
            {
		        box[5].GetComponentInChildren<Image>().sprite = Images[30];
                box[5].GetComponentInChildren<Image>().color = new Color(0f, 0f, 0f, 0.4f);
                Find[5].GetComponentInChildren<Image>().color = new Color(255f, 255f, 255f, 0f);
            }

			break;

		// Wraps past the last page back to page 1, which is drawn on the following frame.
		case 6:
			page = 1;
			break;

		// Any other value, such as 7 or -1, leaves page and every slot and label as last drawn.
		// Nothing here brings such a value back into range.
		default:
			break;
        }
	}

    /// <summary>
    /// Tracks one press and release of mouse button 0 and reacts only on the release, using the
    /// distance from the press point. Touches also arrive this way while Unity simulates mouse
    /// input from touch, which is its default.
    /// </summary>
    void flickControll()
    {
        // タッチ開始位置を記憶
        if (Input.GetMouseButtonDown(0))
        {
            //　入力があった位置を変数に格納
            m_touchStartPos = new Vector3(Input.mousePosition.x,
            Input.mousePosition.y, Input.mousePosition.z);
        }
        // 指を離した位置を記憶
        if (Input.GetMouseButtonUp(0))
        {
            //　入力があった位置を格納
            m_touchEndPos = new Vector3(Input.mousePosition.x,
            Input.mousePosition.y, Input.mousePosition.z);

            // Deltas are in screen pixels, with positive x to the right and positive y upward.
            // Example: a press at (100,200) and a release at (180,220) give x 80 and y 20.
            float x = m_touchEndPos.x - m_touchStartPos.x;
            // The test that follows keeps only mostly horizontal drags. With x 80 and y 20 it
            // passes, but x 60 with y 70, or an exact diagonal, is ignored. A press and release in
            // the same frame set both positions in one call, giving 0 and 0, so nothing happens.
            float y = m_touchEndPos.y - m_touchStartPos.y;

            // 50以上速くフリック
            if (Mathf.Abs(y) < Mathf.Abs(x))
            {
                // Same as x >= 50, a rightward drag of at least 50 pixels. With x 80 this branch
                // runs; with x 30 neither branch runs.
                if (0 <= x-50)
                {
                    // While zukan_popup.popup_now is true, the drag produces no sound.
                    if (zukan_popup.popup_now==false)
                    {
                        // Only the sound is played; page is not changed in this method.
                        audioSource.Play();
                    }
                }
                else if (0 >= x+50)
                {
                    // Reached for x <= -50, a leftward drag of at least 50 pixels. It applies the
                    // same popup check and plays the same sound as the rightward branch.
                    if (zukan_popup.popup_now==false)
                    {
                        audioSource.Play();
                    }
                }
            }

        }
    }
}
