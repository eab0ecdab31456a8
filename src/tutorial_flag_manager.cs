/*
 * Runs a three-page tutorial popup and stores how far the player got. Start loads the saved
 * progress and shows the popup only when it is 0. Each onClick call raises push_button, up to 3.
 * Update shows the matching sprite, and on page 3 it plays the exit animations and saves progress
 * 2. tutorial_play moves from 0 to 1 on page 2 and from 1 to 2 on page 3.
 */
using UnityEngine;
using UnityEngine.UI;


public class tutorial_flag_manager : MonoBehaviour {		

	public static int tutorial_play = 0;		//0のときに表示する

	/// <summary>
	/// Current page, 0 to 3, raised only by onClick; it indexes Element, so Element needs at least
	/// three sprites.
	/// </summary>
	public int push_button;

	[SerializeField]
	public class Tutorial{
		[SerializeField]
		public int tutorialPlay = 0;
	}
	GameObject layout;
	GameObject m_panel;
	GameObject text;
	GameObject m_background;
	GameObject next;
	GameObject home;


	//パネル用の変数を作る
	public Image tutorialImage;

	//Sprite用の変数を作る
	public Sprite[] Element;

	//サウンド
	public  AudioSource audioSource;

	//---------チュートリアルの変数-------------
	private Tutorial t_data;
	// Use this for initialization
	void Start () {

		layout = GameObject.Find("tutorial_layout");
		m_panel = layout.transform.Find("tutorial").gameObject;
		m_background = layout.transform.Find("tutorial_back").gameObject;
		next = m_panel.transform.Find("next_button").gameObject;
		home = m_panel.transform.Find("home_button").gameObject;
		GameObject docter = layout.transform.Find("docter").gameObject;
		GameObject twin_kid = layout.transform.Find("twin_kids").gameObject;

		// Reads the progress that case 3 saves under the same key, t_Data.
		t_data = SaveData.GetClass<Tutorial>("t_Data", new Tutorial());
		tutorial_play = t_data.tutorialPlay;


		//フラグによって処理を分岐する
		if (tutorial_play == 0)
		{
			// Only a first run, with progress 0, shows the popup, backdrop and characters;
			// otherwise these objects keep their state from the scene.
			m_panel.SetActive(true);
			m_background.SetActive(true);
			docter.SetActive(true);
			twin_kid.SetActive(true);

			next.SetActive(false);
			home.SetActive(false);
		}

	}
	
	// Update is called once per frame
	void Update () {

		switch(push_button)
		{
			case 0:tutorialImage.sprite = Element[0];break;
		    case 1:tutorialImage.sprite = Element[1];break;
		    case 2: 
				tutorialImage.sprite = Element[2];
				GameObject panel = layout.transform.Find("tutorial").gameObject;
				Animator anim = panel.GetComponent<Animator>();

				if(tutorial_play == 0)
				{
					// Jumps straight to the end of tutorial_next_vanish, normalized time 1.0; the
					// progress check makes this happen only once.
					anim.Play("tutorial_next_vanish", 0, 1.0f);
					tutorial_play = 1;

				}
				
		    break;
		    case 3:      

			panel = layout.transform.Find("tutorial").gameObject;
			anim = panel.GetComponent<Animator>();
			// Copied every frame on page 3, but written to storage only by the save below.
			t_data.tutorialPlay = tutorial_play;

			//docterの退場を行う
			GameObject docter = layout.transform.Find("docter").gameObject;
			Animator d_anim = docter.GetComponent<Animator>();

			GameObject twin_kid = layout.transform.Find("twin_kids").gameObject;
			Animator t_anim = twin_kid.GetComponent<Animator>();

			//アニメーションを取り出す
			//アニメーションの判定をとる
			if (anim.GetCurrentAnimatorStateInfo(0).IsName("tutorial_next_vanish"))
			{

				//判定
				if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f)
				{
					// State 2 keeps Vanish_animation from firing its own trigger while the
					// tutorial exits.
					Vanish_animation.vanish = 2;
					// Progress 1 means this run came through page 2, so the exit animations start
					// only then, and only once, because progress becomes 2 right after.
					if (tutorial_play == 1)
					{
						anim.SetTrigger("Vanish_flag");

						Animator back_anime = m_background.GetComponent<Animator>();

						//アニメーションの呼び出す
						d_anim.SetTrigger("out");
						t_anim.SetTrigger("out");
						back_anime.Play("back_fadein", 0, 0.0f);
					}
					
					//どこまでチュートリアル進めたかのフラグを立てる

					tutorial_play = 2;
					t_data.tutorialPlay = tutorial_play;
					// This branch repeats each frame while the panel stays in the finished
					// tutorial_next_vanish state, so the save can run several times.
					SaveData.SetClass<Tutorial>("t_Data", t_data);
					SaveData.Save();
				}

			}

				//アニメーションの判定をとる
				if (anim.GetCurrentAnimatorStateInfo(0).IsName("tutorial_popup_vanish"))
				{

					//判定 
					if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f)
					{
						// Once the popup's vanish animation has played through, the panel and
						// backdrop are hidden.
						m_panel.SetActive(false);
						m_background.SetActive(false);
					}
					
				}

		    break;
		 }
	}

	public void onClick(){

		// Stops at page 3, so extra clicks play no sound and change nothing.
		if(push_button < 3){
			push_button ++;
			audioSource.Play();
		}
	}
			
}
