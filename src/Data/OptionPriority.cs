namespace CylaTo.Data
{
    /// <summary>
    /// Priority channel (0 = none) and its check interval in 0.5 s.
    /// </summary>
    public class OptionPriority : EtpBlock
    {
        public OptionPriority(byte[] etpData) : base(etpData, DataDefine.OPTION_PRIORITY)
        {
            Clear();
        }

        public void Clear()
        {
            Write(0x00, 0x04);
        }
    }
}
