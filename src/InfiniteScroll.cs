using UnityEngine;

public enum Direction
{
	vertical,
	horizontal
}

/// <summary>
/// Scrolls its child items round without end. The content shows one item per itemScale along
/// direction; the item in view is moved there and kept active, the others are hidden. Setups on
/// this object are called back when the items are set up and when one is reused.
/// </summary>
public class InfiniteScroll : MonoBehaviour
{
	public Direction direction = Direction.horizontal;
	public float itemScale = 100f;

	private RectTransform m_content;
	private int m_shown = int.MinValue;

	void Start ()
	{
		m_content = GetComponent<RectTransform>();
		for (int i = 0; i < transform.childCount; i++)
		{
			foreach (IInfiniteScrollSetup setup in GetComponents<IInfiniteScrollSetup>())
			{
				setup.OnUpdateItem(i, transform.GetChild(i).gameObject);
			}
		}
		foreach (IInfiniteScrollSetup setup in GetComponents<IInfiniteScrollSetup>())
		{
			setup.OnPostSetupItems();
		}
	}

	void Update ()
	{
		//ページ送りボタンで1つ分スクロール
		if (zukan_Feed_page.NEXT || zukan_Feed_page.BACK)
		{
			Position = -itemScale * (Shown() + (zukan_Feed_page.NEXT ? 1 : -1));
			zukan_Feed_page.NEXT = false;
			zukan_Feed_page.BACK = false;
		}

		int shown = Shown();
		if (shown == m_shown)
		{
			return;
		}
		m_shown = shown;
		int count = transform.childCount;
		int index = (shown % count + count) % count;
		for (int i = 0; i < count; i++)
		{
			transform.GetChild(i).gameObject.SetActive(i == index);
		}
		RectTransform item = (RectTransform)transform.GetChild(index);
		item.anchoredPosition = direction == Direction.vertical ? new Vector2(0, -itemScale * shown) : new Vector2(itemScale * shown, 0);
		foreach (IInfiniteScrollSetup setup in GetComponents<IInfiniteScrollSetup>())
		{
			setup.OnUpdateItem(shown, item.gameObject);
		}
	}

	private int Shown()
	{
		return Mathf.RoundToInt(-Position / itemScale);
	}

	// FixedScrollRect と同じ向き: 先へ進むほど小さくなる
	private float Position
	{
		get { return direction == Direction.vertical ? -m_content.anchoredPosition.y : m_content.anchoredPosition.x; }
		set { m_content.anchoredPosition = direction == Direction.vertical ? new Vector2(0, -value) : new Vector2(value, 0); }
	}
}
