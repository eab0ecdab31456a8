using UnityEngine;

/// <summary>
/// Keeps each save block as JSON in PlayerPrefs under its key. GetClass gives a new object on each
/// call, so two copies read from one key stay apart.
/// </summary>
public class SaveData
{
	public static T GetClass<T>(string key, T defaultValue)
	{
		if (!PlayerPrefs.HasKey(key))
		{
			return defaultValue;
		}
		return JsonUtility.FromJson<T>(PlayerPrefs.GetString(key));
	}

	public static void SetClass<T>(string key, T obj)
	{
		PlayerPrefs.SetString(key, JsonUtility.ToJson(obj));
	}

	//ファイルに書き出す
	public static void Save()
	{
		PlayerPrefs.Save();
	}
}
