public class Quiz_button
{
	/// <summary>
	/// Display state of an answer button; each value indexes Quiz_button_ChangeN.Element.
	/// </summary>
	public enum ButtonState
	{
		NONE = 0,
		RIGHT,		//押されたボタン (the pressed button)
		WRONG		//ほかのボタン、時間切れでは全部 (the others; all four on a time-out)
	}
}
