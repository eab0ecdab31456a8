/*
 * Plays background music that matches the active scene through one shared AudioSource that is kept
 * across scene loads. On the first run, Start finds the child "BGM_manager", enables it and stores
 * it and its AudioSource in static fields. Every frame, Update compares the active scene name with
 * the static OldBGMName. It restarts playback only when the tag for that scene's track differs, so
 * a track shared by several scenes keeps playing while moving between them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BGM_Continue : MonoBehaviour
{
    public AudioClip bgm_opening;
	public AudioClip bgm_home;
	public AudioClip bgm_quiz;
	public AudioClip bgm_clear;
	public AudioClip bgm_result_clear;
    public AudioClip bgm_category_clear;

    [SerializeField]
	public class Tutorial{
		[SerializeField]
		public int tutorialPlay;
		public Tutorial()
		{
			tutorialPlay = 0;
			
		}	
	}

	/// <summary>
	/// Tag of the track last started. It is static, so it outlives scene loads and is shared by
	/// every instance.
	/// </summary>
	public static string OldBGMName = string.Empty;
    public static float PlayTime;

    public bool DontDestroyEnabled = true;

    public static GameObject _BGMManager;
    public static AudioSource BGM;

    private Tutorial t_data;


    void Start()
    {

        // The static fields survive scene loads, so only the first instance does this setup. Later
        // instances skip it and reuse the cached source.
        if (!_BGMManager)
        {
            _BGMManager = gameObject.transform.Find("BGM_manager").gameObject;
            _BGMManager.SetActive(true);
            BGM = _BGMManager.GetComponent<AudioSource>();
            if (DontDestroyEnabled)
            {
                DontDestroyOnLoad(this);
            }
            OldBGMName = string.Empty;
        }

		t_data = SaveData.GetClass("t_Data",new Tutorial());

    }

    void Update()
    {
		if(SceneManager.GetActiveScene().name == "main")
        {
			// This is re-read every frame while in "main", so a saved change to tutorialPlay
			// switches the track without reloading the scene.
			Tutorial tutorial = SaveData.GetClass("t_Data",new Tutorial());
			if(tutorial.tutorialPlay == 2){
				// "select", "settei", "seiseki", "zukan", "Title" and "OP" set the same home tag.
				// Going from "main" to any of them therefore leaves the home track playing.
				if (OldBGMName != bgm_home.name)
				{
					BGM.clip = bgm_home;
					BGM.loop = true;
					BGM.Play();
					OldBGMName = bgm_home.name;
				}
				
			}else{
				if (OldBGMName != bgm_opening.name)
				{
					BGM.clip = bgm_opening;
					BGM.loop = true;
					BGM.Play();
					OldBGMName = bgm_opening.name;
				}
			}
        }

        if (SceneManager.GetActiveScene().name == "select")
        {
            if (OldBGMName != bgm_home.name)
            {
                BGM.clip = bgm_home;
                BGM.loop = true;
                BGM.Play();
                OldBGMName = bgm_home.name;
            }
        }

        if (SceneManager.GetActiveScene().name == "settei")
        {
            if (OldBGMName != bgm_home.name)
            {
                BGM.clip = bgm_home;
                BGM.loop = true;
                BGM.Play();
                OldBGMName = bgm_home.name;
            }
        }

        if (SceneManager.GetActiveScene().name == "seiseki")
        {
            if (OldBGMName != bgm_home.name)
            {
                BGM.clip = bgm_home;
                BGM.loop = true;
                BGM.Play();
                OldBGMName = bgm_home.name;
            }
        }

        if (SceneManager.GetActiveScene().name == "zukan")
        {
            if (OldBGMName != bgm_home.name)
            {
                BGM.clip = bgm_home;
                BGM.loop = true;
                BGM.Play();
                OldBGMName = bgm_home.name;
            }
        }

        if (SceneManager.GetActiveScene().name == "Quize")
        {
            if (OldBGMName != bgm_quiz.name)
            {
                BGM.clip = bgm_quiz;
                BGM.loop = true;
                BGM.Play();
                OldBGMName = bgm_quiz.name;
            }
        }

        // This scene and "Clear" store fixed tags instead of clip names. Moving between them
        // restarts playback because their tags differ.
        if (SceneManager.GetActiveScene().name == "result")
        {
            if (OldBGMName != "once_more1")
            {
                BGM.clip = bgm_result_clear;
                BGM.loop = true;
                BGM.Play();
                OldBGMName = "once_more1";
            }
        }

        if (SceneManager.GetActiveScene().name == "Clear")
        {
            if (OldBGMName != "once_more2")
            {
                BGM.clip = bgm_category_clear;
                // This track plays once without looping. The source then stays silent until
                // another scene sets a different tag.
                BGM.loop = false;
                BGM.Play();
                OldBGMName = "once_more2";
            }
        }

        if (SceneManager.GetActiveScene().name == "Ending")
        {
            if (OldBGMName != bgm_clear.name)
            {
                BGM.clip = bgm_clear;
                BGM.loop = true;
                BGM.Play();
                OldBGMName = bgm_clear.name;
            }
        }

		if (SceneManager.GetActiveScene().name == "Splash")
        {
            // Setting the tag to "none" stops Stop from being called every frame. The next scene
            // with a track sees a mismatch and starts its track.
            if (OldBGMName != "none")
            {
                BGM.Stop();
                OldBGMName = "none";
            }
        }	

		 // "Title" and "OP" reuse the home track.
		 if (SceneManager.GetActiveScene().name == "Title")
        {
            if (OldBGMName != bgm_home.name)
            {
                BGM.clip = bgm_home;
                BGM.loop = true;
                BGM.Play();
                OldBGMName = bgm_home.name;
            }
        }

        if (SceneManager.GetActiveScene().name == "OP")
        {
            if (OldBGMName != bgm_home.name)
            {
                BGM.clip = bgm_home;
                BGM.loop = true;
                BGM.Play();
                OldBGMName = bgm_home.name;
            }
        }
    }



}
