namespace CylaTo.Data
{
    /// <summary>
    /// Busy channel lock-out mode: 0 off, 1 carrier, 2 tone.
    /// </summary>
    public class OptionBCLO : EtpBlock
    {
        public OptionBCLO(byte[] etpData) : base(etpData, DataDefine.OPTION_BCLO)
        {
            Clear();
        }

        public void Clear()
        {
            Write(0x00);
        }
    }
}
