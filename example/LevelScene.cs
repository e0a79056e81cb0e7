// The level scene as Unity's scene file and prefabs would hold it: blank placeholders for the art, the game's components joined as the editor joins them.
using System.Collections.Generic;
using System.Linq;
using JointItems;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class LevelScene
{
    public const string Name = "CarPark";

    public static void Register()
    {
        SceneManager.scenes[Name] = Build;
        SceneManager.scenes["Loading"] = () => Make("Loading").AddComponent<Loading>();
    }

    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.parent = parent == null ? null : parent.transform;
        gameObject.SetActive(active);
        return gameObject;
    }

    static T Add<T>(string name, GameObject parent = null) where T : Component
    {
        return Make(name, parent).AddComponent<T>();
    }

    static Button Click(string name, GameObject parent, System.Action click)
    {
        Button button = Add<Button>(name, parent);
        button.onClick.AddListener(click);
        return button;
    }

    static void Build()
    {
        RegisterPrefabs();
        CarParkGameRule rule = Add<CarParkGameRule>("GameRule");
        rule.followCamera = Add<SmoothFollow>("Camera");
        foreach (string vehicle in new[] { "Truck", "Loader", "Digger" })
        {
            rule.followCamera.cameraDatas.Add(new SmoothFollowData { name = vehicle + "View", offset = new Vector3(0, 5, -10) });
            rule.followCamera.cameraDatas.Add(new SmoothFollowData { name = vehicle + "FirstPerson", isFirstPerson = true, offset = new Vector3(0, 2, 0) });
        }
        rule.cameraList = rule.followCamera.cameraDatas.Select(view => view.name).ToArray();
        foreach (string view in new[] { "Camera2", "Camera5", "Dead", "UnLoadObject" })
        {
            rule.followCamera.cameraDatas.Add(new SmoothFollowData { name = view, offset = new Vector3(0, 20, -20) });
        }

        CarParkUICtrl ui = rule.uiCtrl = Add<CarParkUICtrl>("UI");
        GameObject root = ui.gameObject;
        GameObject controls = ui.controlRoots = Make("ControlRoots", root);
        ui.infoText = Add<Text>("Info", root);
        ui.goodText = Add<Text>("Goods", root);
        ui.rewardText = Add<Text>("Reward", root);
        ui.failPanel = Make("FailPanel", root, false);
        ui.winPanel = Make("WinPanel", root, false);
        ui.pausePanel = Make("PausePanel", root, false);
        ui.winInfoTexts = new[] { "StarMoney", "TimeMoney", "StarCount", "Seconds", "MoneyPerStar", "MoneyPerSecond" }.Select(text => Add<Text>(text, ui.winPanel)).ToArray();
        ui.loaderSliderControl = Make("LoaderSliders", controls);
        ui.shovelSlider = Add<Slider>("ShovelSlider", ui.loaderSliderControl);
        ui.crankSlider = Add<Slider>("CrankSlider", ui.loaderSliderControl);
        ui.ShovelUp = Make("ShovelUp", ui.loaderSliderControl);
        ui.ShovelDown = Make("ShovelDown", ui.loaderSliderControl);
        ui.CrankUp = Make("CrankUp", ui.loaderSliderControl);
        ui.CrankDown = Make("CrankDown", ui.loaderSliderControl);
        ui.missionInfo = Add<MissionInfo>("MissionInfo", root);
        ui.missionInfo.text = ui.missionInfo.gameObject.AddComponent<Text>();
        foreach (string tween in new[] { "FreeModeTip", "ShovelSliderMask", "UnLoadff" })
        {
            Add<UITween>(tween, root).gameObject.SetActive(tween == "UnLoadff");
        }
        foreach (string tween in new[] { "winOver", "winOver1", "Star1", "Star2", "Star3", "wininfo" })
        {
            Add<UITween>(tween, ui.winPanel).gameObject.SetActive(false);
        }
        Button changeCar = Add<Button>("ChangeCar", controls);
        ui.changeCarButton = changeCar.gameObject.AddComponent<StateButton>();
        ui.changeCarButton.nowButtonStateNumber = 1;
        changeCar.onClick.AddListener(ui.changeCarButton.OnClick);
        changeCar.onClick.AddListener(rule.ChangeCar);
        Click("CameraNext", controls, rule.CameraNextChange);
        Click("Pause", controls, rule.ShowPause);
        rule.unloadBtn = Click("Unload", controls, rule.PressUnloadBtn);
        Click("Resume", ui.pausePanel, rule.HidePause);
        Click("Menu", root, rule.OnMenu);
        Click("LevelSelect", root, rule.OnLevelSelect);
        Click("Reset", root, rule.OnReset);
        Click("NextLevel", ui.winPanel.transform.FindChild("winOver1").gameObject, rule.OnNextLevel);

        rule.ingameMission = Add<InGameMission>("Mission");
        rule.ingameMission.targets.Add(Make("Target1", rule.ingameMission.gameObject).transform);
        rule.ingameMission.targets.Add(Make("Target2", rule.ingameMission.gameObject).transform);
        rule.ingameMission.otherTargets.Add(Make("OtherTarget", rule.ingameMission.gameObject).transform);
        rule.ingameMission.targets[0].position = new Vector3(0, 0, 20);
        rule.ingameMission.targets[1].position = new Vector3(0, 0, 60);
        rule.ingameMission.otherTargets[0].position = new Vector3(20, 0, 0);
        rule.arrow = Add<MissionArrow>("Arrow");
        rule.arrow.gameObject.AddComponent<Renderer>().sharedMaterials = new[] { new Material { name = "ArrowMaterial", color = Color.green } };
        ArrowTriger arrowCube = rule.arrowTrigger = Add<ArrowTriger>("ArrowCube");
        arrowCube.arrow = Add<TargetArrow>("LoaderArrow", arrowCube.gameObject);
        arrowCube.exit = Make("Exit", arrowCube.gameObject).transform;
        arrowCube.exit.position = new Vector3(0, 0, -40);
        Add<GoodTriger>("GoodTriger");
        for (int i = 1; i <= 3; i++)
        {
            Add<Collider>("Goods" + i).tag = "Goods";
        }
        Add<Collider>("Water").tag = "Water";
        Add<TransmissionControl>("Transmission");
        rule.finalPoint = Make("FinalPoint", null, false);
        FadeEffect fade = Add<FadeEffect>("Fade");
        fade.mask = Make("FadeMask", fade.gameObject, false);
        fade.text = Add<Text>("FadeText", fade.mask);
        rule.startBlack = Add<Image>("StartBlack");
        BuildSelectorScene();
    }

    static void RegisterPrefabs()
    {
        List<string> names = new List<string> { "Level/Level_FreeMode", "GuidePoint1", "LevelTip1_4", "LevelTip1_5", "LevelTip1_6", "LevelTip1_7", "LevelTip1_8", "LevelTip1_9", "LevelTip2_1" };
        for (int level = 1; Main.Sington().GetNowLevelData(level) != null; level++)
        {
            names.Add("Level/Level" + level);
        }
        foreach (string name in names)
        {
            Resources.Register(name, Make(name.Replace("Level/", "")));
        }
        UserData user = Main.Sington().GetUserData();

        GameObject truck = Vehicle(user.nowCar, new Vector3(0, 0, 0));
        TruckAni truckAni = truck.AddComponent<TruckAni>();
        truckAni.bed = Make("Bed", truck).transform;
        truck.AddComponent<FullTruckAnimation>().enabled = false;
        DumpTruckArea dumpArea = Add<DumpTruckArea>("DumpArea", truckAni.bed.gameObject);
        dumpArea.gameObject.AddComponent<Collider>();
        dumpArea.pitArea = Pit("TruckPit", truck);
        dumpArea.transferZone = Make("TransferZone", dumpArea.gameObject);

        GameObject loader = Vehicle(user.nowLoader, new Vector3(6, 0, 0));
        loader.AddComponent<LoaderAutoLoad>();
        loader.AddComponent<SnowClearer>();
        LoaderArea shovel = Add<LoaderArea>("Shovel", loader);
        shovel.pitArea = Pit("ShovelPit", shovel.gameObject);
        shovel.partices = Add<ParticleSystem>("Spill", shovel.gameObject);

        GameObject digger = Vehicle(user.nowDump, new Vector3(-6, 0, 0));
        DiggerControl diggerControl = digger.AddComponent<DiggerControl>();
        diggerControl.groundArea = Pit("DiggerPit", digger);
        diggerControl.particle = Make("DigParticle", digger, false);
        diggerControl.sequenceAction = digger.AddComponent<JointItemSequenceAction>();
        Transform arm = Make("Arm", digger).transform;
        string[] messages = { "animationStart", "startParti", "setFullArea", "endParti", "animationComplete" };
        for (int i = 0; i < messages.Length; i++)
        {
            diggerControl.sequenceAction.steps.Add(new JointItemStep { delay = 0.5f, joint = arm, angles = new Vector3(-20 * (i % 3), 0, 0), target = digger, message = messages[i] });
        }
        DiggerWheelContral tracks = digger.AddComponent<DiggerWheelContral>();
        tracks.leftLvdais = new Material { name = "LeftTrack" };
        tracks.rightLvdais = new Material { name = "RightTrack" };
        tracks.particles = new List<ParticleSystem>();
        foreach (string side in new[] { "Left", "Right" })
        {
            WaterTrigger water = Add<WaterTrigger>(side + "Track", digger);
            water.waterWave = Add<ParticleSystem>(side + "Wave", water.gameObject);
            tracks.particles.Add(Add<ParticleSystem>(side + "Dust", water.gameObject));
        }
        foreach (GameObject vehicle in new[] { truck, loader, digger })
        {
            Resources.Register("Bus/" + vehicle.name, vehicle);
        }
    }

    static GameObject Vehicle(string name, Vector3 position)
    {
        GameObject vehicle = Make(name);
        vehicle.transform.position = position;
        vehicle.AddComponent<RCCCarControllerV2>().FrontLeftWheelCollider = Add<WheelCollider>("FrontLeftWheel", vehicle);
        vehicle.AddComponent<Rigidbody>();
        vehicle.AddComponent<MiniMapPoint>();
        Make("CameraTarget", vehicle).transform.localPosition = new Vector3(0, 2, 0);
        return vehicle;
    }

    static PitArea Pit(string name, GameObject parent)
    {
        PitArea pit = Add<PitArea>(name, parent);
        pit.fill = Make("Fill", pit.gameObject).transform;
        return pit;
    }

    // Objects for the selector tool to cull, and the assets that the editor can select by name.
    static void BuildSelectorScene()
    {
        Texture rockTexture = Asset(new Texture { name = "RockTexture" });
        Texture grassTexture = Asset(new Texture { name = "GrassTexture" });
        Material rock = Asset(new Material { name = "Rock" });
        Material grass = Asset(new Material { name = "Grass" });
        rock.SetTexture("_MainTex", rockTexture);
        grass.SetTexture("_MainTex", grassTexture);
        Prop("Rock_A", "Quarry", rock, "Stone", 8, new Vector3(1, 0, 0), 1);
        Prop("Rock_B", "Quarry", rock, "Stone", 9, new Vector3(3, 0, 0), 2);
        Prop("Bush_A", "Field", grass, "Plant", 8, new Vector3(-2, 0, 0), 1).transform.rotation = Quaternion.Euler(0, 90, 0);
        Add<Text>("Label_A").font = Asset(new Font { name = "Arial" });
        Add<Text>("Label_B").font = Asset(new Font { name = "Bold" });

        Selector<SelectorNameCondition>("NameSelector", "Renderer");
        Selector<SelectorRendererCondition>("RendererSelector", null);
        Selector<SelectorTagAndLayerCondition>("TagAndLayerSelector", "Renderer");
        Selector<SelectorTextCondition>("TextSelector", null);
        Selector<SelectorTransformCondition>("TransformSelector", "Renderer");
    }

    static T Asset<T>(T asset) where T : Object
    {
        Resources.Register(asset.name, asset);
        return asset;
    }

    static GameObject Prop(string name, string parentName, Material material, string tag, int layer, Vector3 localPosition, float scale)
    {
        GameObject parent = GameObject.Find(parentName) ?? Make(parentName);
        GameObject prop = Make(name, parent);
        prop.AddComponent<Renderer>().sharedMaterials = new[] { material };
        prop.tag = tag;
        prop.layer = layer;
        prop.transform.localPosition = localPosition;
        prop.transform.localScale = new Vector3(scale, scale, scale);
        return prop;
    }

    // Reset runs as when the editor adds the condition; it may set the selector's type.
    static void Selector<T>(string name, string typeName) where T : SelectorCondition
    {
        GameObjectSelector selector = Add<GameObjectSelector>(name);
        selector.targetTypeName = typeName;
        selector.gameObject.AddComponent<T>().Reset();
    }
}
