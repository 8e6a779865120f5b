/*
 * Purchase answer: Code, the new coin total, exp and Level, the doubling and gift-sent flags, and
 * IsRequesBall, spelled as the JSON field it is filled from.
 */
using Games.UnityBall.Entity;

namespace Entity.Response
{
    /// <summary>
    /// 购买商品的应答
    /// </summary>
    public class ShopBuyGoodsResponse : BaseResponse
    {
        public int SumCoin;
        public int SumExp;
        public int HaveExp;
        public int Level;
        public bool IsDouble3;
        public bool IsDouble4;
        public bool IsDouble5;
        public bool IsSendMysterious;
        public bool IsSendNew;
        public bool IsRequesBall;
    }
}
