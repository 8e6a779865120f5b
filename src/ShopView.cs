/*
 * Shop panel that sells coin packs through an Android billing bridge and reports each purchase to
 * the server. OnEnable subscribes to the bridge's static success, fail and cancel callbacks, and
 * OnDisable removes them, so only an active panel reacts. A paid button stores a product index,
 * checks connectivity and asks RecvAndroidMessage for a fee. On success the stored index goes to
 * RequestAPI.Buy, whose reply updates PlayerInfoModel, notifies the player object and may refresh
 * BasketBallModel. The callbacks read index later, so a second press before the bridge answers
 * changes which item is bought.
 */
using Games.UnityBall.Entity;
using Entity.Response;
using UnityEngine;
using Entity;
using System.Collections.Generic;
using Umeng.GA;

public class ShopView : BaseScript
{
    public GameObject window;
    public GameObject player;
    /// <summary>
    /// Product index shared between the button handlers and the later callbacks; the paid values
    /// are 2, 3, 4 and 10, while 6 and 9 go straight to the server.
    /// </summary>
    private int index;
    public GameObject spLabel1;
    public GameObject spLabel2;
    public GameObject spLabel3;
    public GameObject activityView;

    // Use this for initialization
    void Start()
    {

    }

    void OnEnable()
    {
        RecvAndroidMessage.callBackSuccessFunDelegate += onCallBackSuccess;
        RecvAndroidMessage.callBackFailFunDelegate += onCallBackFail;
        RecvAndroidMessage.callBackCancleFunDelegate += onCallBackCancle;
    }

    /// <summary>
    /// 1,6000
    /// </summary>
    public void onClick1()
    {
        // Opens activityView with present type 9 instead of starting a payment.
        PlayerInfoModel.getInstance().setPresentType(9);
        activityView.SetActive(true);
    }

    /// <summary>
    /// 2,600
    /// </summary>
    public void onClick2()
    {
        // The index is stored before the connectivity check, so it changes even when a missing
        // network stops the request.
        index = 2;
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            ShowMessage("对不起，没有连接网络，请检查网络！");
            return;
        }
        RecvAndroidMessage.Instance.getFee("TOOL4", "600金币");
    }

    /// <summary>
    /// 3,1500
    /// </summary>
    public void onClick3()
    {
        index = 3;
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            ShowMessage("对不起，没有连接网络，请检查网络！");
            return;
        }
        RecvAndroidMessage.Instance.getFee("TOOL5", "1500金币");
    }

    /// <summary>
    /// 4,2200
    /// </summary>
    public void onClick4()
    {
        index = 4;
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            ShowMessage("对不起，没有连接网络，请检查网络！");
            return;
        }
        RecvAndroidMessage.Instance.getFee("TOOL6", "2200金币");
    }

    /// <summary>
    /// 5,3000
    /// </summary>
    public void onClick5()
    {
        // This button stores 10, the value that the 3000-coin analytics branch in
        // getBuySuccessInfo matches.
        index = 10;
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            ShowMessage("对不起，没有连接网络，请检查网络！");
            return;
        }
        RecvAndroidMessage.Instance.getFee("TOOL7", "3000金币");
    }

    /// <summary>
    ///  神秘大礼包
    /// </summary>
    public void onClick6()
    {
        index = 6;
        // No fee is requested here; the server is told of the purchase at once.
        OnBillingResult();
    }

  

    /// <summary>
    /// 可不连续活动
    /// </summary>
    public void onClick9()
    {
        index = 9;
        OnBillingResult();
    }

    private void OnBillingResult()
    {
        RequestAPI.Buy(this, index, getBuySuccessInfo);//通知服务器已经连过tool
    }

    void onCallBackSuccess()
    {
        if (!RecvAndroidMessage.Instance.IsFeeFinish)
        {
            // Ends with IsFeeFinish true whatever its earlier value; the fail and cancel handlers
            // do the same before showing their messages.
            RecvAndroidMessage.Instance.IsFeeFinish = true;
        }
        RequestAPI.Buy(this, index, getBuySuccessInfo);//通知服务器已经连过tool
    }

    void onCallBackFail()
    {
        if (!RecvAndroidMessage.Instance.IsFeeFinish)
        {
            RecvAndroidMessage.Instance.IsFeeFinish = true;
        }
        ShowMessage("购买失败");
    }

    void onCallBackCancle()
    {
        if (!RecvAndroidMessage.Instance.IsFeeFinish)
        {
            RecvAndroidMessage.Instance.IsFeeFinish = true;
        }
        ShowMessage("购买取消");
    }

    void getBuySuccessInfo(ShopBuyGoodsResponse info)
    {
        // A non-zero Code leaves every model unchanged and shows no message.
        if (info.Code == 0)
        {
            //显示统计数据 
            if (index == 2)
            {
                // Only indexes 2, 3, 4 and 10 are reported to analytics; the first PayApp argument
                // is 600, 1200, 1800 or 2000, while the last matches the coin count.
                UmengGameAnalytics.Instance.PayApp(600d, Umeng.GA.PaySource.电信, "600金币", 1, 600d);
                UmengGameAnalytics.Instance.BonusApp(600d, Umeng.GA.BonusSource.Source5);
            }
            else if (index == 3)
            {
                UmengGameAnalytics.Instance.PayApp(1200d, Umeng.GA.PaySource.电信, "1500金币", 1, 1500d);
                UmengGameAnalytics.Instance.BonusApp(1500d, Umeng.GA.BonusSource.Source6);
            }
            else if (index == 4)
            {
                UmengGameAnalytics.Instance.PayApp(1800d, Umeng.GA.PaySource.电信, "2200金币", 1, 2200d);
                UmengGameAnalytics.Instance.BonusApp(2200d, Umeng.GA.BonusSource.Source7);
            }
            else if (index == 10)
            {
                UmengGameAnalytics.Instance.PayApp(2000d, Umeng.GA.PaySource.电信, "3000金币", 1, 3000d);
                UmengGameAnalytics.Instance.BonusApp(3000d, Umeng.GA.BonusSource.Source8);
            }
            // The server's coin total replaces the local value instead of adding to it;
            // SendMessage then invokes OnShowCoin by name on the player's scripts.
            PlayerInfoModel.getInstance().setMyCoin(info.SumCoin);
            player.SendMessage("OnShowCoin");
            PlayerInfoModel.getInstance().setIsDouble3(info.IsDouble3);
            PlayerInfoModel.getInstance().setIsDouble4(info.IsDouble4);
            PlayerInfoModel.getInstance().setIsDouble5(info.IsDouble5);
            PlayerInfoModel.getInstance().setIsMysteriousPresent(info.IsSendMysterious);
            PlayerInfoModel.getInstance().setIsNewPresent(info.IsSendNew);

            player.SendMessage("OnShowPresentIcon");
            ShowMessage("购买成功!");
            // The ball list is fetched again only when the reply asks for it.
            if (info.IsRequesBall)
            {
                OnShowBallInfo();
            }
        }
    }


    private void OnShowBallInfo()
    {
        RequestCookie<GetUserBallInfoResponse>(
            RequestHelper.BuildRequestUrl("User", "d"), GetBasketBallInfo);
    }

    private void GetBasketBallInfo(GetUserBallInfoResponse info)
    {
        if (info.Code == 0)
        {
            List<UserBallInfo> list = new List<UserBallInfo>();
            if (info.List == null)
            {
                // A null list returns before the model is touched, while an empty one stores an
                // empty list and keeps the current ball index.
                return;
            }
            for (var i = 0; i < info.List.Count; i++)
            {
                UserBallInfo userInfo = new UserBallInfo();
                userInfo.Speed = info.List[i].Speed;
                userInfo.BallId = info.List[i].BallId;
                userInfo.Level = info.List[i].Level;
                userInfo.LockLevel = info.List[i].LockLevel;
                userInfo.Accurate = info.List[i].Accurate;
                userInfo.NextIntensifyCoin = info.List[i].NextIntensifyCoin;
                userInfo.Status = info.List[i].Status;
                userInfo.MaxAccurate = info.List[i].MaxAccurate;
                userInfo.MaxSpeed = info.List[i].MaxSpeed;
                list.Add(userInfo);
                if (userInfo.Status == 1)
                {
                    // The index is one-based: an equipped ball at position 0 gives 1, and if
                    // several entries have Status 1, the last one wins.
                    BasketBallModel.getInstance().setCurrentBallIndex(i + 1);//当前装备的篮球
                }
            }
            BasketBallModel.getInstance().setUserInfoInfoList(list);


        }
    }
    /// <summary>
    /// 界面关闭时动画展示
    /// </summary>
    void OnDisable()
    {
        gameObject.GetComponent<TweenScale>().enabled = true;
        GetComponent<TweenScale>().ResetToBeginning();
        gameObject.GetComponent<TweenScale>().PlayForward();
        // Removing the three handlers added in OnEnable stops a hidden panel from reacting to
        // billing results and keeps handlers from piling up each time the panel reopens.
        RecvAndroidMessage.callBackSuccessFunDelegate -= onCallBackSuccess;
        RecvAndroidMessage.callBackFailFunDelegate -= onCallBackFail;
        RecvAndroidMessage.callBackCancleFunDelegate -= onCallBackCancle;
    }


    /// <summary>
    /// 弹框显示信息
    /// </summary>
    public  void ShowMessage(string msg)
    {
        // Shows the text in the shared message popup on Ui, with both remaining arguments null.
        Message.Instance.ShowMessage(Ui, msg, null, null);
    }
}
