/*
 * One shared modal box. ShowMessage moves the box under the given parent, sets its text, keeps
 * both callbacks and shows it; OK and Cancel hide the box and then run their callback if one is
 * set. Instance is set in Awake, so a Message component must exist before the first ShowMessage
 * call, and each call replaces the previous call's callbacks.
 */
using UnityEngine;

/// <summary>
/// 弹框：确定、取消关闭弹框并执行回调
/// </summary>
public class Message : MonoBehaviour
{
    public delegate void ButtonCallback();

    public static Message Instance;
    public GameObject box;
    public UILabel label;
    private ButtonCallback okCallback;
    private ButtonCallback cancelCallback;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// 在parent下弹框显示msg
    /// </summary>
    public void ShowMessage(GameObject parent, string msg, ButtonCallback okCallback, ButtonCallback cancelCallback)
    {
        box.transform.parent = parent.transform;
        label.text = msg;
        this.okCallback = okCallback;
        this.cancelCallback = cancelCallback;
        box.SetActive(true);
    }

    public void OnClickOk()
    {
        box.SetActive(false);
        if (okCallback != null)
        {
            okCallback();
        }
    }

    public void OnClickCancel()
    {
        box.SetActive(false);
        if (cancelCallback != null)
        {
            cancelCallback();
        }
    }
}
