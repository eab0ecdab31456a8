/*
 * Counts countTime down on this object's Text, formatted to two decimals and held at zero, and
 * freezes the shown value while time_stop_state_ is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeScript : MonoBehaviour {

	public GameObject TimeOver;
	public GameObject QuestionTrue;
	public GameObject QuestionFalse;

	public float countTime = 10.00f;
	public float Qcolect;

	public bool time_stop_state_ = false;
	private float count_stop_;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(time_stop_state_ == false){
			count_stop_ = countTime;
		}

		//１秒経つごとにカウントを減らす
		//Time.deltaTimeは前回フレームにかかった時間

		countTime -= Time.deltaTime; 

	    //時間が０以下になると、０以下にならないように、０で固定
		if(countTime < 0){
			countTime = 0;
			}

		// While stopped, this undoes the decrement above by restoring the value saved on the last
		// unstopped frame, taken before that frame's own decrement; for example, 3.50 saved and
		// 3.48 shown that frame becomes 3.50 from the first stopped frame on.
		if(time_stop_state_ == true){
			countTime = count_stop_;
		}
		
		GetComponent<Text> ().text = countTime.ToString("F2") ;
		
	}
}
