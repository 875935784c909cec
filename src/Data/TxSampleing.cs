using System.Linq;

namespace CylaTo.Data
{
    /// <summary>
    /// Transmitter power samples, 64 bytes; mid-scale until the radio is tuned.
    /// </summary>
    public class TxSampleing : EtpBlock
    {
        public TxSampleing(byte[] etpData) : base(etpData, DataDefine.TX_SAMPLEING)
        {
            Clear();
        }

        public void Clear()
        {
            Write(Enumerable.Repeat((byte)0x80, 64).ToArray());
        }
    }
}
