namespace CylaTo.UI
{
    /// <summary>
    /// Which frequency of the channels an auto edit fills.
    /// </summary>
    public enum AutoEditTarget
    {
        RX,
        TX,
        Both
    }

    /// <summary>
    /// Whether an auto edit steps up or down from its start value.
    /// </summary>
    public enum Direction
    {
        Increase,
        Decrease
    }
}
