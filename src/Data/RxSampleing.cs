using System.Linq;

namespace CylaTo.Data
{
    /// <summary>
    /// Receiver samples (signal and squelch levels), 64 bytes; mid-scale until the radio is tuned.
    /// </summary>
    public class RxSampleing : EtpBlock
    {
        public RxSampleing(byte[] etpData) : base(etpData, DataDefine.RX_SAMPLEING)
        {
            Clear();
        }

        public void Clear()
        {
            Write(Enumerable.Repeat((byte)0x80, 64).ToArray());
        }
    }
}
