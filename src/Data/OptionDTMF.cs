namespace CylaTo.Data
{
    /// <summary>
    /// DTMF: own identity (8 bytes, two digits a byte, 0xFF empty), tone and pause length in 10 ms, side tone on, 5 spare bytes. IQ sends shorter tones.
    /// </summary>
    public class OptionDTMF : EtpBlock
    {
        public OptionDTMF(byte[] etpData) : base(etpData, DataDefine.OPTION_DTMF)
        {
            Clear(BaseModelType.EP);
        }

        public void Clear(BaseModelType baseModel)
        {
            Write(0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF,
                  baseModel == BaseModelType.IQ ? (byte)0x05 : (byte)0x0A, 0x0A, 0x01, 0x00, 0x00, 0x00, 0x00, 0x00);
        }
    }
}
