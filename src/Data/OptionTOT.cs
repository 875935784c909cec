namespace CylaTo.Data
{
    /// <summary>
    /// Time-out timer in 15 s (4 = 60 s) and its pre-alert in seconds.
    /// </summary>
    public class OptionTOT : EtpBlock
    {
        public OptionTOT(byte[] etpData) : base(etpData, DataDefine.OPTION_TOT)
        {
            Clear();
        }

        public void Clear()
        {
            Write(0x04, 0x00);
        }
    }
}
