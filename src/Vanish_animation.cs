/*
 * Fires the Vanish_flag trigger on its Animator according to the shared state value vanish. In
 * state 0 it fires after 2.5 seconds, or on a tap once the monster's Appearance animation has
 * played through. In state 3 it fires on the next tap, and every firing moves the state to 1.
 * Nothing runs while pauseFlag is set, and state 2, set by tutorial_flag_manager, matches no
 * branch, so that state holds this script idle.
 */
using UnityEngine;

using UnityEngine.UI;

public class Vanish_animation : MonoBehaviour
{
	//アニメーションを識別する変数
	public static int vanish = 0;

	[SerializeField]
	private Animator animator;

	//ポーズのフラグを取得する
	public static bool pauseFlag;

	float start_wait_time = 2.5f;

	// Use this for initialization
	void Start()
	{
		//最初はアニメーションが行われないように
		vanish = 0;
		start_wait_time = 2.5f;
	}

	// Update is called once per frame
	void Update()
	{

		if(!pauseFlag)
		{

		    //最初のフォワードが終わったあとに２．５秒経ったら、リターンへ移行
		    if (vanish == 0)
		    {
			    // The timer check runs before the tap check, so a frame where the timer fires
			    // moves the state to 1 and skips the tap branch for state 0.
			    start_wait_time -= Time.deltaTime;
			    //時間がたった 
			    if(start_wait_time <= 0.0f)
			    {
					start_wait_time = 2.5f;
			    	animator.SetTrigger ("Vanish_flag");
			    	vanish = 1;
			    }

		    }		

		    //画面をタップしたら
		    if (Input.GetMouseButtonUp(0))
		    {
				if (vanish == 0)
				{
					// Any tap in state 0 restarts the 2.5-second wait, even when the monster
					// animation has not finished and no trigger fires.
					start_wait_time = 2.5f;
					GameObject monster = GameObject.Find("Layout").transform.Find("Monster").transform.Find("monster").gameObject;

					//判定の確認
					Animator mon_animator = monster.GetComponent<Animator>();

					//アニメーションの判定をとる

					if (mon_animator.GetCurrentAnimatorStateInfo(0).IsName("Appearance"))
					{
						//判定
						if (mon_animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f)
						{
								animator.SetTrigger ("Vanish_flag");
								vanish = 1;

						}
					}

				}

		    	//次のページにいくとき
				if (vanish == 3)
				{
					animator.SetTrigger ("Vanish_flag");
					vanish = 1;
				}

		    }
		}

	}

    //リトライボタンを押したとき
    public void OnClick_retry()
    {

    }
}
