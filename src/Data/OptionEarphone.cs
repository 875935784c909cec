namespace CylaTo.Data
{
    /// <summary>
    /// Earphone mode: 0 speaker and earphone, 1 earphone only.
    /// </summary>
    public class OptionEarphone : EtpBlock
    {
        public OptionEarphone(byte[] etpData) : base(etpData, DataDefine.OPTION_EARPHONE)
        {
            Clear();
        }

        public void Clear()
        {
            Write(0x00);
        }
    }
}
