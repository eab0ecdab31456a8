public class Quiz_button
{
	/// <summary>
	/// Display state of an answer button; each value indexes Quiz_button_ChangeN.Element.
	/// </summary>
	public enum ButtonState
	{
		NONE = 0,
		RIGHT,		//正解
		WRONG		//不正解
	}
}
