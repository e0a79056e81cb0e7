public enum ActionFlags
{
}
