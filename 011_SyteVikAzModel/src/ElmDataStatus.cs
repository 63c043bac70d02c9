namespace SyteVik.AzModel
{
    /// <summary>
    /// Bit numbers of the installation elements' own flags in the DataPacket status word, above
    /// the bits Primary uses (0, 8 to 11).
    /// </summary>
    public static class ElmDataStatus
    {
        public const int FlagIsCircle = 16;    //ElmFg.IsCircle
        public const int FlagIsQj = 17;        //ElmAcc.IsQj
    }
}
