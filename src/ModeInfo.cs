public class ModeInfo
{
    private static ModeInfo sington;
    //set by the menu
    public bool isFreeMode;

    public static ModeInfo GetSington()
    {
        if (sington == null)
        {
            sington = new ModeInfo();
        }
        return sington;
    }

    public bool IsInFreeMode()
    {
        return isFreeMode;
    }
}
