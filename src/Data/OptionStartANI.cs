namespace CylaTo.Data
{
    /// <summary>
    /// Identity sent at the start of each transmission: mode (0 off), then up to 14 digits, two a byte; 0xFF is empty.
    /// </summary>
    public class OptionStartANI : EtpBlock
    {
        public OptionStartANI(byte[] etpData) : base(etpData, DataDefine.OPTION_START_ANI)
        {
            Clear();
        }

        public void Clear()
        {
            Write(0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF);
        }
    }
}
