/*
 * Plays a touch sound at most once, and only after the popup's "popup" animation state has
 * finished playing. The static flag records the play and blocks repeats until Init resets it.
 */
using UnityEngine;

public class Quiz_button_continue : MonoBehaviour {
    /// <summary>
    /// Static, so one guard is shared by every instance, and it stays true until Init is called.
    /// </summary>
    public static bool popup_onceTouch_Flag=false;
    public AudioSource audioSource;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// 初期化
    /// </summary>
    public static void Init()
    {
        //使用していたフラグを初期化
        popup_onceTouch_Flag = false;
    }

    public void PlaySE_touch()
    {
        // PopUp内のstate確認
        GameObject popUpObj = GameObject.Find("Layout").transform.Find("Stop").transform.Find("popup").gameObject;
        // A missing Layout, Stop or popup object in the lookup above causes a null reference error
        // here or earlier.
        Animator popAnim = popUpObj.GetComponent<Animator>();
        // A normalizedTime of 1 or more means the state has played through, so taps during the
        // animation do nothing.
        if (popAnim.GetCurrentAnimatorStateInfo(0).IsName("popup"))
        {
            //ポップアップが出ていて再生終了かつフラグが出ていなければ
            if(popAnim.GetCurrentAnimatorStateInfo(0).normalizedTime >=1 && !popup_onceTouch_Flag )
            {
                //効果音出す
                audioSource.Play();
                // Later taps are ignored until Init clears the flag.
                popup_onceTouch_Flag = true;
            }
        }
    }
}
