namespace CylaTo.Data
{
    /// <summary>
    /// Emergency: mode (0 off), channel, alarm time in seconds, cycles.
    /// </summary>
    public class OptionEmergency : EtpBlock
    {
        public OptionEmergency(byte[] etpData) : base(etpData, DataDefine.OPTION_EMERGENCY)
        {
            Clear();
        }

        public void Clear()
        {
            Write(0x00, 0x00, 0x0A, 0x03);
        }
    }
}
