/*
 * Shows a gift panel whose look depends on the player's present type, starts a native fee request
 * when tapped, and applies the server's purchase result. Handlers are attached to the receiver's
 * static success, fail and cancel callbacks while the panel is enabled, and detached when it is
 * disabled. On success a buy request carrying the present type is sent. Its response updates the
 * player model, notifies the player and main game objects by message, and may chain a ball-info
 * request before the panel hides itself. Fail and cancel only mark the fee step finished and show
 * a message.
 */
using UnityEngine;
using Entity;
using Entity.Response;
using System.Collections.Generic;

public class ActivityView : BaseScript
{
	public UILabel labelText;
	public GameObject spGet;
	public GameObject spClose;
	public UISprite spBg;
	public UILabel costTip;

	public GameObject player;
	public GameObject MainGame;
	
	void Start()
	{
		gameObject.SetActive (true);
	}

	void OnEnable()
	{
		// Removing with a new delegate in OnDisable works because delegate equality compares
		// target and method, so the handlers stay attached only while the panel is enabled.
		RecvAndroidMessage.callBackSuccessFunDelegate+=new RecvAndroidMessage.callBackDelegate(onCallBackSuccess);
		RecvAndroidMessage.callBackFailFunDelegate+=new RecvAndroidMessage.callBackDelegate(onCallBackFail);
		RecvAndroidMessage.callBackCancleFunDelegate+=new RecvAndroidMessage.callBackDelegate(onCallBackCancle);
	}

	void LateUpdate()
	{
		// This runs every frame, so the cost tip is cleared first and refilled only for types 7, 8
		// and 9; for type 10 or any other value it stays empty. Type 10 also sets the label and
		// hides the get button, while other types leave the label unchanged.
		costTip.text = string.Empty;

		if (PlayerInfoModel.getInstance().getPresentType() == 7)
		{
			spBg.spriteName = "libao02a";
			costTip.text = "资费10元";
			spGet.SetActive(true);
		}
		else if(PlayerInfoModel.getInstance().getPresentType() == 8)
		{
			spBg.spriteName = "libao01a";
			spGet.SetActive(true);
			costTip.text = "资费0.1元";
		}
		else if(PlayerInfoModel.getInstance().getPresentType() == 9)
		{
			spBg.spriteName = "libao03a";
			spGet.SetActive(true);
			costTip.text = "资费15元";
		}
		else if(PlayerInfoModel.getInstance().getPresentType() == 10)
		{
			labelText.text = "免费领取10金币(首次)";
			spBg.spriteName = "tencoin";
			spGet.SetActive(false);
		}
	}

	void OnDisable()
	{	
		// Re-enables the scale tween, rewinds it to its start and plays it forward.
		gameObject.GetComponent<TweenScale> ().enabled = true;
		GetComponent<TweenScale>().ResetToBeginning ();
		gameObject.GetComponent<TweenScale> ().PlayForward ();

		RecvAndroidMessage.callBackSuccessFunDelegate-=new RecvAndroidMessage.callBackDelegate(onCallBackSuccess);
		RecvAndroidMessage.callBackFailFunDelegate-=new RecvAndroidMessage.callBackDelegate(onCallBackFail);
		RecvAndroidMessage.callBackCancleFunDelegate-=new RecvAndroidMessage.callBackDelegate(onCallBackCancle);
	}

	public void OnBuyPresent()
	{
		// With no network, no fee request starts, so none of the callbacks follow.
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			ShowMessage("对不起，没有连接网络，请检查网络！");
			return;
		}
		
		// Each present type maps to its own fee code; type 10 and any other value start no
		// request, so the tap does nothing.
		if ((PlayerInfoModel.getInstance().getPresentType() == 7))
		{
			RecvAndroidMessage.Instance.getFee("TOOL10","新手礼包");
		}
		else if((PlayerInfoModel.getInstance().getPresentType() == 8))
		{
			RecvAndroidMessage.Instance.getFee("TOOL1","神秘礼包");
		}
		else if((PlayerInfoModel.getInstance().getPresentType() == 9))
		{
			RecvAndroidMessage.Instance.getFee("TOOL2","超值礼包");
		}
		
	}
	
	private void onCallBackSuccess()
	{
		// Marks the fee step done on the shared receiver, then asks the server to record the
		// purchase, with "i" carrying the present type.
		if (RecvAndroidMessage.Instance.IsFeeFinish == false)
		{
			RecvAndroidMessage.Instance.IsFeeFinish = true;
		}
		
		RequestParameter rp = new RequestParameter();
		
		rp.Add("i",PlayerInfoModel.getInstance().getPresentType());
		
		base.RequestCookie<ShopBuyGoodsResponse>(
			RequestHelper.BuildRequestUrl("User", "buy", rp),
			new RequestHelper.RequestCallback<ShopBuyGoodsResponse>(getBuySuccessInfo),false, true);
	}
	
	private void onCallBackFail()
	{
		if (RecvAndroidMessage.Instance.IsFeeFinish == false)
		{
			RecvAndroidMessage.Instance.IsFeeFinish = true;
		}
		
		ShowMessage("购买失败");
	}
	
	private void onCallBackCancle()
	{
		if (RecvAndroidMessage.Instance.IsFeeFinish == false)
		{
			RecvAndroidMessage.Instance.IsFeeFinish = true;
		}
		
		ShowMessage("购买取消");
	}

	private void getBuySuccessInfo(ShopBuyGoodsResponse info)
	{
		// A non-zero code hides the panel without touching any model.
		if (info.Code == 0)
		{
			/***************************************友盟游戏数据统计***************************************/
			if (PlayerInfoModel.getInstance().getPresentType() == 7)
			{
				// The reported amounts 1000, 10 and 1500 equal the cost tips 10, 0.1 and 15
				// multiplied by 100.
				UmengGameAnalytics.Instance.PayApp(1000,Umeng.GA.PaySource.电信,"新手礼包",1,1000);
				UmengGameAnalytics.Instance.BonusApp(1000,Umeng.GA.BonusSource.Source4);
			}
			else if(PlayerInfoModel.getInstance().getPresentType() == 8)
			{
				UmengGameAnalytics.Instance.PayApp(10,Umeng.GA.PaySource.电信,"神秘礼包",1,10);
				UmengGameAnalytics.Instance.BonusApp(10,Umeng.GA.BonusSource.Source2);
			}
			else if(PlayerInfoModel.getInstance().getPresentType() == 9)
			{
				UmengGameAnalytics.Instance.PayApp(1500,Umeng.GA.PaySource.电信,"超值礼包",1,1500);
				UmengGameAnalytics.Instance.BonusApp(1500,Umeng.GA.BonusSource.Source3);
			}
			/***************************************友盟游戏数据统计***************************************/
			print(info.SumExp + " Sum    " + info.HaveExp + "Have--" + info.Level+"Level"+PlayerInfoModel.getInstance().getPresentType());
			
			// Copies the server's coin total and flags into the player model before any UI is told
			// to refresh.
			PlayerInfoModel.getInstance().setMyCoin(info.SumCoin);
			PlayerInfoModel.getInstance().setIsDouble3(info.IsDouble3);
			PlayerInfoModel.getInstance().setIsDouble4(info.IsDouble4);
			PlayerInfoModel.getInstance().setIsDouble5(info.IsDouble5);
			
			PlayerInfoModel.getInstance().setIsMysteriousPresent(info.IsSendMysterious);
			PlayerInfoModel.getInstance().setIsNewPresent(info.IsSendNew);
			if (PlayerInfoModel.getInstance().getPresentType() == 9)
			{
				// Type 9 resets the count to 5. When the activity result flag is set, only game
				// type 1 notifies the main game; otherwise the player object refreshes the count.
				TourGameModel.getInstance().setSurplusChallengeStrengLetf(5);
				if (ActivityModel.getInstance().getActivityIsResult() == true)
				{
					if(TourGameModel.getInstance().getGameType() == 1)
					{
						MainGame.SendMessage("onCallBuyStrengthLeft");
					}
				}
				else
				{
					player.SendMessage("onShowStrengLeft");
				}
			}

			// Player UI refreshes are sent only when the activity result flag is false.
			if(ActivityModel.getInstance().getActivityIsResult() == false)
			{
				player.SendMessage("OnShowCoin");
				player.SendMessage("OnShowPresent");
				player.SendMessage("OnShowPresentIcon");
			}
			ShowMessage("恭喜，购买成功!");
			
			// While the ball request is pending the panel stays active; GetBasketBallInfo hides it
			// when the response arrives.
			if (info.IsRequesBall && ActivityModel.getInstance().getActivityIsResult() == false)
			{
				OnShowBallInfo();
			}
			else
				gameObject.SetActive(false);
		}
		else
			gameObject.SetActive(false);

	}

	private void OnShowBallInfo()
	{
		base.RequestCookie<GetUserBallInfoResponse>(
			RequestHelper.BuildRequestUrl("User", "d", null),
			new RequestHelper.RequestCallback<GetUserBallInfoResponse>(GetBasketBallInfo),false, true);
	}

	public void OnClickClose()
	{
		gameObject.SetActive(false);
	}

	private void GetBasketBallInfo(GetUserBallInfoResponse info)
	{
		if (info.Code == 0)
		{
			// The entry with status 1 sets the current index one-based, so the third entry gives
			// 3; if several have status 1, the last one wins.
			List<UserBallInfo> userBallList = new List<UserBallInfo>();
			// Returning here skips the final hide, so with a null list the panel stays active.
			if(info.List == null)
				return;
			for (int i = 0;i < info.List.Count; i++)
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
				userBallList.Add(userInfo);

				if (userInfo.Status == 1)
				{
					BasketBallModel.getInstance().setCurrentBallIndex(i + 1);
				}
			}
			// The model receives the list only after the loop; a non-zero code skips this but
			// still hides the panel.
			BasketBallModel.getInstance().setUserInfoInfoList(userBallList);
		}
		gameObject.SetActive(false);
	}
}
