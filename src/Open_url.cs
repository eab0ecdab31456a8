/*
 * Opens an external web page from a UI event, but only while SceneFadeManager reports its IN
 * sequence.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement; // シーン遷移に必須

public class Open_url : MonoBehaviour
{
    public void Link(){
        if (SceneFadeManager._fade_sequence == SceneFadeManager.FADE_SEQUENCE.IN) {
            Application.OpenURL("https://gourmet.dmkt-sp.jp/gourmet/lunchpassport?utm_campaign=NonGscChallenge&utm_medium=cpc&utm_source=google&gclid=EAIaIQobChMIlfOLnoXF1gIVjQQqCh2uGAdfEAAYASAAEgKwmvD_BwE");
        }
    }
	
}
