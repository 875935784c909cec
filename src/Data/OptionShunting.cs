namespace CylaTo.Data
{
    /// <summary>
    /// Shunting mode: on, channel, repeat time in seconds, volume.
    /// </summary>
    public class OptionShunting : EtpBlock
    {
        public OptionShunting(byte[] etpData) : base(etpData, DataDefine.OPTION_SHUNTING)
        {
            Clear();
        }

        public void Clear()
        {
            Write(0x00, 0x00, 0x05, 0x05);
        }
    }
}
