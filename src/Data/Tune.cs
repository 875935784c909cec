using System.Linq;

namespace CylaTo.Data
{
    /// <summary>
    /// Transmitter and receiver tuning of the radio, 64 bytes; mid-scale until the radio is tuned.
    /// </summary>
    public class Tune : EtpBlock
    {
        public Tune(byte[] etpData) : base(etpData, DataDefine.TUNE)
        {
            Clear();
        }

        public void Clear()
        {
            Write(Enumerable.Repeat((byte)0x80, 64).ToArray());
        }
    }
}
