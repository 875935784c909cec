namespace CylaTo.Data
{
    /// <summary>
    /// VOX level (0 off, 1 to 9) and delay in 0.5 s; IQ holds for 0.5 s, the others 1 s.
    /// </summary>
    public class OptionVOX : EtpBlock
    {
        public OptionVOX(byte[] etpData) : base(etpData, DataDefine.OPTION_VOX)
        {
            Clear(BaseModelType.EP);
        }

        public void Clear(BaseModelType baseModel)
        {
            Write(0x00, baseModel == BaseModelType.IQ ? (byte)0x01 : (byte)0x02);
        }
    }
}
