using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// RequireComponent guarantees that a ButtonEx exists, so GetComponent in Start does not come back
/// empty.
/// </summary>
[RequireComponent(typeof(ButtonEx))]
public class LongPushButton : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // ButtonExボタンコンポーネントを設定する
        ButtonEx b = GetComponent<ButtonEx>();

        // "タップ" イベントコールを追加
        b.onTouchDown.AddListener(() => {
            Earth_popup.Enelge_Tap_Popup();
        });

        b.onTouchUp.AddListener(() => {
            Earth_popup.Enelge_Close();
        });
        // "マウスのポインターが乗る" イベントコールを追加
        b.onMouseEnter.AddListener(() => {
            Earth_popup.Enelge_MouseEnter();
        });

        // "マウスのカーソルが上に乗り続けている"  イベントコールを追加
        b.onMouseOver.AddListener(() => {
            Earth_popup.Enelge_MouseOver();
        });
    }
    /// <summary>
    /// Earth_popup is advanced every frame from here, so it stops updating while this object is
    /// disabled.
    /// </summary>
    void Update()
    {
        Earth_popup.Update();
    }
}
