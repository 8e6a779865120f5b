/*
 * Ball-list answer: Code plus the player's balls, read from the JSON field List.
 */
using System.Collections.Generic;
using Games.UnityBall.Entity;

namespace Entity.Response
{
    /// <summary>
    /// 玩家篮球列表的应答
    /// </summary>
    public class GetUserBallInfoResponse : BaseResponse
    {
        public List<UserBallInfo> List;
    }
}
