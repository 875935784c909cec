using CylaTo.Utils;

namespace CylaTo.Data
{
    /// <summary>
    /// One byte of flags: bit 0 numbers channels from 0, bit 1 offers Mid power besides High and
    /// Low (TA radios have it).
    /// </summary>
    public class OptionMiscellaneous : EtpBlock
    {
        public bool ChannelStartZero
        {
            get { return DataCov.GetBit(_etpData[DataDefine.OPTION_MISCELLANEOUS], 0); }
        }

        public bool TxPowerLowMidHigh
        {
            get { return DataCov.GetBit(_etpData[DataDefine.OPTION_MISCELLANEOUS], 1); }
        }

        public OptionMiscellaneous(byte[] etpData) : base(etpData, DataDefine.OPTION_MISCELLANEOUS)
        {
            Clear(BaseModelType.EP);
        }

        public void Clear(BaseModelType baseModel)
        {
            Write(baseModel == BaseModelType.TA ? (byte)0x02 : (byte)0x00);
        }
    }
}
