using UnityEngine;
using UnityEngine.UI;

public class CarParkUICtrl : MonoBehaviour
{
    public GameObject controlRoots;
    public Text infoText;
    public GameObject failPanel;
    public GameObject winPanel;
    public GameObject pausePanel;
    public Text goodText;
    //star money, time money, stars, seconds, money per star, money per second
    public Text[] winInfoTexts;
    public Text rewardText;
    public GameObject loaderSliderControl;
    public Slider shovelSlider;
    public Slider crankSlider;
    public GameObject ShovelUp;
    public GameObject ShovelDown;
    public GameObject CrankUp;
    public GameObject CrankDown;
    public MissionInfo missionInfo;
    public StateButton changeCarButton;

    public void ShowInfo(string info)
    {
        infoText.text = info;
    }

    public void OpenFail()
    {
        failPanel.SetActive(true);
    }

    public void OpenWin()
    {
        winPanel.SetActive(true);
    }

    public void OpenPause()
    {
        pausePanel.SetActive(true);
    }

    public void ClosePause()
    {
        pausePanel.SetActive(false);
    }

    public void FreashGoodData(string goods)
    {
        goodText.text = goods;
    }

    public void SetWinInfo(int starMoney, int timeMoney, string stars, string seconds, string moneyPerStar, string moneyPerSecond)
    {
        string[] infos = { starMoney.ToString(), timeMoney.ToString(), stars, seconds, moneyPerStar, moneyPerSecond };
        for (int i = 0; i < infos.Length; i++)
        {
            winInfoTexts[i].text = infos[i];
        }
    }

    public void ShowReward(int money)
    {
        rewardText.text = "+" + money;
        Main.Sington().GetUserData().money += money;
    }

    public void InitLoaderSlider()
    {
        shovelSlider.value = 0;
        crankSlider.value = 0;
        freshCrankAndShovelDirection();
    }

    public void ToggleLoaderSliderControl(bool on)
    {
        loaderSliderControl.SetActive(on);
    }

    public void ToggleControlRoot(bool on)
    {
        controlRoots.SetActive(on);
    }

    public void ChangeToShovel()
    {
        ShowSliders(true, false);
    }

    public void ChangeToCrank()
    {
        ShowSliders(false, true);
    }

    public void ChangeToHide()
    {
        ShowSliders(false, false);
    }

    public void Hide()
    {
        ChangeToHide();
    }

    private void ShowSliders(bool shovel, bool crank)
    {
        shovelSlider.gameObject.SetActive(shovel);
        crankSlider.gameObject.SetActive(crank);
    }

    //a hint shows while its slider can still move that way; 1 is all the way down
    public void freshCrankAndShovelDirection()
    {
        ShovelUp.SetActive(shovelSlider.value > 0);
        ShovelDown.SetActive(shovelSlider.value < 1);
        CrankUp.SetActive(crankSlider.value > 0);
        CrankDown.SetActive(crankSlider.value < 1);
    }

    public void OnTriggerTipEvent(string tipName)
    {
        GameObject tip = GameObject.Find(tipName);
        if (tip != null)
        {
            tip.SetActive(false);
        }
    }
}
