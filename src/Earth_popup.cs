using UnityEngine;

public class Earth_popup: MonoBehaviour
{
	/// <summary>
	/// A float, so the percentage division below is not integer division.
	/// </summary>
	public static float earth_grade = 0;

	public static bool mouse_down;
	public static bool mouse_enter;

	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	public static void Update ()
	{
		// The popup shows only while the pointer is inside and a tap has been registered. Any
		// other state hides it.
		if(mouse_enter == true && mouse_down == true)
			{
				earth_grade = Quiz_system.m_get_monster1 + Quiz_system.m_get_monster2 + Quiz_system.m_get_monster3 + Quiz_system.m_get_monster4 + Quiz_system.m_get_monster5;
				// Example: totals of 15 out of 30 give 50%. The result is not capped, so 33 would
				// show 110%.
				int energy = (int)((earth_grade / 30) * 100);
				// Needs an object named "Earth" with a child path popup/Text. The Find calls fail
				// if either is missing.
				GameObject earth = GameObject.Find("Earth");
				GameObject text = earth.transform.Find("popup").gameObject.transform.Find("Text").gameObject;
				text.GetComponent<UnityEngine.UI.Text>().text = "エネルギー：" + energy + "％";
				GameObject popup = earth.transform.Find("popup").gameObject;
				popup.SetActive(true);
			}
			else
			{
				GameObject earth = GameObject.Find("Earth");
				GameObject popup = earth.transform.Find("popup").gameObject;
				popup.SetActive(false);
			}
	}

	public static void Enelge_Tap_Popup()
	{
		// A tap counts only while the pointer is inside.
		if(mouse_enter)
		{
			mouse_down = true;
		}
	}

	public static void Enelge_Close()
	{
		mouse_down = false;
	}

	public static void Enelge_MouseEnter()
	{
		mouse_enter = true;
	}

	public static void Enelge_MouseOver()
	{
		// Clears mouse_enter, so the popup hides on the next Update even if mouse_down is still
		// set.
		mouse_enter = false;
	}
}
