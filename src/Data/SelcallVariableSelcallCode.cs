namespace CylaTo.Data
{
    /// <summary>
    /// Variable selcall code, 8 digits, two a byte; 0xFF is empty.
    /// </summary>
    public class SelcallVariableSelcallCode : EtpBlock
    {
        public SelcallVariableSelcallCode(byte[] etpData) : base(etpData, DataDefine.SELCALL_VARIABLE_SELCALL_CODE)
        {
            Clear();
        }

        public void Clear()
        {
            Write(0xFF, 0xFF, 0xFF, 0xFF);
        }
    }
}
