/*
 * Sends User/buy?i=index through the calling script's cookie session, so the callback gets a
 * ShopBuyGoodsResponse, or the script shows its network error and the callback is skipped.
 */
using Entity.Response;

/// <summary>
/// 服务器接口
/// </summary>
public class RequestAPI
{
    /// <summary>
    /// 通知服务器购买了第index件商品
    /// </summary>
    public static void Buy(BaseScript script, int index, RequestHelper.RequestCallback<ShopBuyGoodsResponse> callback)
    {
        RequestParameter rp = new RequestParameter();
        rp.Add("i", index);
        script.RequestCookie<ShopBuyGoodsResponse>(RequestHelper.BuildRequestUrl("User", "buy", rp), callback);
    }
}
