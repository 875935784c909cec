namespace CylaTo.Data
{
    /// <summary>
    /// Fixed channel (0 = none) and whether the channel knob is locked.
    /// </summary>
    public class OptionFixChannel : EtpBlock
    {
        public OptionFixChannel(byte[] etpData) : base(etpData, DataDefine.OPTION_FIX_CHANNEL)
        {
            Clear();
        }

        public void Clear()
        {
            Write(0x00, 0x00);
        }
    }
}
