namespace CylaTo.Data
{
    /// <summary>
    /// Lone worker: on, response time and reminder time in 10 s, alarm cycles.
    /// </summary>
    public class OptionLoneWorker : EtpBlock
    {
        public OptionLoneWorker(byte[] etpData) : base(etpData, DataDefine.OPTION_LONE_WORKER)
        {
            Clear();
        }

        public void Clear()
        {
            Write(0x00, 0x03, 0x03, 0x03);
        }
    }
}
