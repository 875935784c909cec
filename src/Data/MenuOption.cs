/*
 * Builds one MenuOptions entry for each MenuOptionType value over a byte array the caller
 * supplies, and lets callers clear or retarget all of the entries at once. The constructor stores
 * the array and sizes items to the number of enum values. It then puts each entry at the slot
 * given by its enum's integer value, so items[(int)type] finds the entry for that type. Every
 * entry is handed the same array reference. Construction ends by clearing every entry for
 * BaseModelType.EP, and later Clear and SetBaseModel calls pass the same call on to every entry in
 * slot order.
 */
namespace CylaTo.Data
{
    using System;

    public class MenuOption
    {
        /// <summary>
        /// Kept exactly as passed in, with no copy made here, and given by reference to every entry
        /// the constructor creates.
        /// </summary>
        private byte[] _etpData;
        /// <summary>
        /// Indexed by the integer value of MenuOptionType. It is public and writable, so callers
        /// can read or replace single entries directly.
        /// </summary>
        public MenuOptions[] items;

        public MenuOption(byte[] etpData)
        {
            this._etpData = etpData;
            // One slot per enum value. Indexing by Convert.ToInt32 of each value assumes the
            // values run from 0 to count minus 1. A value at or above the count would throw
            // IndexOutOfRangeException on its assignment below.
            this.items = new MenuOptions[Enum.GetValues(typeof(MenuOptionType)).Length];
            // Each line below fills exactly one slot. A type with no line of its own would leave
            // its slot null, and the Clear call at the end of the constructor would then throw
            // when it reached that slot.
            this.items[Convert.ToInt32(MenuOptionType.MISSCALL)] = new MenuOptions(this._etpData, MenuOptionType.MISSCALL);
            this.items[Convert.ToInt32(MenuOptionType.CONTCALL)] = new MenuOptions(this._etpData, MenuOptionType.CONTCALL);
            this.items[Convert.ToInt32(MenuOptionType.STATCALL)] = new MenuOptions(this._etpData, MenuOptionType.STATCALL);
            this.items[Convert.ToInt32(MenuOptionType.LONWK)] = new MenuOptions(this._etpData, MenuOptionType.LONWK);
            this.items[Convert.ToInt32(MenuOptionType.PW)] = new MenuOptions(this._etpData, MenuOptionType.PW);
            this.items[Convert.ToInt32(MenuOptionType.TXTONE)] = new MenuOptions(this._etpData, MenuOptionType.TXTONE);
            this.items[Convert.ToInt32(MenuOptionType.RXTONE)] = new MenuOptions(this._etpData, MenuOptionType.RXTONE);
            this.items[Convert.ToInt32(MenuOptionType.GROUP)] = new MenuOptions(this._etpData, MenuOptionType.GROUP);
            this.items[Convert.ToInt32(MenuOptionType.BEEP)] = new MenuOptions(this._etpData, MenuOptionType.BEEP);
            this.items[Convert.ToInt32(MenuOptionType.KYLK)] = new MenuOptions(this._etpData, MenuOptionType.KYLK);
            this.items[Convert.ToInt32(MenuOptionType.SQ)] = new MenuOptions(this._etpData, MenuOptionType.SQ);
            this.items[Convert.ToInt32(MenuOptionType.ASQ)] = new MenuOptions(this._etpData, MenuOptionType.ASQ);
            this.items[Convert.ToInt32(MenuOptionType.SCAN)] = new MenuOptions(this._etpData, MenuOptionType.SCAN);
            this.items[Convert.ToInt32(MenuOptionType.DTMF)] = new MenuOptions(this._etpData, MenuOptionType.DTMF);
            this.items[Convert.ToInt32(MenuOptionType.VOX)] = new MenuOptions(this._etpData, MenuOptionType.VOX);
            this.items[Convert.ToInt32(MenuOptionType.VOXLV)] = new MenuOptions(this._etpData, MenuOptionType.VOXLV);
            this.items[Convert.ToInt32(MenuOptionType.VOXFB)] = new MenuOptions(this._etpData, MenuOptionType.VOXFB);
            this.items[Convert.ToInt32(MenuOptionType.ATVOX)] = new MenuOptions(this._etpData, MenuOptionType.ATVOX);
            this.items[Convert.ToInt32(MenuOptionType.PSCAN)] = new MenuOptions(this._etpData, MenuOptionType.PSCAN);
            this.items[Convert.ToInt32(MenuOptionType.PSCANCH)] = new MenuOptions(this._etpData, MenuOptionType.PSCANCH);
            this.items[Convert.ToInt32(MenuOptionType.PSC)] = new MenuOptions(this._etpData, MenuOptionType.PSC);
            this.items[Convert.ToInt32(MenuOptionType.TK)] = new MenuOptions(this._etpData, MenuOptionType.TK);
            this.items[Convert.ToInt32(MenuOptionType.PWORDSEL)] = new MenuOptions(this._etpData, MenuOptionType.PWORDSEL);
            this.items[Convert.ToInt32(MenuOptionType.PWORD)] = new MenuOptions(this._etpData, MenuOptionType.PWORD);
            this.items[Convert.ToInt32(MenuOptionType.LEDIND)] = new MenuOptions(this._etpData, MenuOptionType.LEDIND);
            this.items[Convert.ToInt32(MenuOptionType.SCRM)] = new MenuOptions(this._etpData, MenuOptionType.SCRM);
            this.items[Convert.ToInt32(MenuOptionType.MISSTATUS)] = new MenuOptions(this._etpData, MenuOptionType.MISSTATUS);
            this.items[Convert.ToInt32(MenuOptionType.LISTDEL)] = new MenuOptions(this._etpData, MenuOptionType.LISTDEL);
            this.items[Convert.ToInt32(MenuOptionType.EARPTT)] = new MenuOptions(this._etpData, MenuOptionType.EARPTT);
            this.items[Convert.ToInt32(MenuOptionType.RESET)] = new MenuOptions(this._etpData, MenuOptionType.RESET);
            this.items[Convert.ToInt32(MenuOptionType.VAR_ENC)] = new MenuOptions(this._etpData, MenuOptionType.VAR_ENC);
            this.items[Convert.ToInt32(MenuOptionType.MAN_DOWN)] = new MenuOptions(this._etpData, MenuOptionType.MAN_DOWN);
            this.items[Convert.ToInt32(MenuOptionType.WHISPER)] = new MenuOptions(this._etpData, MenuOptionType.WHISPER);
            this.items[Convert.ToInt32(MenuOptionType.ROGER)] = new MenuOptions(this._etpData, MenuOptionType.ROGER);
            this.items[Convert.ToInt32(MenuOptionType.SPK_EXT_MODE)] = new MenuOptions(this._etpData, MenuOptionType.SPK_EXT_MODE);
            this.items[Convert.ToInt32(MenuOptionType.EAR_PHONE_MODE)] = new MenuOptions(this._etpData, MenuOptionType.EAR_PHONE_MODE);
            this.items[Convert.ToInt32(MenuOptionType.LANGUAGE)] = new MenuOptions(this._etpData, MenuOptionType.LANGUAGE);
            // Must come after all slots are filled, because Clear calls into every entry. It
            // leaves the new object with each entry cleared for EP.
            this.Clear(BaseModelType.EP);
        }

        /// <summary>
        /// Passes baseModel to each entry's Clear in array order and does nothing else, so what a
        /// clear changes is decided entirely inside MenuOptions.Clear.
        /// </summary>
        public void Clear(BaseModelType baseModel)
        {
            foreach (MenuOptions options in this.items)
            {
                options.Clear(baseModel);
            }
        }

        /// <summary>
        /// Works the same way as Clear but calls SetBaseModel on each entry instead. The items
        /// array itself and the stored byte array are left as they are.
        /// </summary>
        public void SetBaseModel(BaseModelType baseModel)
        {
            foreach (MenuOptions options in this.items)
            {
                options.SetBaseModel(baseModel);
            }
        }
    }
}
