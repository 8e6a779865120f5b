/*
 * Checks what the settings and gift-pack screens show, on a fresh scene per test whose scripts get
 * Start in the constructor's frame. The singleton models carry over between tests, so each theory
 * sets the present type it checks.
 */
using UnityEngine;
using Xunit;

public class ScreenTests
{
    private readonly Scene scene = Scene.Build();

    public ScreenTests()
    {
        Engine.Frame();
    }

    [Fact]
    public void SettingsTurnMusicOffAndOn()
    {
        scene.setting.onCloseMusicClick();
        Engine.Frame();
        Assert.False(scene.music.isPlaying);
        // With music off the knob sits at -94, the off label is white and the on label black;
        // turning music on moves the knob to 94 and whitens the on label.
        Assert.Equal(-94, scene.spPoint.transform.localPosition.x);
        Assert.Equal(Color.white, scene.setting.closeLabel.color);
        Assert.Equal(Color.black, scene.setting.openLabel.color);
        Assert.True(MusicManageModel.getInstance().getIsclose());

        scene.setting.onOpenMusicClick();
        Engine.Frame();
        Assert.True(scene.music.isPlaying);
        Assert.Equal(94, scene.spPoint.transform.localPosition.x);
        Assert.Equal(Color.white, scene.setting.openLabel.color);
        Assert.False(MusicManageModel.getInstance().getIsclose());
    }

    [Theory]
    [InlineData("onRequireClick", 0)]
    [InlineData("onRequireZhangHaoClick", 1)]
    public void SettingsOpenHelpOrAccountSwitch(string click, int indexType)
    {
        // Sent as a message, as an NGUI button would, so the handler is reached by name.
        scene.setting.gameObject.SendMessage(click);
        Assert.Equal(indexType, MusicManageModel.getInstance().getIndexType());
        Assert.True(scene.zhanghao.activeSelf);
        Assert.False(scene.setting.gameObject.activeSelf);
    }

    [Theory]
    [InlineData(7, "libao02a", "资费10元", true)]
    [InlineData(8, "libao01a", "资费0.1元", true)]
    [InlineData(9, "libao03a", "资费15元", true)]
    [InlineData(10, "tencoin", "", false)]
    public void GiftPackShowsItsPresentType(int presentType, string sprite, string costTip, bool canBuy)
    {
        PlayerInfoModel.getInstance().setPresentType(presentType);
        scene.activity.gameObject.SetActive(true);
        // Runs the re-shown panel's Update before its sprite and texts are read.
        Engine.Frame();
        Assert.Equal(sprite, scene.activity.spBg.spriteName);
        Assert.Equal(costTip, scene.activity.costTip.text);
        Assert.Equal(canBuy, scene.activity.spGet.activeSelf);
        Assert.Equal(canBuy ? "" : "免费领取10金币(首次)", scene.activity.labelText.text);
    }
}
