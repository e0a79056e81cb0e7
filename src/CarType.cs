public enum CarType
{
    Truck,
    Loader,
    Digger
}
