using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

[RequireComponent(typeof(ButtonEx))]
public class d_gurume_longPush : MonoBehaviour
{
    static UnityAction e, f, g, h;

    // Use this for initialization
    void Start()
    {
        // The popup shows only while the pointer is inside and pressed; these listeners feed that
        // shared static state.
        ButtonEx onPushButton = GetComponent<ButtonEx>();
        onPushButton.onTouchDown.AddListener(() => { d_gurume_popup.D_gurume_Tap_Popup(); });
        onPushButton.onTouchUp.AddListener(() => { d_gurume_popup.D_gurume_Close(); });
        onPushButton.onMouseEnter.AddListener(() => { d_gurume_popup.D_gurume_MouseEnter(); });
        onPushButton.onMouseOver.AddListener(() => { d_gurume_popup.D_gurume_MouseOver(); });
    }

    // Update is called once per frame
    void Update()
    {
        // The static update runs every frame and looks the popup up by name each time.
        d_gurume_popup.Update();
    }

}
