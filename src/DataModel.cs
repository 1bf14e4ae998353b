/// <summary>
/// Holds the single shared player info, inventory and race manager, created when the class is first
/// used.
/// </summary>
public static class DataModel
{
    public static readonly PlayerInfo PlayerInfo = new PlayerInfo();

    public static readonly Inventory Inventory = new Inventory();

    public static readonly RaceManager RaceManager = new RaceManager();
}
