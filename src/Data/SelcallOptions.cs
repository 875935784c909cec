namespace CylaTo.Data
{
    /// <summary>
    /// Selcall: auto reset time in seconds, reply on, ring count, display of the caller.
    /// </summary>
    public class SelcallOptions : EtpBlock
    {
        public SelcallOptions(byte[] etpData) : base(etpData, DataDefine.SELCALL_OPTIONS)
        {
            Clear();
        }

        public void Clear()
        {
            Write(0x0A, 0x01, 0x03, 0x01);
        }
    }
}
