namespace CylaTo.Data
{
    /// <summary>
    /// Functions of side keys 1 and 2, short and long press: 0 none, 1 monitor, 2 scan, 3 power, 4 VOX, 5 emergency. IQ has an emergency key.
    /// </summary>
    public class OptionHotkeys : EtpBlock
    {
        public OptionHotkeys(byte[] etpData) : base(etpData, DataDefine.OPTION_HOTKEYS)
        {
            Clear(BaseModelType.EP);
        }

        public void Clear(BaseModelType baseModel)
        {
            Write(0x01, 0x02, 0x03, baseModel == BaseModelType.IQ ? (byte)0x05 : (byte)0x04);
        }
    }
}
