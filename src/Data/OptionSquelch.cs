namespace CylaTo.Data
{
    /// <summary>
    /// Squelch level, 0 to 9: 3 on TA, 5 on the others.
    /// </summary>
    public class OptionSquelch : EtpBlock
    {
        public OptionSquelch(byte[] etpData) : base(etpData, DataDefine.OPTION_SQUELCH)
        {
            Clear(BaseModelType.EP);
        }

        public void Clear(BaseModelType baseModel)
        {
            Write(baseModel == BaseModelType.TA ? (byte)0x03 : (byte)0x05);
        }
    }
}
