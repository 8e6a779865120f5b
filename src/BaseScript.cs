/*
 * Base of the UI scripts: it shows messages in the shared Message box under Ui, and it fetches
 * server JSON that it maps to a typed answer. RequestCookie waits on .Result, so the callback runs
 * before the method returns.
 */
using System;
using System.Net;
using System.Net.Http;
using UnityEngine;
using LitJson;

/// <summary>
/// 界面脚本的基类：弹框和向服务器的请求
/// </summary>
public class BaseScript : MonoBehaviour
{
    /// <summary>
    /// UI根节点，弹框显示在它下面
    /// </summary>
    public GameObject Ui;

    /// <summary>
    /// Static, so all scripts share one cookie container, and a session cookie from one answer goes
    /// out with every later request.
    /// </summary>
    private static readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });

    /// <summary>
    /// 弹框显示信息
    /// </summary>
    public void ShowMessage(string msg)
    {
        Message.Instance.ShowMessage(Ui, msg, null, null);
    }

    /// <summary>
    /// 带会话cookie请求服务器，应答的JSON转成T交给callback；请求失败时提示玩家
    /// </summary>
    /// <param name="isShowLoading">没有加载界面，两个标志都不用</param>
    public void RequestCookie<T>(string url, RequestHelper.RequestCallback<T> callback, bool isShowLoading = false, bool isShowError = true)
    {
        T info;
        try
        {
            info = JsonMapper.ToObject<T>(client.GetStringAsync(url).Result);
        }
        catch (Exception e)
        {
            print(url + " " + e.Message);
            ShowMessage("网络连接失败，请稍后再试！");
            return;
        }
        callback(info);
    }
}
