using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

//スクロール位置の固定処理
public class FixedScrollRect : ScrollRect {

	/// <summary>
	/// Snapping moves the content by remaining offset × deltaTime × 10. At 60 fps that is about a
	/// sixth of the remaining offset per frame.
	/// </summary>
	private const float POWER = 10f;
	public ScrollRectExEvent onClicked;
	/// <summary>
	/// A drag shorter than 400 screen pixels from start to end is treated as a tap.
	/// </summary>
	private const float MAX_DISTANCE = 400f;
	
	public bool isDrag { get; private set;}
	private bool isFingerDrag;
	private Vector2 startPos;
	private InfiniteScroll _infinityScroll;
	private InfiniteScroll infinityScroll {
		get {
			if (_infinityScroll == null) {
				_infinityScroll = base.GetComponentInChildren<InfiniteScroll>();
			}
			return _infinityScroll;
		}
	}
	private RectTransform _rectTransform;

	
	private float Velocity {
		get {
			// The vertical value is negated so its sign matches AnchoredPosition.
			return infinityScroll.direction == Direction.vertical ? -base.velocity.y : base.velocity.x;
		}
	}
	
	private float AnchoredPosition {
		get {
			if (_rectTransform == null) {
				// Takes the first child as the scrolled content. The setter relies on this cache;
				// Update always reads before it writes.
				_rectTransform = base.transform.GetChild(0).GetComponent<RectTransform>();
			}
			return infinityScroll.direction == Direction.vertical ? -_rectTransform.anchoredPosition.y : _rectTransform.anchoredPosition.x;
		}
		set {
			if (infinityScroll.direction == Direction.vertical) {
				// The setter forces the other axis to 0.
				_rectTransform.anchoredPosition = new Vector2(0, -value);
			}
			else {
				_rectTransform.anchoredPosition = new Vector2(value, 0);
			}
		}
	}
	
	void Start()
	{
		base.Start ();
		if (onClicked == null) {
			onClicked = new ScrollRectExEvent();
		}
	}

	void Update()
	{
		//何かボタンを押してスクロールした場合
		if (zukan_Feed_page.NEXT || zukan_Feed_page.BACK) {
			isDrag = true;
			if (zukan_Feed_page.NEXT) {
				zukan_Feed_page.BACK = false;
			}
			if (zukan_Feed_page.BACK) {
				zukan_Feed_page.NEXT = false;
			}
		}

		//前か次でどちらもなかったら
		if (!zukan_Feed_page.NEXT && !zukan_Feed_page.BACK) {
			isDrag = isFingerDrag;
		}

		//戻るか次でなかったら
		if (!zukan_Feed_page.BACK && !zukan_Feed_page.NEXT) {
			isDrag = isFingerDrag;
		}
		
		// Snapping runs only when nothing is dragging and speed is 200 or less.
		if (isDrag || Mathf.Abs(Velocity) > 200) {
			return;
		}
		
		// Example with itemScale 300: at 700 the remainder is 100, under half, so the content
		// eases back toward 600. At 800 the remainder is 200, so it eases on toward 900. The C# %
		// keeps the sign, so -800 eases toward -900.
		var remainder = AnchoredPosition % infinityScroll.itemScale;
		
		if (Mathf.Abs(remainder) > infinityScroll.itemScale / 2) {
			var v = infinityScroll.itemScale * (AnchoredPosition > 0 ? 1 : - 1);
			AnchoredPosition += (v - remainder) * Time.deltaTime * POWER;
		}
		else {
			AnchoredPosition -= remainder * Time.deltaTime * POWER;
		}
	}
	
	//ドラッグ開始時
	public override void OnBeginDrag(PointerEventData eventData)
	{
		startPos = eventData.position;
		base.OnBeginDrag(eventData);
		isDrag = true;
		isFingerDrag = true;
	}
	
	//ドラッグ終了時
	public override void OnEndDrag(PointerEventData eventData)
	{
		base.OnEndDrag(eventData);
		var dist = Vector2.Distance (startPos, eventData.position);

		if (dist < MAX_DISTANCE) {
			// Uses the current pointer position, not eventData. The hit object must carry
			// zukan_popup.
			Vector2 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);//maincameraで撮影しているところから考える
			//クリック
			RaycastHit2D hitInfo = Physics2D.Raycast (point, -Vector2.up);
			if (hitInfo) {
				hitInfo.collider.gameObject.GetComponent<zukan_popup> ().monster_active ();
			}
		}

		isDrag = false;
		isFingerDrag = false;
	}
}

/// <summary>
/// A concrete subclass so the generic UnityEvent can be serialized.
/// </summary>
public class ScrollRectExEvent : UnityEngine.Events.UnityEvent<PointerEventData> { }
