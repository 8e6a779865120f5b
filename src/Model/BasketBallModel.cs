/*
 * Keeps the player's balls and the index of the equipped one in a lazily created, process-wide
 * instance that is changed only through its setters.
 */
using System.Collections.Generic;
using Entity;

/// <summary>
/// 玩家的篮球
/// </summary>
public class BasketBallModel
{
    private static BasketBallModel instance;
    private int currentBallIndex;
    /// <summary>
    /// Held by reference and null until first set, so changes a caller makes to the list afterwards
    /// show up here too.
    /// </summary>
    private List<UserBallInfo> userInfoInfoList;

    public static BasketBallModel getInstance()
    {
        if (instance == null)
        {
            instance = new BasketBallModel();
        }
        return instance;
    }

    /// <summary>
    /// 当前装备的篮球，从1开始
    /// </summary>
    public int getCurrentBallIndex()
    {
        return currentBallIndex;
    }

    /// <summary>
    /// Stored as given, with no check against the list; the pack 9 purchase test expects 1 here
    /// after a buy made from 0.
    /// </summary>
    public void setCurrentBallIndex(int currentBallIndex)
    {
        this.currentBallIndex = currentBallIndex;
    }

    public List<UserBallInfo> getUserInfoInfoList()
    {
        return userInfoInfoList;
    }

    public void setUserInfoInfoList(List<UserBallInfo> userInfoInfoList)
    {
        this.userInfoInfoList = userInfoInfoList;
    }
}
