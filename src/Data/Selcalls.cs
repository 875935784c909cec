using System.Linq;

namespace CylaTo.Data
{
    /// <summary>
    /// The 16 selcall entries a channel can pick, 8 digits each, two a byte; 0xFF is empty.
    /// </summary>
    public class Selcalls : EtpBlock
    {
        public Selcalls(byte[] etpData) : base(etpData, DataDefine.SELCALLS)
        {
            Clear();
        }

        public void Clear()
        {
            Write(Enumerable.Repeat((byte)0xFF, 64).ToArray());
        }
    }
}
