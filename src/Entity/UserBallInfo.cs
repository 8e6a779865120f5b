/*
 * One ball entry of the ball-list answer: its id, levels, Status, speed and accuracy with their
 * maxima, and NextIntensifyCoin.
 */
namespace Entity
{
    /// <summary>
    /// 玩家拥有的篮球
    /// </summary>
    public class UserBallInfo
    {
        public int Speed;
        public int BallId;
        public int Level;
        public int LockLevel;
        public int Accurate;
        public int NextIntensifyCoin;
        public int Status;
        public int MaxAccurate;
        public int MaxSpeed;
    }
}
