/*
 * Builds 30 status-call views, indices 0 to 29, over one shared buffer, so together they span 30*7
 * = 210 bytes from SELCALL_STATUSCALL. Each view clears its own slot when it is built. Clear
 * resets every slot with the given model.
 */
namespace CylaTo.Data
{
    public class SelcallStatusCalls
    {
        private byte[] _etpData;

        public SelcallStatusCall[] Items;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelcallStatusCalls(byte[] etpData)
        {
            this._etpData = etpData;

            this.Items = new SelcallStatusCall[30];
            for (int i = 0; i < 30; i++)
            {
                this.Items[i] = new SelcallStatusCall(this._etpData, i);
            }
        }

        /// <summary>
        /// ステータスコール情報を全クリアする
        /// </summary>
        /// <param name="baseModel"></param>
        public void Clear(BaseModelType baseModel)
        {
            foreach (SelcallStatusCall statusCall in Items)
            {
                statusCall.Clear(baseModel);
            }
        }
    }
}
