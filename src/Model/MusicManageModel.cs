/// <summary>
/// 声音和帮助界面的设置
/// </summary>
public class MusicManageModel
{
    private static MusicManageModel instance;
    /// <summary>
    /// 0 for help and 1 for account switch; the settings tests expect each of the two clicks to
    /// store its value here.
    /// </summary>
    private int indexType;
    /// <summary>
    /// Starts false, so sound counts as on until setIsClose(true) is called.
    /// </summary>
    private bool isClose;

    /// <summary>
    /// Created by the first call and shared by every caller after that.
    /// </summary>
    public static MusicManageModel getInstance()
    {
        if (instance == null)
        {
            instance = new MusicManageModel();
        }
        return instance;
    }

    /// <summary>
    /// 0求助，1账号切换
    /// </summary>
    public int getIndexType()
    {
        return indexType;
    }

    public void setIndexType(int indexType)
    {
        this.indexType = indexType;
    }

    /// <summary>
    /// 声音是否关闭
    /// </summary>
    public bool getIsclose()
    {
        return isClose;
    }

    public void setIsClose(bool isClose)
    {
        this.isClose = isClose;
    }
}
