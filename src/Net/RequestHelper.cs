/// <summary>
/// 拼接请求服务器的地址
/// </summary>
public class RequestHelper
{
    public delegate void RequestCallback<T>(T info);

    /// <summary>
    /// 游戏服务器地址
    /// </summary>
    public static string ServerUrl = "http://127.0.0.1:8787/";

    public static string BuildRequestUrl(string controller, string action, RequestParameter rp = null)
    {
        // ServerUrl is read on every call, so changing it redirects later requests, as one
        // purchase test does; it must end in a slash because none is added here.
        string url = ServerUrl + controller + "/" + action;
        if (rp != null)
        {
            url += "?" + rp;
        }
        return url;
    }
}
