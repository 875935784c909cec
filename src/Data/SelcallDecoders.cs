namespace CylaTo.Data
{
    /// <summary>
    /// Selcall decoder: standard (0 ZVEI1, 1 CCIR; TA uses CCIR), tone length in 10 ms, tolerance in %, on.
    /// </summary>
    public class SelcallDecoders : EtpBlock
    {
        public SelcallDecoders(byte[] etpData) : base(etpData, DataDefine.SELCALL_DECODERS)
        {
            Clear(BaseModelType.EP);
        }

        public void Clear(BaseModelType baseModel)
        {
            Write(baseModel == BaseModelType.TA ? (byte)0x01 : (byte)0x00, 0x07, 0x05, 0x01);
        }
    }
}
