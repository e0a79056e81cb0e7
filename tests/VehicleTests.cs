using UnityEngine;
using Xunit;

public class VehicleTests : SceneTest
{
    [Fact]
    public void ChangeCarStepsThroughTheVehicles()
    {
        Load(1);
        Click("ChangeCar");
        Assert.Equal(new[] { false, false, true }, new[] { rule.userCar.canControl, rule.userLoader.canControl, rule.userDigger.canControl });
        Assert.Equal(rule.userDigger.transform.FindChild("CameraTarget"), rule.followCamera.target);
        Assert.True(rule.DiggerMapPoint.enabled);
        Assert.False(rule.userLoaderMapPoint.enabled);
        Click("ChangeCar");
        Assert.True(rule.userCar.canControl);
        Assert.False(rule.userDigger.canControl);
        Assert.True(rule.userCarMapPoint.enabled);
        Click("ChangeCar");
        Assert.True(rule.userLoader.canControl);
        Assert.Equal(rule.userLoader.transform.FindChild("CameraTarget"), rule.followCamera.target);
        Click("ChangeCar");
        Click("ChangeCar");
        Post("ChangeVehicle");
        Assert.True(rule.userLoader.canControl);
        Assert.False(rule.userCar.canControl);
        Assert.True(rule.uiCtrl.loaderSliderControl.activeSelf);
    }

    [Fact]
    public void CameraNextSkipsFirstPersonViewsOfVehiclesNotDrivenAndWraps()
    {
        Load(1);
        Assert.Equal("TruckView", View());
        Click("CameraNext");
        Assert.Equal("LoaderView", View());
        Click("CameraNext");
        Assert.Equal("LoaderFirstPerson", View());
        Click("CameraNext");
        Assert.Equal("DiggerView", View());
        Click("CameraNext");
        Assert.Equal("TruckView", View());
        rule.userLoader.canControl = false;
        Click("CameraNext");
        Assert.Equal("TruckView", View());
    }

    [Fact]
    public void GoodsLeavingTheTruckLowerTheCountAndNoneLeftFails()
    {
        Load(1);
        Trigger("GoodTriger", "Goods1");
        Trigger("GoodTriger", "Goods2");
        Trigger("GoodTriger", "Water");
        Assert.Equal(" 2 t", rule.uiCtrl.goodText.text);
        Trigger("GoodTriger", "Goods1", false);
        Assert.Equal(" 1 t", rule.uiCtrl.goodText.text);
        Assert.False(rule.isFail);
        Trigger("GoodTriger", "Goods2", false);
        Assert.True(rule.isFail);
        Assert.Equal("All the goods lost!", rule.uiCtrl.infoText.text);
        Frames(61);
        Assert.True(rule.uiCtrl.failPanel.activeSelf);
    }

    [Fact]
    public void LoaderMissionsDriveTheShovelSlidersAndArrow()
    {
        Load(1);
        Post("LoaderClearMissionOver");
        Assert.True(rule.loaderSnowClearer.shovelFull);
        Assert.Equal(1, rule.loaderShovelArea.pitArea.value);
        Assert.True(Find("ShovelSliderMask").activeSelf);
        Assert.True(rule.userDumpArea.transferZone.activeSelf);
        Assert.False(rule.uiCtrl.shovelSlider.gameObject.activeSelf);
        Post("LoaderBeginUnloadMission");
        Assert.False(rule.userLoader.canControl);
        Assert.False(rule.uiCtrl.controlRoots.activeSelf);
        Assert.True(rule.uiCtrl.shovelSlider.gameObject.activeSelf);
        Post("LoaderUnloadMissionOver");
        Assert.True(rule.userLoader.canControl);
        Assert.True(rule.uiCtrl.controlRoots.activeSelf);
        Assert.False(rule.loaderSnowClearer.shovelFull);
        Assert.False(rule.userDumpArea.transferZone.activeSelf);
        Assert.True(rule.uiCtrl.crankSlider.gameObject.activeSelf);
        Post("LoaderBeginStone");
        Assert.Equal(1, rule.uiCtrl.crankSlider.value);
        Assert.False(rule.uiCtrl.CrankDown.activeSelf);
        Assert.True(rule.uiCtrl.CrankUp.activeSelf);
        Post("EndLoaderLoad");
        TargetArrow arrow = rule.arrowTrigger.GetArrowComponent;
        Assert.Equal(rule.userLoader.transform, arrow.followtarget);
        Assert.Equal(rule.userCar.transform, arrow.target);
        Assert.Equal(new Vector3(6, 3, 0), arrow.transform.position);
        Post("HideArrow");
        Assert.Null(arrow.followtarget);
        Assert.False(arrow.isloaderTarget);
    }

    [Fact]
    public void ShovelOverTheTruckEmptyHidesTheSliders()
    {
        Load(1);
        rule.uiCtrl.ChangeToCrank();
        Trigger("Shovel", "DumpArea");
        Frames(1);
        Assert.True(rule.loaderIsTriggerTruck);
        Assert.False(rule.uiCtrl.crankSlider.gameObject.activeSelf);
        Trigger("Shovel", "DumpArea", false);
        Assert.False(rule.loaderIsTriggerTruck);
    }

    [Fact]
    public void TruckUnloadOpensTheBedAndCountsTheMission()
    {
        Load(1);
        Assert.False(rule.unloadBtn.gameObject.activeSelf);
        Post("DumpTruckBeginUnloadMission");
        Assert.True(rule.unloadBtn.gameObject.activeSelf);
        rule.userCar.transform.rotation = Quaternion.Euler(0, 90, 0);
        Click("Unload");
        Assert.False(Find("UnLoadff").activeSelf);
        Assert.Equal(new Vector3(-50, 90, 0), rule.userCar.GetComponent<TruckAni>().bed.rotation.eulerAngles);
        Assert.False(rule.unloadBtn.interactable);
        Assert.Equal("Camera5", View());
        Post("DumpTruckUnloadMissionOver");
        Assert.Equal("1", rule.uiCtrl.missionInfo.text.text);
        Post("BusPeopleGoInOver");
        Assert.True(rule.userCar.canControl);
        Assert.True(rule.finalPoint.activeSelf);
    }

    [Fact]
    public void ParkCompleteFreezesAndTransmissionMovesToTheExit()
    {
        Load(1);
        Post("ParkComplete");
        Assert.Equal("Camera2", View());
        Assert.False(rule.userLoader.canControl);
        Assert.Equal(RigidbodyConstraints.FreezeAll, rule.userCar.GetComponent<Rigidbody>().constraints);
        Trigger("GoodTriger", "Goods1");
        Post("TransmissionMove");
        Frames(30);
        Assert.InRange(Find("Transmission").transform.position.z, 1.9f, 2.1f);
        Assert.Equal(Find("Exit").transform, rule.arrowTrigger.GetArrowComponent.target);
        Trigger("GoodTriger", "Goods1", false);
        Assert.False(rule.isFail);
    }

    [Fact]
    public void MissionArrowLooksAtTheNearestTargetAndRedAtOthers()
    {
        Load(1);
        Frames(4);
        Assert.Equal(Find("Target1").transform, rule.arrow.lookTarget);
        Find("Target1").SetActive(false);
        Frames(30);
        Assert.Equal(Find("Target2").transform, rule.arrow.lookTarget);
        rule.ChangeToLookOther();
        Frames(35);
        Assert.Equal(Find("OtherTarget").transform, rule.arrow.lookTarget);
        Assert.Equal(90, rule.arrow.transform.rotation.eulerAngles.y);
        Assert.Equal(Color.red, rule.arrow.GetComponent<Renderer>().material.color);
        Find("OtherTarget").SetActive(false);
        Frames(30);
        Assert.False(rule.arrowLookOther);
        Assert.Equal(Color.green, rule.arrow.GetComponent<Renderer>().material.color);
    }
}
