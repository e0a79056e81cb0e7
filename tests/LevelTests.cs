using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
    [Fact]
    public void LevelStartLoadsTheLevelAndVehiclesAndShowsTheFirstTip()
    {
        Load(1);
        Assert.NotNull(GameObject.Find("Level1(Clone)"));
        Assert.Equal(new[] { "DumpTruck(Clone)", "Loader(Clone)", "Digger(Clone)" }, new[] { rule.userCar.name, rule.userLoader.name, rule.userDigger.name });
        Assert.True(rule.userLoader.canControl);
        Assert.False(rule.userCar.canControl);
        Assert.InRange(rule.time, 119.9f, 120f);
        Frames(150);
        Assert.Contains("MasterAudio: playlist InGame", log.ToString());
        Assert.NotNull(GameObject.Find("LevelTip1_9"));
    }

    [Fact]
    public void LevelTwoHasItsGuidePointAndOnlyItsOwnTip()
    {
        Load(2);
        Assert.NotNull(GameObject.Find("GuidePoint1(Clone)"));
        Frames(150);
        Assert.NotNull(GameObject.Find("LevelTip2_1"));
        Assert.Null(GameObject.Find("LevelTip1_9"));
    }

    [Fact]
    public void TimeFallsWhileAVehicleIsDrivenAndRunsOut()
    {
        Load(1);
        float start = rule.time;
        Frames(30);
        Assert.InRange(start - rule.time, 0.99f, 1.01f);
        rule.userLoader.canControl = false;
        Frames(30);
        Assert.InRange(start - rule.time, 0.99f, 1.01f);
        rule.userLoader.canControl = true;
        rule.time = 0.1f;
        Frames(4);
        Assert.True(rule.isFail);
        Assert.Equal("Time Out!", rule.uiCtrl.infoText.text);
        Assert.False(rule.uiCtrl.failPanel.activeSelf);
        Frames(30);
        Assert.True(rule.uiCtrl.failPanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void FreeModeCountsUpShowsItsTipAndPaysCheckpoints()
    {
        Load(1, true);
        Assert.NotNull(GameObject.Find("Level_FreeMode(Clone)"));
        float start = rule.time;
        Frames(75);
        Assert.InRange(rule.time - start, 2.49f, 2.51f);
        Assert.True(Find("FreeModeTip").activeSelf);
        Frames(120);
        Assert.False(Find("FreeModeTip").activeSelf);
        Assert.Null(GameObject.Find("LevelTip1_9"));
        int money = Main.Sington().GetUserData().money;
        rule.OnFreeModeCheckPointEnter();
        int reward = Main.Sington().GetUserData().money - money;
        Assert.InRange(reward, 100, 199);
        Assert.Equal("+" + reward, rule.uiCtrl.rewardText.text);
    }

    [Fact]
    public void PauseAndResumeButNoPauseAfterAWin()
    {
        Load(1);
        Click("Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.True(rule.uiCtrl.pausePanel.activeSelf);
        Click("Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.False(rule.uiCtrl.pausePanel.activeSelf);
        Post("MissionComplete");
        Click("Pause");
        Assert.Equal(0.5f, Time.timeScale);
        Assert.False(rule.uiCtrl.pausePanel.activeSelf);
    }

    [Fact]
    public void MenuLevelSelectResetAndNextLevelLoadTheirScenes()
    {
        Load(1);
        Click("Menu");
        Frames(1);
        Assert.Equal("Cover", Application.loadedLevelName);
        Load(1);
        Click("LevelSelect");
        Frames(1);
        Assert.Equal("Garage", Application.loadedLevelName);
        Load(1);
        CarParkGameRule before = rule;
        Click("Reset");
        Frames(1);
        Assert.Equal(LevelScene.Name, Application.loadedLevelName);
        Assert.True(before == null);
        Assert.NotNull(CarParkGameRule.single);
        rule = CarParkGameRule.single;
        rule.OnNextLevel();
        Frames(1);
        Assert.Equal("Garage", Application.loadedLevelName);
        Assert.Equal(2, Main.Sington().GetUserData().nowlevel);
        Load(3);
        rule.OnNextLevel();
        Frames(1);
        Assert.Equal("Cover", Application.loadedLevelName);
        Assert.Equal(3, Main.Sington().GetUserData().nowlevel);
    }

    [Fact]
    public void WinGivesStarsByTimeLeftPaysAndUnlocksTheNextLevel()
    {
        Load(1);
        Main.Sington().GetNowLevelData(1).nowStars = 0;
        Main.Sington().GetNowLevelData(2).isunlcok = false;
        int money = Main.Sington().GetUserData().money;
        rule.time = 70;
        Post("MissionComplete");
        Frames(61);
        Assert.True(rule.uiCtrl.winPanel.activeSelf);
        Assert.Equal(new[] { true, true, false }, new[] { Find("Star1").activeSelf, Find("Star2").activeSelf, Find("Star3").activeSelf });
        Assert.Equal(2, Main.Sington().GetNowLevelData(1).nowStars);
        Assert.True(Main.Sington().GetNowLevelData(2).isunlcok);
        int seconds = (int)rule.time;
        Assert.Equal(money + 200 + seconds * 40, Main.Sington().GetUserData().money);
        Assert.Equal(new[] { "200", (seconds * 40).ToString(), "x2", "x" + seconds, "x100", "x40" }, System.Array.ConvertAll(rule.uiCtrl.winInfoTexts, text => text.text));
        Assert.False(Find("winOver1").activeSelf);
        Frames(75);
        Assert.True(Find("wininfo").activeSelf);
        Assert.True(Find("winOver1").activeSelf);
    }

    [Fact]
    public void WinWithNoNewStarsPaysOnlyForTime()
    {
        Load(1);
        Main.Sington().GetNowLevelData(1).nowStars = 3;
        int money = Main.Sington().GetUserData().money;
        Post("MissionComplete");
        Frames(61);
        Assert.Equal(3, Main.Sington().GetNowLevelData(1).nowStars);
        Assert.Equal("x0", rule.uiCtrl.winInfoTexts[2].text);
        Assert.Equal(money + (int)rule.time * 40, Main.Sington().GetUserData().money);
    }

    [Fact]
    public void TheLastLevelWinsToo()
    {
        Load(3);
        Post("MissionComplete");
        Frames(61);
        Assert.True(rule.uiCtrl.winPanel.activeSelf);
        Assert.NotEqual("", rule.uiCtrl.winInfoTexts[1].text);
    }

    [Fact]
    public void OutSideAndCarDeadEndInACrash()
    {
        Load(1);
        Post("OutSide");
        Assert.Equal("Dead", View());
        Assert.True(rule.isFail);
        Assert.Equal(0.5f, Time.timeScale);
        Frames(91);
        Assert.Equal("Your vehicle crashed!", rule.uiCtrl.infoText.text);
        Frames(60);
        Assert.True(rule.uiCtrl.failPanel.activeSelf);

        Load(1);
        rule.CarDead();
        Frames(7);
        Assert.Equal("Dead", View());
        Assert.False(rule.userLoader.canControl);
        Frames(151);
        Assert.Equal("Your vehicle crashed!", rule.uiCtrl.infoText.text);
        Assert.True(rule.uiCtrl.failPanel.activeSelf);
    }
}
