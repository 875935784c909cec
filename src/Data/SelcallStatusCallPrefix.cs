/*
 * Wraps a single status-call prefix at the fixed offset SELCALL_SC_PREFIX in the shared buffer.
 * Construction resets it to "BC" using the EP model, and Clear does the same with the model passed
 * in, which later sets also use.
 */
namespace CylaTo.Data
{
    public class SelcallStatusCallPrefix
    {
        private byte[] _etpData;
        private BaseModelType _baseModel;

        public string Prefix
        {
            get { return EtpDataUtil.Get2CodeData(this._etpData, DataDefine.SELCALL_SC_PREFIX); }
            set { EtpDataUtil.Set2CodeData(this._etpData, value, DataDefine.SELCALL_SC_PREFIX, this._baseModel); }
        }

        public SelcallStatusCallPrefix(byte[] etpData)
        {
            this._etpData = etpData;
            this.Clear(BaseModelType.EP);
        }

        public void Clear(BaseModelType baseModel)
        {
            this._baseModel = baseModel;
            this.Prefix = "BC";
        }
    }
}
