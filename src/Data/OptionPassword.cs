namespace CylaTo.Data
{
    /// <summary>
    /// Power-on password, two digits a byte; 0xFF is empty.
    /// </summary>
    public class OptionPassword : EtpBlock
    {
        public OptionPassword(byte[] etpData) : base(etpData, DataDefine.OPTION_PASSWORD)
        {
            Clear();
        }

        public void Clear()
        {
            Write(0xFF, 0xFF, 0xFF, 0xFF);
        }
    }
}
