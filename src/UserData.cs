public class UserData
{
    public int nowlevel = 1;
    //prefab names under Resources "Bus/"
    public string nowCar = "DumpTruck";
    public string nowLoader = "Loader";
    public string nowDump = "Digger";
    public int money;
}
