namespace CylaTo.Data
{
    /// <summary>
    /// Two-tone timing in 10 ms: first tone, second tone, gap, reset.
    /// </summary>
    public class SelcallTwoTimeTiming : EtpBlock
    {
        public SelcallTwoTimeTiming(byte[] etpData) : base(etpData, DataDefine.SELCALL_TWO_TIME_TIMING)
        {
            Clear();
        }

        public void Clear()
        {
            Write(0x64, 0x64, 0x0A, 0x32);
        }
    }
}
