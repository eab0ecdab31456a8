/// <summary>
/// ScenesFadeManager's fade state under the name the scene scripts use: 1 is idle after the fade
/// in (IN), 2 starts the fade out (OUT).
/// </summary>
public class SceneFadeManager
{
	public static class FADE_SEQUENCE
	{
		public const int IN = 1;
		public const int OUT = 2;
	}

	public enum FadeState
	{
		TOP = FADE_SEQUENCE.OUT,		//最初に戻る
	}

	public static int _fade_sequence
	{
		get { return ScenesFadeManager.FadeFlag; }
		set { ScenesFadeManager.FadeFlag = value; }
	}
}
