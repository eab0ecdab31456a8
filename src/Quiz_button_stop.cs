using UnityEngine;

public class Quiz_button_stop : MonoBehaviour {
    public AudioSource audioSource;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Plays the sound on every press, with no popup state or once-only check.
    /// </summary>
    public void PlaySE_touch()
    {
        audioSource.Play();
    }
}
