using UnityEngine;
using UnityEngine.SceneManagement;

public class Back_main_settei : MonoBehaviour {
    public AudioSource audioSource;
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void PlaySE_touch()
    {
        // The sound plays only while the fade sequence is IN, so taps during a fade stay silent.
        if (SceneFadeManager._fade_sequence == SceneFadeManager.FADE_SEQUENCE.IN)
        {
            audioSource.Play();
        }
    }
    public void SceneLoad()
    {
    }
    public void SceneChange()
    {
        // This is ignored unless the fade is IN, so repeated taps cannot restart a fade-out that
        // is already running.
        if (SceneFadeManager._fade_sequence == SceneFadeManager.FADE_SEQUENCE.IN)
        {
            SceneChangeManager.MainMenu_Selected = 5;
            SceneFadeManager._fade_sequence = SceneFadeManager.FADE_SEQUENCE.OUT;
        }
    }
}
