/// <summary>
/// 巡回赛信息
/// </summary>
public class TourGameModel
{
    private static TourGameModel instance;
    /// <summary>
    /// Starts at 0; the pack 9 purchase test expects 5 after a buy made from 0.
    /// </summary>
    private int surplusChallengeStrengLetf;
    private int gameType;

    public static TourGameModel getInstance()
    {
        if (instance == null)
        {
            instance = new TourGameModel();
        }
        return instance;
    }

    /// <summary>
    /// 剩余挑战体力
    /// </summary>
    public int getSurplusChallengeStrengLetf()
    {
        return surplusChallengeStrengLetf;
    }

    /// <summary>
    /// Overwrites the count instead of adding to it, so callers must pass the new total.
    /// </summary>
    public void setSurplusChallengeStrengLetf(int surplusChallengeStrengLetf)
    {
        this.surplusChallengeStrengLetf = surplusChallengeStrengLetf;
    }

    public int getGameType()
    {
        return gameType;
    }
}
