/*
 * Exposes one status-call slot kept inside a shared byte buffer, where slot n takes 7 bytes
 * starting at SELCALL_STATUSCALL + n*7: a code at the first byte and a 6-byte alias after it. Both
 * setters pass the model type last given to Clear, and the constructor clears with EP, so creating
 * an instance writes empty values into its slot.
 */
namespace CylaTo.Data
{
    public class SelcallStatusCall
    {
        private byte[] _etpData;
        private BaseModelType _baseModel;

        /// <summary>
        /// ステータスコール
        /// </summary>
        public string Code
        {
            get { return EtpDataUtil.Get2CodeData(this._etpData, DataDefine.SELCALL_STATUSCALL + this._selcallNumber * 7); }
            set { EtpDataUtil.Set2CodeData(this._etpData, value, DataDefine.SELCALL_STATUSCALL + this._selcallNumber * 7, this._baseModel); }
        }

        /// <summary>
        /// エイリアス
        /// </summary>
        public string Alias
        {
            get { return EtpDataUtil.GetAlias(this._etpData, DataDefine.SELCALL_STATUSCALL + this._selcallNumber * 7 + 1, 6); }
            set { EtpDataUtil.SetAlias(this._etpData, DataDefine.SELCALL_STATUSCALL + this._selcallNumber * 7 + 1, value, 6, this._baseModel); }
        }

        private int _selcallNumber;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelcallStatusCall(byte[] etpData, int SelcallNumber)
        {
            this._etpData = etpData;
            // The index must be stored before Clear runs, because both setters compute their
            // offset from it; for slot 2 the code goes to SELCALL_STATUSCALL+14 and the alias to
            // +15.
            this._selcallNumber = SelcallNumber;
            this.Clear(BaseModelType.EP);
        }

        /// <summary>
        /// ステータスコール１つ分の情報をクリアする
        /// </summary>
        /// <param name="baseModel"></param>
        public void Clear(BaseModelType baseModel)
        {
            // The model is stored first so the two setters below write with the new model.
            this._baseModel = baseModel;
            this.Code = "";
            this.Alias = "";
        }
    }
}
