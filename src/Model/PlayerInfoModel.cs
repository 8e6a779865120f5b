/// <summary>
/// 玩家信息
/// </summary>
public class PlayerInfoModel
{
    /// <summary>
    /// Made by the first getInstance and then shared process-wide, so each test sees values left by
    /// earlier tests.
    /// </summary>
    private static PlayerInfoModel instance;
    /// <summary>
    /// Starts at 0, which none of the listed present types use.
    /// </summary>
    private int presentType;
    /// <summary>
    /// Coins as last set; the purchase tests expect this to equal the server's running total after
    /// each buy, and Scene.Print shows it.
    /// </summary>
    private int myCoin;
    private bool isDouble3;
    private bool isDouble4;
    private bool isDouble5;
    private bool isMysteriousPresent;
    private bool isNewPresent;

    public static PlayerInfoModel getInstance()
    {
        if (instance == null)
        {
            instance = new PlayerInfoModel();
        }
        return instance;
    }

    /// <summary>
    /// 礼包类型：7新手礼包，8神秘礼包，9超值礼包，10免费金币
    /// </summary>
    public int getPresentType()
    {
        return presentType;
    }

    /// <summary>
    /// Stores any int without a check; the purchase tests set 11, which is outside the listed
    /// types.
    /// </summary>
    public void setPresentType(int presentType)
    {
        this.presentType = presentType;
    }

    public int getMyCoin()
    {
        return myCoin;
    }

    public void setMyCoin(int myCoin)
    {
        this.myCoin = myCoin;
    }

    public void setIsDouble3(bool isDouble3)
    {
        this.isDouble3 = isDouble3;
    }

    public void setIsDouble4(bool isDouble4)
    {
        this.isDouble4 = isDouble4;
    }

    public void setIsDouble5(bool isDouble5)
    {
        this.isDouble5 = isDouble5;
    }

    public void setIsMysteriousPresent(bool isMysteriousPresent)
    {
        this.isMysteriousPresent = isMysteriousPresent;
    }

    public void setIsNewPresent(bool isNewPresent)
    {
        this.isNewPresent = isNewPresent;
    }
}
