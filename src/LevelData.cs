public class LevelData
{
    //seconds allowed
    public float Time;
    //time left needed for each star
    public float g1st;
    public float g2st;
    public float g3st;
    //money per star
    public int money;
    public int nowStars;
    public bool isunlcok;
}
