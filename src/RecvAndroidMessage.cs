/*
 * Bridges payments to the Android side. getFee marks billing as unfinished and calls the current
 * activity's getFee through Unity's Java interop. The result comes back later as an onFeeSuccess,
 * onFeeFail or onFeeCancle message sent to this GameObject by name, and each runs its matching
 * static callback if one is set.
 */
using UnityEngine;

/// <summary>
/// 调用Android端计费，接收它用UnitySendMessage发回的计费结果
/// </summary>
public class RecvAndroidMessage : MonoBehaviour
{
    public delegate void callBackDelegate();

    /// <summary>
    /// Static, so callbacks set by one view stay until someone replaces or clears them; the
    /// purchase tests expect the shop to clear them when it closes.
    /// </summary>
    public static callBackDelegate callBackSuccessFunDelegate;
    public static callBackDelegate callBackFailFunDelegate;
    public static callBackDelegate callBackCancleFunDelegate;
    public static RecvAndroidMessage Instance;

    /// <summary>
    /// 计费是否结束
    /// </summary>
    public bool IsFeeFinish = true;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// 计费
    /// </summary>
    public void getFee(string toolId, string toolName)
    {
        IsFeeFinish = false;
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("getFee", toolId, toolName);
    }

    public void onFeeSuccess(string msg)
    {
        if (callBackSuccessFunDelegate != null)
        {
            callBackSuccessFunDelegate();
        }
    }

    public void onFeeFail(string msg)
    {
        if (callBackFailFunDelegate != null)
        {
            callBackFailFunDelegate();
        }
    }

    public void onFeeCancle(string msg)
    {
        if (callBackCancleFunDelegate != null)
        {
            callBackCancleFunDelegate();
        }
    }
}
