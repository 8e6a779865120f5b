/// <summary>
/// 活动信息
/// </summary>
public class ActivityModel
{
    private static ActivityModel instance;
    private bool activityIsResult;

    /// <summary>
    /// Creates the one shared instance on the first call and returns that same object after that;
    /// there is no locking.
    /// </summary>
    public static ActivityModel getInstance()
    {
        if (instance == null)
        {
            instance = new ActivityModel();
        }
        return instance;
    }

    /// <summary>
    /// 是否在比赛结果界面
    /// </summary>
    public bool getActivityIsResult()
    {
        return activityIsResult;
    }
}
