namespace CylaTo.Data
{
    /// <summary>
    /// Scan resume (0 time, 1 carrier, 2 search) and talk-back on; TA resumes on carrier.
    /// </summary>
    public class OptionScan : EtpBlock
    {
        public OptionScan(byte[] etpData) : base(etpData, DataDefine.OPTION_SCAN)
        {
            Clear(BaseModelType.EP);
        }

        public void Clear(BaseModelType baseModel)
        {
            Write(baseModel == BaseModelType.TA ? (byte)0x01 : (byte)0x00, 0x01);
        }
    }
}
