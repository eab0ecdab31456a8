using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// A button that also reports the pointer going down, up, in and out. onMouseOver is raised when
/// the pointer leaves.
/// </summary>
public class ButtonEx : Button
{
	public UnityEvent onTouchDown = new UnityEvent();
	public UnityEvent onTouchUp = new UnityEvent();
	public UnityEvent onMouseEnter = new UnityEvent();
	public UnityEvent onMouseOver = new UnityEvent();

	public override void OnPointerDown(PointerEventData eventData)
	{
		base.OnPointerDown(eventData);
		onTouchDown.Invoke();
	}

	public override void OnPointerUp(PointerEventData eventData)
	{
		base.OnPointerUp(eventData);
		onTouchUp.Invoke();
	}

	public override void OnPointerEnter(PointerEventData eventData)
	{
		base.OnPointerEnter(eventData);
		onMouseEnter.Invoke();
	}

	public override void OnPointerExit(PointerEventData eventData)
	{
		base.OnPointerExit(eventData);
		onMouseOver.Invoke();
	}
}
