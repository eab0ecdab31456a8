/*
 * Steps a tutorial overlay through its pages. Each onClick advances push_button, up to 3. Update
 * shows Element[push_button] for pages 0 to 2, and at 3 plays the exit animations and hides the
 * panel. setteitutorial_play is 0 before the closing animations, 1 once the next-vanish state has
 * started and 2 once the exit triggers have fired, so each step happens only once.
 */
using UnityEngine;
using UnityEngine.UI;

public class setteitutorialManager : MonoBehaviour {

	public Image tutorialImage;
	public Sprite[]Element;
	public int push_button;
	private int setteitutorial_play;
	private GameObject layout;
	private GameObject m_panel;
	private GameObject text;
	private GameObject m_background;
	private GameObject next;
	private GameObject home;
	public AudioSource audioSource;


	// Use this for initialization
	void Start () {
		layout = GameObject.Find ("tutorial_layout");
		m_panel = layout.transform.Find ("tutorial").gameObject;
		m_background = layout.transform.Find ("tutorial_back").gameObject;

		next = m_panel.transform.Find ("next_button").gameObject;
		home = m_panel.transform.Find ("home_button").gameObject;

		GameObject docter = layout.transform.Find ("docter").gameObject;
		GameObject kids = layout.transform.Find ("twin_kids").gameObject;

		setteitutorial_play = 0;
		m_panel.SetActive (true);
		m_background.SetActive (true);
		docter.SetActive (true);
		kids.SetActive (true);
		// The next and home buttons start hidden, and nothing in this class shows them.
		next.SetActive(false);
		home.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {

		switch (push_button)
		{
		case 0:
			if (tutorialImage.sprite != Element [0])
			{
				tutorialImage.sprite = Element [0];
			}
			break;
		case 1:
			if (tutorialImage.sprite != Element [1])
			{
				tutorialImage.sprite = Element [1];
			}
			break;
		case 2:
			if (tutorialImage.sprite != Element [2])
			{
				tutorialImage.sprite = Element [2];
			}

			GameObject panel = layout.transform.Find ("tutorial").gameObject;
			Animator panel_anim = panel.GetComponent<Animator>();

			if (setteitutorial_play == 0)
			{
				// Starting at normalized time 1 jumps to the end of tutorial_next_vanish, which is
				// the condition case 3 waits for.
				panel_anim.Play("tutorial_next_vanish", 0, 1f);
				setteitutorial_play = 1;
			}
			break;
		case 3:
			panel = layout.transform.Find ("tutorial").gameObject;
			panel_anim = panel.GetComponent<Animator>();
			GameObject docter = layout.transform.Find ("docter").gameObject;
			Animator docter_anim = docter.GetComponent<Animator>();
			GameObject kids = layout.transform.Find ("twin_kids").gameObject;
			Animator kids_anim = kids.GetComponent<Animator>();

			// The exit triggers fire only if case 2 already set the flag to 1. The flag then
			// becomes 2 either way, so they never repeat.
			if (panel_anim.GetCurrentAnimatorStateInfo (0).IsName ("tutorial_next_vanish"))
			{
				if (panel_anim.GetCurrentAnimatorStateInfo (0).normalizedTime >= 1.0f)
				{
					Vanish_animation.vanish = 2;
					if (setteitutorial_play == 1)
					{
						panel_anim.SetTrigger ("Vanish_flag");


						Animator back_anim = m_background.GetComponent<Animator>();

						docter_anim.SetTrigger ("out");
						kids_anim.SetTrigger ("out");
						back_anim.Play ("back_fadein", 0, 0f);
					}
					setteitutorial_play = 2;
				}
			}

			if (panel_anim.GetCurrentAnimatorStateInfo (0).IsName ("tutorial_popup_vanish"))
			{
				if (panel_anim.GetCurrentAnimatorStateInfo (0).normalizedTime >= 1.0f)
				{
					m_panel.SetActive (false);
					m_background.SetActive (false);
				}
			}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Ignored once push_button reaches 3, so the sound plays only when the page actually advances.
	/// </summary>
	public void onClick()
	{
		if (push_button < 3)
		{
			++push_button;
			audioSource.Play ();
		}
	}

	/// <summary>
	/// The sound plays on every call, but the reset runs only when setteitutorial_play is not 0. It
	/// puts push_button back to 0, replays tutorial_popup and both character in-animations from the
	/// start, and hides the next and home buttons as Start does.
	/// </summary>
	public void Init()
	{
		audioSource.Play ();
		if (setteitutorial_play != 0)
		{
			m_panel.SetActive (true);
			layout.SetActive (true);

			GameObject panel = layout.transform.Find ("tutorial").gameObject;
			Animator panel_anim = panel.GetComponent<Animator>();
			panel_anim.Play ("tutorial_popup", 0, 0f);
			push_button = 0;
			setteitutorial_play = 0;

			GameObject docter = layout.transform.Find ("docter").gameObject;
			GameObject kids = layout.transform.Find ("twin_kids").gameObject;
			m_background.SetActive (true);
			docter.SetActive (true);
			kids.SetActive (true);
			next.SetActive (false);
			home.SetActive (false);

			Animator docter_anim = docter.GetComponent<Animator>();
			docter_anim.Play ("docter_in");
			Animator kids_anim = kids.GetComponent<Animator>();
			kids_anim.Play ("kids_in");



		}
	}
}
