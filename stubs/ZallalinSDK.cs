// Stand-in for the Zallalin ad SDK (an ad service, not rebuilt): shows no ad, logs the request.
using UnityEngine;

public class ZallalinSDK
{
    static ZallalinSDK instance = new ZallalinSDK();
    int priority;

    public static ZallalinSDK Instance()
    {
        return instance;
    }

    public void change_priority(int priority)
    {
        this.priority = priority;
    }

    public void ShowInterstisialAdmob(string placement)
    {
        Debug.Log("Ad: no interstitial shown (priority " + priority + ")");
    }
}
