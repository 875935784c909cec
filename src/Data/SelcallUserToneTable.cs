namespace CylaTo.Data
{
    /// <summary>
    /// User tone frequencies in Hz for the 16 selcall digits; 0 uses the standard's tone.
    /// </summary>
    public class SelcallUserToneTable : EtpBlock
    {
        public SelcallUserToneTable(byte[] etpData) : base(etpData, DataDefine.SELCALL_USER_TONE_TABLE)
        {
            Clear();
        }

        public void Clear()
        {
            Write(new byte[32]);
        }
    }
}
