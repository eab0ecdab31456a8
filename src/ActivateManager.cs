using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Networking;

/// <summary>
/// Shows this device's activation code, asking the backend for one only when none has been saved
/// yet.
/// </summary>
public class ActivateManager : MonoBehaviour
{
    public static string Active_ID = string.Empty;
    [SerializeField]
    public class ActivateIDCoder
    {
        [SerializeField]
        public string acid;

        public ActivateIDCoder()
        {
            acid = string.Empty;
        }
    }
    public Text activateCodeText;

    // Use this for initialization
    void Start()
    {
        ActivateIDCoder a_data = SaveData.GetClass("aic_Data", new ActivateIDCoder());
        // An empty acid means no code is stored, so the request runs; otherwise the saved code is
        // shown with no network call.
        if (a_data.acid == string.Empty)
        {
            StartCoroutine(Avtivate_DataBase_Request());
        }
        else
        {
            activateCodeText.text = a_data.acid.ToString();
        }

    }
    public IEnumerator Avtivate_DataBase_Request()
    {
        string udid = SystemInfo.deviceUniqueIdentifier;

        string openURL = "http://quiz-backend.example/api4/activatecode.php?code=0&udid=" + udid;
        Debug.Log(openURL);

        UnityWebRequest www = UnityWebRequest.Get(openURL);
        // Any body that arrives is shown and saved as the code; only a network error leaves the
        // saved value unchanged.
        yield return www.Send();
        if (www.isNetworkError)
        {
            Debug.Log(www.error);
        }
        else
        {
            Debug.Log(www.downloadHandler.text);
            activateCodeText.text = www.downloadHandler.text;
            ActivateIDCoder a_data = SaveData.GetClass("aic_Data", new ActivateIDCoder());
            a_data.acid = activateCodeText.text;
            SaveData.SetClass("aic_Data", a_data);
            SaveData.Save();
        }
    }
    /// <summary>
    /// Each line of the list is read as "id label status", split on single spaces; lines with fewer
    /// than three fields are skipped.
    /// </summary>
    public IEnumerator Avtivate_Text_Request()
    {
        string openURL = "http://quiz-backend.example/api4/activateiddata.txt";
        Debug.Log(openURL);

        UnityWebRequest www = UnityWebRequest.Get(openURL);
        yield return www.Send();

        if (www.isNetworkError)
        {
            Debug.Log(www.error);
        }
        else
        {

            Debug.Log(www.downloadHandler.text);

            string activate_text = www.downloadHandler.text;
            string[] lines = activate_text.Split(new[] { "\n" }, System.StringSplitOptions.None);
            string udid = SystemInfo.deviceUniqueIdentifier;
            ActivateIDCoder a_data = SaveData.GetClass("aic_Data", new ActivateIDCoder());

            for (int i = 0; i < lines.Length; i++)
            {
                string[] codes = lines[i].Split(' ');
                if (codes.Length < 3)
                {
                    continue;
                }

                // The first line whose status is "none" and whose id is not the saved one is
                // claimed; the loop stops after the first claim or match.
                if (codes[2] == "none" && a_data.acid != codes[0])
                {
                    activateCodeText.text = codes[1];
                    // Active_ID is set before acid is overwritten, so it holds the earlier saved
                    // id, not codes[0].
                    Active_ID = a_data.acid;
                    a_data.acid = codes[0];
                    SaveData.SetClass("aic_Data", a_data);
                    SaveData.Save();
                    openURL = "http://quiz-backend.example/api4/activateset.php?id=" + codes[0] + "&deviceid=" + udid;
                    Debug.Log(openURL);
                    www = UnityWebRequest.Get(openURL);
                    yield return www.Send();

                    if (www.isNetworkError)
                    {
                        Debug.Log(www.error);
                    }
                    else
                    {
                        Debug.Log(www.downloadHandler.text);
                    }

                    break;
                }
                // A line matching the saved id, or whose third field equals this device's id, only
                // updates the shown label.
                if (a_data.acid == codes[0] || codes[2] == udid)
                {
                    activateCodeText.text = codes[1];
                    Active_ID = a_data.acid;
                    break;
                }
            }

        }
    }
    void Update()
    {

    }
}
