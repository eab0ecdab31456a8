using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class ChangeSoundVolume : MonoBehaviour
{
    public Slider BGMslider;
    public Slider SEslider;
    private bool touchVolume;
    private float oldBGMVolume = 1.0f;
    private float oldSEVolume = 1.0f;
    [SerializeField]
    private AudioMixer mixer;

    [SerializeField]
    public class Option
    {
        [SerializeField]
        public float BGMVolume;
        public float SEVolume;

        public Option()
        {
            BGMVolume = 1.0f;
            SEVolume = 1.0f;
        }
    }

    public static float BGMVolume_Change = 1.0f;
    public static float SEVolume_Change = 1.0f;

    public float BGMVolume
    {
        get { return BGMVolume_Change; }
        set
        {
            // Lerp clamps the value to 0..1 and maps it to -80..0, so 0.5 gives -40.
            mixer.SetFloat("BGMVolume", Mathf.Lerp(-80, 0, value));
            BGMVolume_Change = value;
            // This marks a frame with a change; Update saves only on a later frame with no change,
            // so a drag is written once after it stops.
            touchVolume = true;
        }
    }

    public float SEVolume
    {
        get { return SEVolume_Change; }
        set
        {
            mixer.SetFloat("SEVolume", Mathf.Lerp(-80, 0, value));
            SEVolume_Change = value;
            touchVolume = true;
        }
    }

    private void Awake()
    {
        // Nothing saved means the defaults of 1.0, which is full volume on both channels.
        Option save_Data = SaveData.GetClass<Option>("o_Data", new Option());
        BGMVolume_Change = save_Data.BGMVolume;
        SEVolume_Change = save_Data.SEVolume;
        oldBGMVolume = BGMVolume_Change;
        oldSEVolume = SEVolume_Change;

        BGMslider.value = oldBGMVolume;
        SEslider.value = oldSEVolume;
    }

    private void Start()
    {
    }

    private void Update()
    {
        if (touchVolume == false)
        {
            if (oldBGMVolume != BGMVolume_Change || oldSEVolume != SEVolume_Change)
            {
                Option save_Data = SaveData.GetClass<Option>("o_Data", new Option());
                oldBGMVolume = BGMVolume_Change;
                oldSEVolume = SEVolume_Change;
                save_Data.BGMVolume = BGMVolume_Change;
                save_Data.SEVolume = SEVolume_Change;
                SaveData.SetClass("o_Data", save_Data);
                SaveData.Save();
            }
        }
        // This is reset every frame, so the save waits for the first frame after the last setter
        // call.
        touchVolume = false;
    }
}
