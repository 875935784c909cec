/*
 * Holds the grouping flag byte at OPTION_GROUP; Clear writes zero, which turns grouping off.
 */
using CylaTo.Utils;

namespace CylaTo.Data
{
    /// <summary>
    /// Bit 0: channels are shown as groups of 16.
    /// </summary>
    public class OptionGroup : EtpBlock
    {
        public bool Enabled
        {
            // Reads the live image, so later writes show at once.
            get { return DataCov.GetBit(_etpData[DataDefine.OPTION_GROUP], 0); }
        }

        public OptionGroup(byte[] etpData) : base(etpData, DataDefine.OPTION_GROUP)
        {
            Clear();
        }

        public void Clear()
        {
            Write(0x00);
        }
    }
}
