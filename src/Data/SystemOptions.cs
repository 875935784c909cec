namespace CylaTo.Data
{
    /// <summary>
    /// Power-on display (0 logo, 1 message), key beep on, backlight time in seconds and display
    /// language (0 English, 1 Korean, which IQ radios start with).
    /// </summary>
    public class SystemOptions : EtpBlock
    {
        public SystemOptions(byte[] etpData) : base(etpData, DataDefine.SYSTEM_OPTIONS)
        {
            Clear();
        }

        public void Clear()
        {
            Write(0x00, 0x01, 0x05, 0x00);
        }

        public void ClearIQ()
        {
            Write(0x00, 0x01, 0x05, 0x01);
        }
    }
}
