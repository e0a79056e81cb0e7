using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class DiggerTests : SceneTest
{
    [Fact]
    public void StartActionRunsTheDiggingSequence()
    {
        Load(1);
        rule.isChangeFullTruck = true;
        DiggerControl digger = rule.userDigger.GetComponent<DiggerControl>();
        rule.userDigger.canControl = true;
        rule.userDigger.transform.rotation = Quaternion.Euler(0, 90, 0);
        Post("startAction");
        Frames(20);
        Assert.True(rule.isDiggerAnimationing);
        Assert.False(rule.userDigger.canControl);
        Assert.False(rule.uiCtrl.controlRoots.activeSelf);
        Assert.True(Find("FadeMask").activeSelf);
        Frames(15);
        Assert.True(digger.particle.activeSelf);
        Assert.True(rule.userCar.GetComponent<FullTruckAnimation>().enabled);
        Assert.Equal(new Vector3(-20, 90, 0), Find("Arm").transform.rotation.eulerAngles);
        Assert.Equal("UnLoadObject", View());
        Frames(15);
        Assert.Equal(1, digger.groundArea.value);
        Assert.Equal(1, digger.groundArea.fill.localScale.y);
        Frames(15);
        Assert.False(digger.particle.activeSelf);
        Assert.Equal(1, rule.userDumpArea.pitArea.value);
        Frames(15);
        Assert.False(rule.isDiggerAnimationing);
        Assert.True(rule.userDigger.canControl);
        Assert.True(rule.uiCtrl.controlRoots.activeSelf);
    }

    [Fact]
    public void TracksScrollWithSpeedAndSteeringAndDustOnlyInWater()
    {
        Load(1);
        Click("ChangeCar");
        DiggerWheelContral tracks = rule.userDigger.GetComponent<DiggerWheelContral>();
        CrossPlatformInputManager.SetAxis("Vertical", 1);
        Frames(2);
        Assert.Equal(-1.2f, tracks.offsettotal, 3);
        Assert.Equal(-1.2f, tracks.leftLvdais.GetTextureOffset("_MainTex").y, 3);
        Assert.Equal(-1.2f, tracks.rightLvdais.GetTextureOffset("_MainTex").y, 3);
        Assert.False(tracks.particles[0].isPlaying);
        Trigger("LeftTrack", "Water");
        CrossPlatformInputManager.SetAxis("Horizontal", -1);
        Frames(1);
        Assert.True(tracks.particles[0].isPlaying);
        Assert.False(tracks.particles[1].isPlaying);
        Assert.Equal(-1.8f, tracks.rightLvdais.GetTextureOffset("_MainTex").y, 3);
        Assert.Equal(1.8f, tracks.leftLvdais.GetTextureOffset("_MainTex").y, 3);
        CrossPlatformInputManager.SetAxis("Vertical", -1);
        Frames(1);
        Assert.Equal(-1.2f, tracks.offsettotal, 3);
    }

    [Fact]
    public void WaterTriggerFollowsTheWater()
    {
        Load(1);
        WaterTrigger left = Find("LeftTrack").GetComponent<WaterTrigger>();
        Trigger("LeftTrack", "Goods1");
        Assert.False(left.isInWater);
        Trigger("LeftTrack", "Water");
        Assert.True(left.isInWater);
        Assert.True(left.waterWave.isPlaying);
        Trigger("LeftTrack", "Water", false);
        Assert.False(left.isInWater);
        Assert.False(left.waterWave.isPlaying);
    }
}
