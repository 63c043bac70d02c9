namespace SyteVik.Graph
{
    /// <summary>
    /// Display state of a Primary, stored as a ushort.
    /// </summary>
    public enum ShowStatus : ushort
    {
        esNormal = 0
    }

    /// <summary>
    /// How an Entity's colour is chosen.
    /// </summary>
    public enum ColorMathodType
    {
        None = 0
    }
}
