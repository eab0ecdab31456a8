/*
 * Holds quiz data: Start loads the resource named quiz as a Question, and the nested serializable
 * Sheet and Param classes describe sheets of quiz entries.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class textLoad : MonoBehaviour
{
	public Question quiestion; /* XMLを格納する時の親 */
	public List<Sheet> sheets = new List<Sheet>();  /* シート情報を格納 */

	/// <summary>
	/// The as cast leaves quiestion null when the resource is missing or is not a Question.
	/// </summary>
	void Start ()
	{
		/* Resource直下のXMLをキャスト */
		quiestion = Resources.Load("quiz") as Question;
	}
	
	void Update ()
	{
	
	}

	[System.Serializable]
	public class Sheet
	{
		public string ID = string.Empty;
		public List<Param> list = new List<Param>();
	}


	[System.Serializable]
	public class Param
	{
		public int ID;  /* ID */
		public int genre;  /* ジャンル */
		public string Quiz; /* クイズ文 */
	}
}
