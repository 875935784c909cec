namespace CylaTo.Data
{
    /// <summary>
    /// Power save ratio: 0 off, 1 1:1, 2 1:2; IQ saves more.
    /// </summary>
    public class OptionPSC : EtpBlock
    {
        public OptionPSC(byte[] etpData) : base(etpData, DataDefine.OPTION_PSC)
        {
            Clear(BaseModelType.EP);
        }

        public void Clear(BaseModelType baseModel)
        {
            Write(baseModel == BaseModelType.IQ ? (byte)0x02 : (byte)0x01);
        }
    }
}
