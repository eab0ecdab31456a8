/*
 * Gives buttons handlers that play a click sound and raise the static NEXT or BACK page flags;
 * nothing in this class sets the flags back to false.
 */
using UnityEngine;
using UnityEngine.UI;

public class zukan_Feed_page : MonoBehaviour
{
	public static bool NEXT = false;
	public static bool BACK = false;

	public AudioSource audioSource;

	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

    //クリック音
    public void PlaySE_touch()
    {
        audioSource.Play();
    }

	//タッチしたらスライドさせる
	public void NextPage()
	{
		NEXT = true;
	}
	public void BackPage()
	{
		BACK = true;
	}
}
