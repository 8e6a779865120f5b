/*
 * Drives purchases through the views, GameServer over HTTP and the Android billing answer, which
 * is unpaid unless Paid says otherwise. The server starts once for the class and keeps its coin
 * total, so each test records coin at the start and checks amounts against it; for example, +600
 * matches server entry 2. Each test instance builds a fresh scene.
 */
using UnityEngine;
using Xunit;

public class PurchaseTests
{
    /// <summary>
    /// Static, because a second HttpListener on the same prefix would fail to start.
    /// </summary>
    private static readonly GameServer server = GameServer.Start(RequestHelper.ServerUrl);
    private readonly Scene scene = Scene.Build();
    private readonly int coin = server.Coin;

    /// <summary>
    /// finally restores the unpaid answer even if the click throws, so later tests get the default
    /// fail answer.
    /// </summary>
    private static void Paid(System.Action click)
    {
        AndroidJavaObject.paid = true;
        try { click(); } finally { AndroidJavaObject.paid = false; }
    }

    [Fact]
    public void ShopCoinPackPaidAddsCoinsAndClosingDropsCallbacks()
    {
        Paid(scene.shop.onClick2);
        Assert.Equal(coin + 600, PlayerInfoModel.getInstance().getMyCoin());
        Assert.Equal("购买成功!", scene.message.text);
        scene.shop.gameObject.SetActive(false);
        // Closing the shop must clear the static success callback, or a later payment answer would
        // reach a closed panel.
        Assert.Null(RecvAndroidMessage.callBackSuccessFunDelegate);
    }

    [Fact]
    public void ShopBillingUnpaidOrCancelledBuysNothing()
    {
        scene.shop.onClick3();
        Assert.Equal("购买失败", scene.message.text);
        // Sends the cancel answer the way the Android side does, straight to the object found by
        // name.
        GameObject.Find("RecvAndroidMessage").SendMessage("onFeeCancle", "TOOL5");
        Assert.Equal("购买取消", scene.message.text);
        Assert.Equal(coin, server.Coin);
    }

    [Fact]
    public void ShopWithoutNetworkCallsNoBilling()
    {
        Application.internetReachability = NetworkReachability.NotReachable;
        scene.shop.onClick4();
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Assert.Equal("对不起，没有连接网络，请检查网络！", scene.message.text);
    }

    [Fact]
    public void ShopGiftGoesStraightToServer()
    {
        // Cleared first, so NotNull proves that the gift's answer filled the list again.
        BasketBallModel.getInstance().setUserInfoInfoList(null);
        scene.shop.onClick9();
        Assert.Equal(coin + 1500, PlayerInfoModel.getInstance().getMyCoin());
        Assert.NotNull(BasketBallModel.getInstance().getUserInfoInfoList());
    }

    [Fact]
    public void GiftPack9PaidGivesCoinsStrengthAndBalls()
    {
        TourGameModel.getInstance().setSurplusChallengeStrengLetf(0);
        BasketBallModel.getInstance().setCurrentBallIndex(0);
        scene.shop.onClick1();
        // Runs Start and Update on the scripts that are active after the click, before the buy.
        Engine.Frame();
        Paid(scene.activity.OnBuyPresent);
        Assert.Equal(coin + 1500, PlayerInfoModel.getInstance().getMyCoin());
        Assert.Equal(5, TourGameModel.getInstance().getSurplusChallengeStrengLetf());
        Assert.Equal("恭喜，购买成功!", scene.message.text);
        // More than one ball, because the server adds a ball for each pack from 7 to 9.
        Assert.True(BasketBallModel.getInstance().getUserInfoInfoList().Count > 1);
        Assert.Equal(1, BasketBallModel.getInstance().getCurrentBallIndex());
        Assert.False(scene.activity.gameObject.activeSelf);
    }

    [Fact]
    public void GiftPackOfFreeCoinsCallsNoBilling()
    {
        PlayerInfoModel.getInstance().setPresentType(10);
        scene.activity.gameObject.SetActive(true);
        scene.activity.OnBuyPresent();
        Assert.False(scene.message.gameObject.activeInHierarchy);
    }

    [Fact]
    public void AnswerWithNonZeroCodeChangesNothing()
    {
        // 11 is outside the types PlayerInfoModel lists, and the server answers Code 1 for any
        // index missing from its table.
        PlayerInfoModel.getInstance().setPresentType(11);
        scene.activity.gameObject.SetActive(true);
        GameObject.Find("RecvAndroidMessage").SendMessage("onFeeSuccess", "");
        Assert.Equal(coin, server.Coin);
        Assert.False(scene.message.gameObject.activeInHierarchy);
    }

    [Fact]
    public void ServerThatDoesNotAnswerGivesMessage()
    {
        string url = RequestHelper.ServerUrl;
        // Nothing listens on port 1, so the request fails and BaseScript shows its network
        // message.
        RequestHelper.ServerUrl = "http://127.0.0.1:1/";
        try { scene.shop.onClick9(); } finally { RequestHelper.ServerUrl = url; }
        Assert.Equal("网络连接失败，请稍后再试！", scene.message.text);
    }
}
