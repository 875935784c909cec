namespace CylaTo.Data
{
    /// <summary>
    /// Selcall encoder: standard (0 ZVEI1, 1 CCIR; TA uses CCIR), tone length and first tone length in 10 ms, pre-time in 10 ms.
    /// </summary>
    public class SelcallEncoders : EtpBlock
    {
        public SelcallEncoders(byte[] etpData) : base(etpData, DataDefine.SELCALL_ENCODERS)
        {
            Clear(BaseModelType.EP);
        }

        public void Clear(BaseModelType baseModel)
        {
            Write(baseModel == BaseModelType.TA ? (byte)0x01 : (byte)0x00, 0x07, 0x07, 0x1E);
        }
    }
}
