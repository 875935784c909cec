namespace CylaTo.Data
{
    /// <summary>
    /// Man down: on, tilt angle in 15 degrees, delay and pre-alert in seconds.
    /// </summary>
    public class OptionManDown : EtpBlock
    {
        public OptionManDown(byte[] etpData) : base(etpData, DataDefine.OPTION_MAN_DOWN)
        {
            Clear();
        }

        public void Clear()
        {
            Write(0x00, 0x04, 0x0A, 0x05);
        }
    }
}
