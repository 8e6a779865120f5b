/*
 * Settings panel that switches background music on or off and opens the zhanghao panel in one of
 * two modes. The music buttons write the on/off flag to the shared MusicManageModel, slide spPoint
 * to x = -94 (off) or 94 (on), swap the two label colours, and stop or play the camera's
 * AudioSource. Update reapplies the slider position and colours from that flag every frame, so the
 * panel follows the model even when the flag changes elsewhere.
 */
using UnityEngine;
using Entity;
using Games.UnityBall.Entity;
using Entity.Response;
using LitJson;

public class SettingView : BaseScript
{
    public UILabel closeLabel;
    public UILabel openLabel;
    public GameObject spPoint;
    private AudioSource source;
    public UIInput exchangeLabel;
    public GameObject player;
    public GameObject zhanghao;

    // Use this for initialization
    void Start()
    {
        closeLabel.color = Color.black;
        openLabel.color = Color.white;
        // Start must run before either music button is clicked, because source stays null until
        // this lookup finds the object named Main Camera.
        source = GameObject.Find("Main Camera").transform.GetComponent<AudioSource>();
    }

    /// <summary>
    /// 界面关闭时动画展示
    /// </summary>
    void OnDisable()
    {

        gameObject.GetComponent<TweenScale>().enabled = true;
        // Resetting before Play makes the scale tween restart from its first frame on every close.
        GetComponent<TweenScale>().ResetToBeginning();
        gameObject.GetComponent<TweenScale>().Play();
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    public void closeView()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 求助
    /// </summary>
    public void onRequireClick()
    {
        // The index type written here (0, or 1 in the account button) stays in the shared model
        // when zhanghao is shown and this panel hides itself.
        MusicManageModel.getInstance().setIndexType(0);
        zhanghao.SetActive(true);
        gameObject.SetActive(false);
    }


    /// <summary>
    /// 账号切换
    /// </summary>
    public void onRequireZhangHaoClick()
    {
        MusicManageModel.getInstance().setIndexType(1);
        zhanghao.SetActive(true);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 声音关闭
    /// </summary>
    public void onCloseMusicClick()
    {

        print("关");
        spPoint.transform.localPosition = new Vector3(-94, spPoint.transform.localPosition.y, spPoint.transform.localPosition.z);
        MusicManageModel.getInstance().setIsClose(true);
        openLabel.color = Color.black;
        closeLabel.color = Color.white;
        source.Stop();
    }

    /// <summary>
    /// 声音打开
    /// </summary>
    public void onOpenMusicClick()
    {
        source.Play();
        print("开");

        spPoint.transform.localPosition = new Vector3(94, spPoint.transform.localPosition.y, spPoint.transform.localPosition.z);
        MusicManageModel.getInstance().setIsClose(false);
        closeLabel.color = Color.black;
        openLabel.color = Color.white;
    }

    void Update()
    {
        if (MusicManageModel.getInstance().getIsclose())
        {
            spPoint.transform.localPosition = new Vector3(-94, spPoint.transform.localPosition.y, spPoint.transform.localPosition.z);
            closeLabel.color = Color.white;
            openLabel.color = Color.black;
        }
        else
        {
            spPoint.transform.localPosition = new Vector3(94, spPoint.transform.localPosition.y, spPoint.transform.localPosition.z);
            closeLabel.color = Color.black;
            openLabel.color = Color.white;
        }
    }
}
