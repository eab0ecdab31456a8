/*
 * Runs a five-slot carousel of category icons, each with a flag beside it. A horizontal swipe
 * shifts every icon and flag one slot along, and a tap on the icon in the front slot starts the
 * fade out of this scene. Start places the icons from the static Selected_Category. flickControll
 * reads the mouse button as a swipe or a tap and calls iconRotationSetting to rotate four parallel
 * target arrays. iconRotation eases each object toward its targets every frame and writes back to
 * Selected_Category whichever icon now targets the front slot.
 */
using UnityEngine;

public class Select : MonoBehaviour
{
	/// <summary>
	/// Static, so it keeps its value after this component is destroyed. Start reads it to choose
	/// which icon begins in front, and iconRotation rewrites it whenever the front icon changes. It
	/// holds Categorized values cast to int.
	/// </summary>
	public static int Selected_Category = (int)Categorized.RECIPE;

	/// <summary>
	/// Items are matched by index: icon i, flag i and entry i of m_toPos, m_toScale, m_toFlagPos
	/// and m_toFlagScale all describe one carousel item. These arrays therefore need the same
	/// length, and Start writes indices 0 to 4.
	/// </summary>
	public GameObject[] m_icon;
	public Vector3[] m_toPos;
	public Vector3[] m_toSetFlgPos;
	public GameObject[] m_flag;
	public Vector3[] m_toFlagPos;
	public GameObject[] m_clearword;
	/// <summary>
	/// Target scales per icon and per flag. Awake sizes them from m_icon and m_flag, and the
	/// rotation moves them along with the positions, so each slot keeps its own scale.
	/// </summary>
	private Vector3[] m_toScale;
	private Vector3[] m_toFlagScale;
	/// <summary>
	/// Factor for the per-frame Lerp. At 60 fps, Time.deltaTime * 7.5 is 0.125, so each frame
	/// closes an eighth of the remaining gap and the motion slows as it nears the target.
	/// </summary>
	private const float	ROTATION_SPEED = 7.5f;
	private const float MIN_DIST = 0.1f;
	/// <summary>
	/// Screen-space mouse positions at button down and button up; their difference decides between
	/// a swipe and a tap.
	/// </summary>
	private Vector3 m_touchStartPos;
	private Vector3 m_touchEndPos;
	/// <summary>
	/// The icon that currently targets the front slot, set by iconRotation. Only a tap on this
	/// object starts the scene change.
	/// </summary>
	private GameObject m_obj;

	/// <summary>
	/// These values leave the class only as ints, through Selected_Category, which other scripts
	/// read.
	/// </summary>
	private enum Categorized{
		KIDS = 1,
		COUPON = 2,
		RECIPE = 3,
		EATINGOUT = 4,
		INFORMATION = 5
	}

	private Categorized categorized;
	public AudioSource audioSource;

	/// <summary>
	/// Captures each icon's and flag's scene scale before Start rearranges anything. The loop
	/// indexes m_flag with the icon count, so m_flag needs at least as many entries as m_icon.
	/// </summary>
	void Awake()
	{
		m_toScale = new Vector3[m_icon.Length];
		m_toFlagScale = new Vector3[m_flag.Length];

		for (int i = 0; i < m_icon.Length; i++) {
			m_toScale [i] = m_icon [i].transform.localScale;
			m_toFlagScale[i] = m_flag[i].transform.localScale;
		}
	}

	/// <summary>
	/// Lays out the carousel so the icon for Selected_Category sits in the front slot at (0, 0.6,
	/// -0.2). Each case is the RECIPE layout rotated. For KIDS, every slot moves one index up, so
	/// icon 1 gets the front position and icon 0 gets the last one. The scales captured in Awake
	/// rotate the same way, so each slot keeps the size its scene icon had.
	/// </summary>
	void Start()
	{
		switch (Selected_Category)
		{
			case (int)Categorized.RECIPE:
				// send index of element -> possition
				// destination
				m_toPos [0] = new Vector3 (0.0f, 0.6f, -0.2f);
				m_toPos [1] = new Vector3 (-2.5f, 1.5f, -0.1f);
				m_toPos [2] = new Vector3 (-1.2f, 3.1f, 0.0f);
				m_toPos [3] = new Vector3 (1.2f, 3.1f, 0.0f);
				m_toPos [4] = new Vector3 (2.5f, 1.5f, -0.1f);

				// Re-reads the scales Awake stored, so in this layout every icon keeps its own
				// scene scale.
				m_toScale[0] = m_icon[0].transform.localScale;
				m_toScale[1] = m_icon[1].transform.localScale;
				m_toScale[2] = m_icon[2].transform.localScale;
				m_toScale[3] = m_icon[3].transform.localScale;
				m_toScale[4] = m_icon[4].transform.localScale;

				m_toFlagPos[0] = new Vector3 (0.3f, 2f, 0.0f);
				m_toFlagPos[1] = new Vector3 (-2.2f, 2.5f, 0.0f);
				m_toFlagPos[2] = new Vector3 (-0.85f, 3.8f, 0.0f);
				m_toFlagPos[3] = new Vector3 (1.6f, 3.8f, 0.0f);
				m_toFlagPos[4] = new Vector3 (2.8f, 2.5f, 0.0f);

				m_toFlagScale[0] = m_flag[0].transform.localScale;
				m_toFlagScale[1] = m_flag[1].transform.localScale;
				m_toFlagScale[2] = m_flag[2].transform.localScale;
				m_toFlagScale[3] = m_flag[3].transform.localScale;
				m_toFlagScale[4] = m_flag[4].transform.localScale;
				break;

			case (int)Categorized.KIDS:
				// send index of element -> possition
				// destination
				m_toPos [1] = new Vector3 (0.0f, 0.6f, -0.2f);
				m_toPos [2] = new Vector3 (-2.5f, 1.5f, -0.1f);
				m_toPos [3] = new Vector3 (-1.2f, 3.1f, 0.0f);
				m_toPos [4] = new Vector3 (1.2f, 3.1f, 0.0f);
				m_toPos [0] = new Vector3 (2.5f, 1.5f, -0.1f);

				// Icon 1 now targets icon 0's scene slot, so it takes icon 0's scene scale, and so
				// on around the ring; icon 0 takes icon 4's.
				m_toScale[0] = m_icon[4].transform.localScale;
				m_toScale[1] = m_icon[0].transform.localScale;
				m_toScale[2] = m_icon[1].transform.localScale;
				m_toScale[3] = m_icon[2].transform.localScale;
				m_toScale[4] = m_icon[3].transform.localScale;

				m_toFlagPos[1] = new Vector3 (0.3f, 2f, 0.0f);
				m_toFlagPos[2] = new Vector3 (-2.2f, 2.5f, 0.0f);
				m_toFlagPos[3] = new Vector3 (-0.85f, 3.8f, 0.0f);
				m_toFlagPos[4] = new Vector3 (1.6f, 3.8f, 0.0f);
				m_toFlagPos[0] = new Vector3 (2.8f, 2.5f, 0.0f);

				m_toFlagScale[0] = m_flag[4].transform.localScale;
				m_toFlagScale[1] = m_flag[0].transform.localScale;
				m_toFlagScale[2] = m_flag[1].transform.localScale;
				m_toFlagScale[3] = m_flag[2].transform.localScale;
				m_toFlagScale[4] = m_flag[3].transform.localScale;
				break;

			// An unknown value leaves the inspector arrays and the Awake scales as they are.
			default:
				break;

			case (int)Categorized.EATINGOUT:
				// send index of element -> possition
				// destination
				m_toPos [2] = new Vector3 (0.0f, 0.6f, -0.2f);
				m_toPos [3] = new Vector3 (-2.5f, 1.5f, -0.1f);
				m_toPos [4] = new Vector3 (-1.2f, 3.1f, 0.0f);
				m_toPos [0] = new Vector3 (1.2f, 3.1f, 0.0f);
				m_toPos [1] = new Vector3 (2.5f, 1.5f, -0.1f);

				m_toScale[0] = m_icon[3].transform.localScale;
				m_toScale[1] = m_icon[4].transform.localScale;
				m_toScale[2] = m_icon[0].transform.localScale;
				m_toScale[3] = m_icon[1].transform.localScale;
				m_toScale[4] = m_icon[2].transform.localScale;

				m_toFlagPos[2] = new Vector3 (0.3f, 2f, 0.0f);
				m_toFlagPos[3] = new Vector3 (-2.2f, 2.5f, 0.0f);
				m_toFlagPos[4] = new Vector3 (-0.85f, 3.8f, 0.0f);
				m_toFlagPos[0] = new Vector3 (1.6f, 3.8f, 0.0f);
				m_toFlagPos[1] = new Vector3 (2.8f, 2.5f, 0.0f);

				m_toFlagScale[0] = m_flag[3].transform.localScale;
				m_toFlagScale[1] = m_flag[4].transform.localScale;
				m_toFlagScale[2] = m_flag[0].transform.localScale;
				m_toFlagScale[3] = m_flag[1].transform.localScale;
				m_toFlagScale[4] = m_flag[2].transform.localScale;
				break;

			case (int)Categorized.COUPON:
				// send index of element -> possition
				// destination
				m_toPos [3] = new Vector3 (0.0f, 0.6f, -0.2f);
				m_toPos [4] = new Vector3 (-2.5f, 1.5f, -0.1f);
				m_toPos [0] = new Vector3 (-1.2f, 3.1f, 0.0f);
				m_toPos [1] = new Vector3 (1.2f, 3.1f, 0.0f);
				m_toPos [2] = new Vector3 (2.5f, 1.5f, -0.1f);

				m_toScale[0] = m_icon[2].transform.localScale;
				m_toScale[1] = m_icon[3].transform.localScale;
				m_toScale[2] = m_icon[4].transform.localScale;
				m_toScale[3] = m_icon[0].transform.localScale;
				m_toScale[4] = m_icon[1].transform.localScale;

				m_toFlagPos[3] = new Vector3 (0.3f, 2f, 0.0f);
				m_toFlagPos[4] = new Vector3 (-2.2f, 2.5f, 0.0f);
				m_toFlagPos[0] = new Vector3 (-0.85f, 3.8f, 0.0f);
				m_toFlagPos[1] = new Vector3 (1.6f, 3.8f, 0.0f);
				m_toFlagPos[2] = new Vector3 (2.8f, 2.5f, 0.0f);

				m_toFlagScale[0] = m_flag[2].transform.localScale;
				m_toFlagScale[1] = m_flag[3].transform.localScale;
				m_toFlagScale[2] = m_flag[4].transform.localScale;
				m_toFlagScale[3] = m_flag[0].transform.localScale;
				m_toFlagScale[4] = m_flag[1].transform.localScale;
				break;

			case (int)Categorized.INFORMATION:
				// send index of element -> possition
				// destination
				m_toPos [4] = new Vector3 (0.0f, 0.6f, -0.2f);
				m_toPos [0] = new Vector3 (-2.5f, 1.5f, -0.1f);
				m_toPos [1] = new Vector3 (-1.2f, 3.1f, 0.0f);
				m_toPos [2] = new Vector3 (1.2f, 3.1f, 0.0f);
				m_toPos [3] = new Vector3 (2.5f, 1.5f, -0.1f);

				m_toScale[0] = m_icon[1].transform.localScale;
				m_toScale[1] = m_icon[2].transform.localScale;
				m_toScale[2] = m_icon[3].transform.localScale;
				m_toScale[3] = m_icon[4].transform.localScale;
				m_toScale[4] = m_icon[0].transform.localScale;

				m_toFlagPos[4] = new Vector3 (0.3f, 2f, 0.0f);
				m_toFlagPos[0] = new Vector3 (-2.2f, 2.5f, 0.0f);
				m_toFlagPos[1] = new Vector3 (-0.85f, 3.8f, 0.0f);
				m_toFlagPos[2] = new Vector3 (1.6f, 3.8f, 0.0f);
				m_toFlagPos[3] = new Vector3 (2.8f, 2.5f, 0.0f);

				m_toFlagScale[0] = m_flag[1].transform.localScale;
				m_toFlagScale[1] = m_flag[2].transform.localScale;
				m_toFlagScale[2] = m_flag[3].transform.localScale;
				m_toFlagScale[3] = m_flag[4].transform.localScale;
				m_toFlagScale[4] = m_flag[0].transform.localScale;
				break;

		}
	}

	/// <summary>
	/// Input is read before movement, so a swipe's new targets are eased toward, and
	/// Selected_Category is updated, in the same frame.
	/// </summary>
	void Update()
	{
		flickControll ();
		iconRotation ();
	}

	/// <summary>
	/// Rotates the four target arrays by one entry with wraparound. With "left", each index takes
	/// the value of the next one and the last index takes the old first, so [A,B,C,D,E] becomes
	/// [B,C,D,E,A]. "right" does the reverse and gives [E,A,B,C,D]. From the RECIPE layout, left
	/// puts the front position on icon 4 (INFORMATION) and right puts it on icon 1 (KIDS). Any
	/// other string changes nothing.
	/// </summary>
	private void iconRotationSetting(string directon)
	{
		// if number of icons and number of postiotion is not same, this method is error. 
		if (m_icon.Length != m_toPos.Length)
		{
			Debug.Log ("fault length icon or toPos.");
			return;
		}

		// While at index 0 the loop reads index 1, so at least two icons are needed. The
		// temporaries hold entry 0 until the last index receives it, so their starting values are
		// overwritten before use.
		if (directon == "left")
		{
			Vector3 tmpVec = new Vector3 (0.0f, 0.0f, 0.0f);
			Vector3 tmpScale = new Vector3 (10.0f, 10.0f, 10.0f);
			Vector3 tmpFlagVec = new Vector3 (0.0f, 0.0f, 0.0f);
			Vector3 tmpFlagScale = new Vector3 (10.0f, 10.0f, 10.0f);

			for (int i = 0; m_icon.Length > i; i++)
			{
				if(0 == i)
				{
					tmpVec = m_toPos[i];
					m_toPos[i] = m_toPos[i+1];

					tmpFlagVec = m_toFlagPos[i];
					m_toFlagPos[i] = m_toFlagPos[i+1];

					tmpScale = m_toScale[i];
					m_toScale[i] = m_toScale[i+1];

					tmpFlagScale = m_toFlagScale[i];
					m_toFlagScale[i] = m_toFlagScale[i+1];
				}
				else if(m_toPos.Length - 1 != i)
				{
					m_toPos[i] = m_toPos[i+1];
					m_toFlagPos[i] = m_toFlagPos[i+1];
					m_toScale[i] = m_toScale[i+1];
					m_toFlagScale[i] = m_toFlagScale[i+1];
				}
				else
				{
					m_toPos[i] = tmpVec;
					m_toFlagPos[i] = tmpFlagVec;
					m_toScale[i] = tmpScale;
					m_toFlagScale[i] = tmpFlagScale;
				}
			}
		}
		else if (directon == "right")
		{
			Vector3 tmpVec = new Vector3 (0.0f, 0.0f, 0.0f);
			Vector3 tmpScale = new Vector3 (10.0f, 10.0f, 10.0f);
			Vector3 tmpFlagVec = new Vector3 (0.0f, 0.0f, 0.0f);
			Vector3 tmpFlagScale = new Vector3 (10.0f, 10.0f, 10.0f);

			// Mirror of the left case, walking from the last index down. The last entry is saved,
			// each entry takes its predecessor, and index 0 gets the saved last entry.
			for (int i = m_icon.Length - 1; i >= 0; i--)
			{
				if(m_toPos.Length - 1 == i)
				{
					tmpVec = m_toPos[i];
					m_toPos[i] = m_toPos[i-1];

					tmpFlagVec = m_toFlagPos[i];
					m_toFlagPos[i] = m_toFlagPos[i-1];

					tmpScale = m_toScale[i];
					m_toScale[i] = m_toScale[i-1];

					tmpFlagScale = m_toFlagScale[i];
					m_toFlagScale[i] = m_toFlagScale[i-1];
				}
				else if(0 != i)
				{
					m_toPos[i] = m_toPos[i-1];
					m_toFlagPos[i] = m_toFlagPos[i-1];
					m_toScale[i] = m_toScale[i-1];
					m_toFlagScale[i] = m_toFlagScale[i-1];
				}
				else
				{
					m_toPos[i] = tmpVec;
					m_toFlagPos[i] = tmpFlagVec;
					m_toScale[i] = tmpScale;
					m_toFlagScale[i] = tmpFlagScale;
				}
			}
		}
	}

	/// <summary>
	/// Runs every frame. It resets each icon's material colour to white, records which icon targets
	/// the front slot, and moves each icon and flag one eased step toward its target position and
	/// scale.
	/// </summary>
	private void iconRotation()
	{
		// ensure destination and rotation speed
		int count = 0;
		for (int i = 0; i < m_icon.Length; i++)
		{
			m_icon[i].GetComponent<Renderer> ().material.color = Color.white;

			// The equality test against the front position holds because targets are only copied
			// between entries, never computed. Selected_Category therefore changes as soon as a
			// swipe reassigns targets, before the icon visibly arrives.
			if(new Vector3(0f, 0.6f, -0.2f) == m_toPos[i])
			{
				m_obj = m_icon[i];
				// Maps icon index to category, the inverse of the layouts in Start: 0 RECIPE, 1
				// KIDS, 2 EATINGOUT, 3 COUPON, 4 INFORMATION.
				if(m_obj == m_icon[0]) Selected_Category = (int)Categorized.RECIPE;
				else if(m_obj == m_icon[1]) Selected_Category = (int)Categorized.KIDS;
				else if(m_obj == m_icon[2]) Selected_Category = (int)Categorized.EATINGOUT;
				else if(m_obj == m_icon[3]) Selected_Category = (int)Categorized.COUPON;
				else if(m_obj == m_icon[4]) Selected_Category = (int)Categorized.INFORMATION;
			}
			// Moving a fraction of the remaining distance means objects approach their targets
			// without landing exactly on them. The front check above compares targets, so it does
			// not depend on arrival.
			m_icon [i].transform.position = Vector3.Lerp (m_icon [i].transform.position, m_toPos [i], Time.deltaTime * ROTATION_SPEED);
			m_icon[i].transform.localScale = Vector3.Lerp(m_icon[i].transform.localScale, m_toScale[i], Time.deltaTime * ROTATION_SPEED);
			m_flag[i].transform.position = Vector3.Lerp (m_flag [i].transform.position, m_toFlagPos [i], Time.deltaTime * ROTATION_SPEED);
			m_flag [i].transform.localScale = Vector3.Lerp (m_flag [i].transform.localScale, m_toFlagScale [i], Time.deltaTime * ROTATION_SPEED);

			float distance = Vector3.Distance (m_icon [i].transform.position, m_toPos [i]);
			if (MIN_DIST > distance)
			{
				count++;
			}

			if (count >= m_icon.Length)
			{
				return;
			}
			count = 0;
		}
	}

	/// <summary>
	/// Returns the GameObject whose 2D collider lies under the mouse, or null if there is none.
	/// Input.mousePosition has a z of 0, and ScreenToWorldPoint reads z as distance from the
	/// camera. Adding 10 places the point 10 units in front of Camera.main before its x and y are
	/// used for the overlap test.
	/// </summary>
	private GameObject getClickObject()
	{
		GameObject result = null;
    	// To ensure correct touch position, 
    	Vector3 tapPoint = Input.mousePosition;
    	tapPoint.z += 10f;
    	Vector3 worldPoint = Camera.main.ScreenToWorldPoint(tapPoint);
    	Collider2D collider2d = Physics2D.OverlapPoint(new Vector2(worldPoint.x, worldPoint.y));

    	if(collider2d) result = collider2d.transform.gameObject;
    	return result;
	}

	/// <summary>
	/// Classifies each press and release of mouse button 0 as a swipe or a tap by the pixel offset
	/// between them. A release with no earlier press measures from the default zero vector.
	/// </summary>
	private void flickControll()
	{
		if (Input.GetMouseButtonDown (0))
		{
			m_touchStartPos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z);
		}

		if (Input.GetMouseButtonUp (0)) 
		{
			m_touchEndPos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z);

			float moveX = m_touchEndPos.x - m_touchStartPos.x;
			float moveY = m_touchEndPos.y - m_touchStartPos.y;
			string direction = string.Empty;

			// Horizontal moves over 30 pixels rotate the carousel: dragging from x 100 to x 160
			// with y changing by 10 gives moveX 60, so "right". A mostly horizontal move of 30
			// pixels or less does nothing. A move whose vertical part is at least as large,
			// including no move at all, counts as a tap at the release position.
			if(Mathf.Abs(moveY) < Mathf.Abs(moveX))
			{
				if(30f < moveX)
				{
					direction = "right";
					iconRotationSetting(direction);
				}
				else if(-30f > moveX)
				{
					direction = "left";
					iconRotationSetting(direction);
				}
			}
			else
			{
				direction = "touch";
				GameObject  obj = getClickObject();
				if(null != obj)
				{
					Debug.Log(obj.name);
					// Only a tap on the front icon acts, and only while
					// SceneFadeManager._fade_sequence is IN. Once it is set to OUT below, further
					// taps do nothing here.
					if(obj == m_obj && SceneFadeManager._fade_sequence == SceneFadeManager.FADE_SEQUENCE.IN)
					{
						audioSource.Play();
						SceneChangeManager.MainMenu_Selected = 7;
						SceneFadeManager._fade_sequence = SceneFadeManager.FADE_SEQUENCE.OUT;
					}
				}
			}
			Debug.Log(direction);
		}
	}
}
