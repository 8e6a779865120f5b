/*
 * Common answer part; LitJson fills Code by member name in each subclass.
 */
namespace Games.UnityBall.Entity
{
    /// <summary>
    /// 服务器应答的公共部分，Code为0表示成功
    /// </summary>
    public class BaseResponse
    {
        public int Code;
    }
}
