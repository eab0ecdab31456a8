/// <summary>
/// ScenesFadeManager's menu choice and scene routing under the names the scene scripts use.
/// </summary>
public class SceneChangeManager
{
	public static int MainMenu_Selected
	{
		get { return ScenesFadeManager.Selected_MainMenu; }
		set { ScenesFadeManager.Selected_MainMenu = value; }
	}

	public static void SceneChange()
	{
		ScenesFadeManager.SceneChange();
	}
}
