/*
 * Presents one menu entry's label, list position and on/off flag as properties that read and write
 * straight into a shared configuration byte array. Each getter decodes the current bytes and each
 * setter encodes back into them, so the array holds the real state and the private fields only
 * keep the last value seen. The label occupies a ten-byte slot found through GetMenuAliasAddress.
 * Position and flag share one byte found through GetMenuAddress, with the flag in the 128 bit and
 * the position in the low seven bits. A non-zero byte at DataDefine.MODEL_DEVIDE switches both the
 * default position table and the ChannelAlias encoding mode, and building an instance writes this
 * entry's defaults into the array at once through Clear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CylaTo.Utils;
using System.Timers;

namespace CylaTo.Data
{    
    /// <summary>
    /// Menu option
    /// </summary>
    public class MenuOptions
    {
        #region Define maps
        //Storage sequence of menu option in etp
        private readonly Dictionary<MenuOptionType, int> defaultModelSequence = new Dictionary<MenuOptionType, int>();
        /// <summary>
        /// Both maps give each menu option a default list position, and each uses every position
        /// from 0 to 36 exactly once across its 37 keys. Clear picks between them by the
        /// DataDefine.MODEL_DEVIDE byte. They are per-instance fields filled in the constructor, so
        /// they must be populated before Clear runs.
        /// </summary>
        private readonly Dictionary<MenuOptionType, int> iqModelSequence = new Dictionary<MenuOptionType, int>();

        //Default menu alias
        private readonly string[] defaultAlias = new string[]
            {
                "MISSCALL",
                "CONTACT",
                "STATUS",
                "LONEWORK",
                "TX-POWER",
                "TX-TONE",
                "RX-TONE",
                "GROUP",
                "ALERT",
                "KEY-LOCK",
                "SQUELCH",
                "AUTO-SQ",
                "SCAN",
                "DTMF",
                "VOX",
                "VOX-LV",
                "MANDOWN",
                "AUTO-VOX",
                "P-SCAN",
                "P-SCANCH",
                "PWR SAVE",
                "TKAROUND",
                "PASSWORD",
                "PSW-CHAR",
                "LOCATION",
                "SCRAMBLE",
                "STATSEND",
                "LIST DEL",
                "EAR PTT",
                "RESET",
				"VARICALL",
				"DISPLAY",
                "WHISPER",
                "ROGER",
                "SPK EXT",
                "EAR PHONE",
                "LANGUAGE"
            };
		#endregion

        #region Define instance fields
        //Raw data
        private byte[] _etpData;

        //Current base model
        private BaseModelType _baseModel;

        //Current Id
        private MenuOptionType _menu;

        //Current menu alias
        private string _menuAlias = string.Empty;

        //Current menu number
        private int _menuNumber = 0;

        //Current On/Off flag
        private bool _enabled = true;
        #endregion

        #region Define properties
        /// <summary>
        /// Menus alias
        /// </summary>
        public string MenuAlias
        {
            // Decodes the label from the byte array on every access, so a change made to the
            // shared buffer elsewhere shows up here; the backing field is overwritten as a side
            // effect.
            get
            {
                _menuAlias = GetMenuAlias();
                return _menuAlias;
            }
            // Stores the text and then encodes it into the label slot. The base model in force at
            // this moment decides the encoding, so call SetBaseModel or Clear first if the model
            // is to change.
            set
            {
                _menuAlias = value;
                SetMenuAlias();
            }
        }

        /// <summary>
        /// Menus number
        /// </summary>
        public int MenuNumber
        {
            // Returns the stored low seven bits plus one: a byte whose position bits hold 4 reads
            // back as 5.
            get
            {
                _menuNumber = GetMenuNumber();
                return _menuNumber;
            }
            // Writes the value unchanged, so assigning 4 and then reading back gives 5. The
            // existing flag bit in the same byte is kept.
            set
            {
                _menuNumber = value;
                SetMenuNumber(_menuNumber);
            }
        }

        /// <summary>
        /// Menus On/Off
        /// </summary>
        public bool Enabled
        {
            // Reads the flag bit of this menu's byte each time, so it reflects the buffer and not
            // the backing field.
            get
            {
                _enabled = GetEnabled();
                return _enabled;
            }
            // Hands the flag to DataCov.SetBit on this menu's byte, so the change lands directly
            // in the shared array.
            set
            {
                _enabled = value;
                SetEnabled(_enabled);
            }
        }     
        #endregion

        #region Constructor
        /// <summary>
        /// Keeps a reference to the caller's array, not a copy, so every read and write here lands
        /// in that buffer and instances over the same array share it. Construction overwrites data:
        /// once the position maps are filled, Clear(BaseModelType.EP) replaces this menu's label,
        /// position and flag in the buffer with defaults.
        /// </summary>
        public MenuOptions(byte[] etpData, MenuOptionType Menu)
        {
            _etpData = etpData;
            _menu = Menu;

            defaultModelSequence.Add(MenuOptionType.MISSCALL, 0);
            defaultModelSequence.Add(MenuOptionType.CONTCALL, 1);
            defaultModelSequence.Add(MenuOptionType.STATCALL, 2);
            defaultModelSequence.Add(MenuOptionType.LONWK, 3);
            defaultModelSequence.Add(MenuOptionType.PW, 4);
            defaultModelSequence.Add(MenuOptionType.TXTONE, 5);
            defaultModelSequence.Add(MenuOptionType.RXTONE, 6);
            defaultModelSequence.Add(MenuOptionType.GROUP, 7);
            defaultModelSequence.Add(MenuOptionType.BEEP, 8);
            defaultModelSequence.Add(MenuOptionType.KYLK, 9);
            defaultModelSequence.Add(MenuOptionType.SQ, 10);
            defaultModelSequence.Add(MenuOptionType.ASQ, 11);
            defaultModelSequence.Add(MenuOptionType.SCAN, 12);
            defaultModelSequence.Add(MenuOptionType.DTMF, 13);
            defaultModelSequence.Add(MenuOptionType.VOX, 14);
            defaultModelSequence.Add(MenuOptionType.VOXLV, 15);
            defaultModelSequence.Add(MenuOptionType.VOXFB, 16);
            defaultModelSequence.Add(MenuOptionType.ATVOX, 17);
            defaultModelSequence.Add(MenuOptionType.PSCAN, 18);
            defaultModelSequence.Add(MenuOptionType.PSCANCH, 19);
            defaultModelSequence.Add(MenuOptionType.PSC, 20);
            defaultModelSequence.Add(MenuOptionType.TK, 21);
            defaultModelSequence.Add(MenuOptionType.PWORDSEL, 22);
            defaultModelSequence.Add(MenuOptionType.PWORD, 23);
            defaultModelSequence.Add(MenuOptionType.LEDIND, 24);
            defaultModelSequence.Add(MenuOptionType.SCRM, 25);
            defaultModelSequence.Add(MenuOptionType.MISSTATUS, 26);
            defaultModelSequence.Add(MenuOptionType.LISTDEL, 27);
            defaultModelSequence.Add(MenuOptionType.EARPTT, 28);
            defaultModelSequence.Add(MenuOptionType.RESET, 29);
            defaultModelSequence.Add(MenuOptionType.VAR_ENC, 30);
            defaultModelSequence.Add(MenuOptionType.MAN_DOWN, 31);
            defaultModelSequence.Add(MenuOptionType.WHISPER, 32);
            defaultModelSequence.Add(MenuOptionType.ROGER, 33);
            defaultModelSequence.Add(MenuOptionType.SPK_EXT_MODE, 34);
            defaultModelSequence.Add(MenuOptionType.EAR_PHONE_MODE, 35);
            defaultModelSequence.Add(MenuOptionType.LANGUAGE, 36);

            // Positions used when the MODEL_DEVIDE byte is non-zero; for example PW is position 0
            // here but position 4 in the default table.
            iqModelSequence.Add(MenuOptionType.MISSCALL, 29);
            iqModelSequence.Add(MenuOptionType.CONTCALL, 30);
            iqModelSequence.Add(MenuOptionType.STATCALL, 31);
            iqModelSequence.Add(MenuOptionType.LONWK, 26);
            iqModelSequence.Add(MenuOptionType.PW, 0);
            iqModelSequence.Add(MenuOptionType.TXTONE, 15);
            iqModelSequence.Add(MenuOptionType.RXTONE, 16);
            iqModelSequence.Add(MenuOptionType.GROUP, 24);
            iqModelSequence.Add(MenuOptionType.BEEP, 1);
            iqModelSequence.Add(MenuOptionType.KYLK, 2);
            iqModelSequence.Add(MenuOptionType.SQ, 3);
            iqModelSequence.Add(MenuOptionType.ASQ, 17);
            iqModelSequence.Add(MenuOptionType.SCAN, 10);
            iqModelSequence.Add(MenuOptionType.DTMF, 4);
            iqModelSequence.Add(MenuOptionType.VOX, 13);
            iqModelSequence.Add(MenuOptionType.VOXLV, 14);
            iqModelSequence.Add(MenuOptionType.VOXFB, 32);
            iqModelSequence.Add(MenuOptionType.ATVOX, 18);
            iqModelSequence.Add(MenuOptionType.PSCAN, 11);
            iqModelSequence.Add(MenuOptionType.PSCANCH, 12);
            iqModelSequence.Add(MenuOptionType.PSC, 9);
            iqModelSequence.Add(MenuOptionType.TK, 25);
            iqModelSequence.Add(MenuOptionType.PWORDSEL, 19);
            iqModelSequence.Add(MenuOptionType.PWORD, 20);
            iqModelSequence.Add(MenuOptionType.LEDIND, 21);
            iqModelSequence.Add(MenuOptionType.SCRM, 33);
            iqModelSequence.Add(MenuOptionType.MISSTATUS, 34);
            iqModelSequence.Add(MenuOptionType.LISTDEL, 35);
            iqModelSequence.Add(MenuOptionType.EARPTT, 22);
            iqModelSequence.Add(MenuOptionType.RESET, 28);
            iqModelSequence.Add(MenuOptionType.VAR_ENC, 36);
            iqModelSequence.Add(MenuOptionType.MAN_DOWN, 8);
            iqModelSequence.Add(MenuOptionType.WHISPER, 7);
            iqModelSequence.Add(MenuOptionType.ROGER, 5);
            iqModelSequence.Add(MenuOptionType.SPK_EXT_MODE, 23);
            iqModelSequence.Add(MenuOptionType.EAR_PHONE_MODE, 6);
            iqModelSequence.Add(MenuOptionType.LANGUAGE, 27);

            // This call must stay after both maps are filled, because Clear looks _menu up in one
            // of them and would throw KeyNotFoundException on an empty dictionary. EP is neither
            // TA nor IQ, so the default label is encoded with the true argument.
            Clear(BaseModelType.EP);
        }
		#endregion

        #region Methods

        /// <summary>
        /// Setup default menus for different mode
        /// </summary>
        /// <param name="baseModel"></param>
        public void Clear(BaseModelType baseModel)
        {
            // Set before the label is written, because SetMenuAlias reads _baseModel to choose its
            // encoding.
            _baseModel = baseModel;
            // The enum's integer value is used as an index into defaultAlias, so this depends on
            // MenuOptionType values lining up with the 37 array entries; an index outside 0 to 36
            // throws IndexOutOfRangeException. Assigning through the property writes the label
            // into the buffer.
            MenuAlias = defaultAlias[Convert.ToInt32(_menu)];
            // The same model byte that selects the label encoding also selects the position table;
            // for LANGUAGE this gives 36 when the byte is 0 and 27 otherwise.
            if (_etpData[DataDefine.MODEL_DEVIDE] == 0)
            {
                MenuNumber = defaultModelSequence[_menu];
            }
            else
            {
                MenuNumber = iqModelSequence[_menu];
            }
            // Runs last to turn the entry on. SetMenuNumber keeps whatever flag bit was already
            // stored, so without this step the old on/off state would survive a Clear.
            Enabled = true;
        }

        /// <summary>
        /// Set base model mode
        /// </summary>
        /// <param name="baseModel"></param>
        public void SetBaseModel(BaseModelType baseModel)
        {
            // Only records the model and rewrites nothing in the buffer, so the new encoding first
            // takes effect on the next MenuAlias assignment or Clear.
            _baseModel = baseModel;
        }

        /// <summary>
        /// Writes menus alias string to etp
        /// </summary>
        private void SetMenuAlias()
        {
            //Gets address in etp
            int index = GetMenuAliasAddress(_menu);
            // An address of 0 means this menu has no label slot, which GetMenuAliasAddress returns
            // for any unmatched value, so nothing is written.
            if (index == 0)
            {
                return;
            }

            //Writes bytes
            int i;
            // An empty label is stored as 0xFF in the first byte followed by nine Blank bytes.
            // GetMenuAlias treats a leading 0xFF as empty, so this reads back as string.Empty.
            if (_menuAlias == string.Empty)
            {
                _etpData[index] = 0xFF;
                for (i = 1; i < 10; i++)
                {
                    _etpData[index + i] = ChannelAlias.Blank;
                }
                return;
            }

            // Pre-fills all ten bytes with Blank, so a compiled label shorter than ten bytes is
            // padded and no bytes from an older, longer label remain.
            for (i = 0; i < 10; i++)
            {
                _etpData[index + i] = ChannelAlias.Blank;
            }
            // A non-zero DataDefine.MODEL_DEVIDE byte selects the iqModel mode for Compile.
            // GetMenuAlias repeats the same test, so a label is decoded with the mode it was
            // written in.
            bool iqModel = false;
            if (_etpData[DataDefine.MODEL_DEVIDE] != 0)
            {
                iqModel = true;
            }
            byte[] alias;
            // TA and IQ base models encode the label with the second Compile argument set to
            // false. Every other base model uses true.
            if (_baseModel == BaseModelType.TA || _baseModel == BaseModelType.IQ)
            {
                alias = ChannelAlias.Compile(_menuAlias, false, iqModel);
                // Only the first ten compiled bytes are copied and anything longer is dropped; a
                // 12-byte result loses its last two bytes.
                for (i = 0; i < alias.Length; i++)
                {
                    if (i < 10)
                    {
                        _etpData[index + i] = alias[i];
                    }
                }
                return;
            }
            // The same ten-byte copy as above, used for every base model other than TA and IQ,
            // including the EP passed by the constructor.
            byte[] upperCaseAlias = ChannelAlias.Compile(_menuAlias, true, iqModel);
            for (int j = 0; j < upperCaseAlias.Length; j++)
            {
                if (j < 10)
                {
                    _etpData[index + j] = upperCaseAlias[j];
                }
            }
        }

        /// <summary>
        /// Gets menus alias string from etp
        /// </summary>
        /// <returns></returns>
        private string GetMenuAlias()
        {
            // Finds the label slot, then either returns a fixed text, returns empty, or decodes
            // ten bytes from the slot.
            int index = GetMenuAliasAddress(_menu);
            if (index == 0)
            {
                // With no slot address, these three menus return a fixed label without reading the
                // buffer; each text matches that menu's entry in defaultAlias.
                if (_menu == MenuOptionType.SPK_EXT_MODE)
                {
                    return "SPK EXT";
                }
                if (_menu == MenuOptionType.EAR_PHONE_MODE)
                {
                    return "EAR PHONE";
                }
                if (_menu == MenuOptionType.LANGUAGE)
                {
                    return "LANGUAGE";
                }
            }
            // A leading 0xFF is the empty-label marker written by SetMenuAlias.
            if (_etpData[index] == 0xFF)
            {
                _menuAlias = string.Empty;
            }
            else
            {
                byte[] alias = new byte[10];
                // Buffer.BlockCopy throws ArgumentException if fewer than ten bytes remain after
                // index in the buffer.
                Buffer.BlockCopy(_etpData, index, alias, 0, 10);
                bool iqModel = false;
                if (_etpData[DataDefine.MODEL_DEVIDE] != 0)
                {
                    iqModel = true;
                }
                // Decodes with the same model-byte test that SetMenuAlias used to encode. The
                // field set here is assigned again by the MenuAlias getter.
                _menuAlias = ChannelAlias.Reverse(alias, iqModel);
            }

            return _menuAlias;
        }

        /// <summary>
        /// Gets the address of menus alias in etp
        /// </summary>
        /// <param name="menu"></param>
        /// <returns></returns>
        private int GetMenuAliasAddress(MenuOptionType menu)
        {
            // Maps each menu option to the start of its ten-byte label slot through DataDefine
            // constants. Any value with no case yields 0, which SetMenuAlias treats as no slot and
            // GetMenuAlias checks for before its three fixed labels.
            int aliasAddress = 0;
            switch (menu)
            {
                case MenuOptionType.MISSCALL:
                    aliasAddress = DataDefine.MENUALIAS_MISSCALL;
                    break;
                case MenuOptionType.CONTCALL:
                    aliasAddress = DataDefine.MENUALIAS_CONTCALL;
                    break;
                case MenuOptionType.STATCALL:
                    aliasAddress = DataDefine.MENUALIAS_STATCALL;
                    break;
                case MenuOptionType.LONWK:
                    aliasAddress = DataDefine.MENUALIAS_LONWK;
                    break;
                case MenuOptionType.PW:
                    aliasAddress = DataDefine.MENUALIAS_PW;
                    break;
                case MenuOptionType.TXTONE:
                    aliasAddress = DataDefine.MENUALIAS_TXTONE;
                    break;
                case MenuOptionType.RXTONE:
                    aliasAddress = DataDefine.MENUALIAS_RXTONE;
                    break;
                case MenuOptionType.GROUP:
                    aliasAddress = DataDefine.MENUALIAS_GROUP;
                    break;
                case MenuOptionType.BEEP:
                    aliasAddress = DataDefine.MENUALIAS_BEEP;
                    break;
                case MenuOptionType.KYLK:
                    aliasAddress = DataDefine.MENUALIAS_KYLK;
                    break;
                case MenuOptionType.SQ:
                    aliasAddress = DataDefine.MENUALIAS_SQ;
                    break;
                case MenuOptionType.ASQ:
                    aliasAddress = DataDefine.MENUALIAS_ASQ;
                    break;
                case MenuOptionType.SCAN:
                    aliasAddress = DataDefine.MENUALIAS_SCAN;
                    break;
                case MenuOptionType.DTMF:
                    aliasAddress = DataDefine.MENUALIAS_DTMF;
                    break;
                case MenuOptionType.VOX:
                    aliasAddress = DataDefine.MENUALIAS_VOX;
                    break;
                case MenuOptionType.VOXLV:
                    aliasAddress = DataDefine.MENUALIAS_VOXLV;
                    break;
                case MenuOptionType.VOXFB:
                    aliasAddress = DataDefine.MENUALIAS_VOXFB;
                    break;
                case MenuOptionType.ATVOX:
                    aliasAddress = DataDefine.MENUALIAS_ATVOX;
                    break;
                case MenuOptionType.PSCAN:
                    aliasAddress = DataDefine.MENUALIAS_PSCAN;
                    break;
                case MenuOptionType.PSCANCH:
                    aliasAddress = DataDefine.MENUALIAS_PSCANCH;
                    break;
                case MenuOptionType.PSC:
                    aliasAddress = DataDefine.MENUALIAS_PSC;
                    break;
                case MenuOptionType.TK:
                    aliasAddress = DataDefine.MENUALIAS_TK;
                    break;
                case MenuOptionType.PWORDSEL:
                    aliasAddress = DataDefine.MENUALIAS_PWORDSEL;
                    break;
                case MenuOptionType.PWORD:
                    aliasAddress = DataDefine.MENUALIAS_PWORD;
                    break;
                case MenuOptionType.LEDIND:
                    aliasAddress = DataDefine.MENUALIAS_LEDIND;
                    break;
                case MenuOptionType.SCRM:
                    aliasAddress = DataDefine.MENUALIAS_SCRM;
                    break;
                case MenuOptionType.MISSTATUS:
                    aliasAddress = DataDefine.MENUALIAS_MISSTATUS;
                    break;
                case MenuOptionType.LISTDEL:
                    aliasAddress = DataDefine.MENUALIAS_LISTDEL;
                    break;
                case MenuOptionType.EARPTT:
                    aliasAddress = DataDefine.MENUALIAS_EARPTT;
                    break;
                case MenuOptionType.RESET:
                    aliasAddress = DataDefine.MENUALIAS_RESET;
                    break;
                case MenuOptionType.VAR_ENC:
                    aliasAddress = DataDefine.MENUALIAS_VAR_ENC;
                    break;
                case MenuOptionType.MAN_DOWN:
                    aliasAddress = DataDefine.MENUALIAS_MAN_DOWN;
                    break;
                case MenuOptionType.WHISPER:
                    aliasAddress = DataDefine.MENUALIAS_WHISPER;
                    break;
                case MenuOptionType.ROGER:
                    aliasAddress = DataDefine.MENUALIAS_ROGER;
                    break;
                case MenuOptionType.SPK_EXT_MODE:
                    aliasAddress = DataDefine.MENUALIAS_SPK_EXT_MODE;
                    break;
                case MenuOptionType.EAR_PHONE_MODE:
                    aliasAddress = DataDefine.MENUALIAS_EAR_PHONE_MODE;
                    break;
                case MenuOptionType.LANGUAGE:
                    aliasAddress = DataDefine.MENUALIAS_LANGUAGE;
                    break;
            }

            return aliasAddress;
        }

        /// <summary>
        /// Maps each menu option to the one byte that holds both its list position and its on/off
        /// flag. The position and flag getters and setters all use this lookup, so for a given menu
        /// they always work on the same byte. The result is 0 when no case matches.
        /// </summary>
        private int GetMenuAddress(MenuOptionType id)
        {
            int ret = 0;
            switch (id)
            {
                case MenuOptionType.MISSCALL:
                    ret = DataDefine.MENU_MISSCALL;
                    break;
                case MenuOptionType.CONTCALL:
                    ret = DataDefine.MENU_CONTCALL;
                    break;
                case MenuOptionType.STATCALL:
                    ret = DataDefine.MENU_STATCALL;
                    break;
                case MenuOptionType.LONWK:
                    ret = DataDefine.MENU_LONWK;
                    break;
                case MenuOptionType.PW:
                    ret = DataDefine.MENU_PW;
                    break;
                case MenuOptionType.TXTONE:
                    ret = DataDefine.MENU_TXTONE;
                    break;
                case MenuOptionType.RXTONE:
                    ret = DataDefine.MENU_RXTONE;
                    break;
                case MenuOptionType.GROUP:
                    ret = DataDefine.MENU_GROUP;
                    break;
                case MenuOptionType.BEEP:
                    ret = DataDefine.MENU_BEEP;
                    break;
                case MenuOptionType.KYLK:
                    ret = DataDefine.MENU_KYLK;
                    break;
                case MenuOptionType.SQ:
                    ret = DataDefine.MENU_SQ;
                    break;
                case MenuOptionType.ASQ:
                    ret = DataDefine.MENU_ASQ;
                    break;
                case MenuOptionType.SCAN:
                    ret = DataDefine.MENU_SCAN;
                    break;
                case MenuOptionType.DTMF:
                    ret = DataDefine.MENU_DTMF;
                    break;
                case MenuOptionType.VOX:
                    ret = DataDefine.MENU_VOX;
                    break;
                case MenuOptionType.VOXLV:
                    ret = DataDefine.MENU_VOXLV;
                    break;
                case MenuOptionType.VOXFB:
                    ret = DataDefine.MENU_VOXFB;
                    break;
                case MenuOptionType.ATVOX:
                    ret = DataDefine.MENU_ATVOX;
                    break;
                case MenuOptionType.PSCAN:
                    ret = DataDefine.MENU_PSCAN;
                    break;
                case MenuOptionType.PSCANCH:
                    ret = DataDefine.MENU_PSCANCH;
                    break;
                case MenuOptionType.PSC:
                    ret = DataDefine.MENU_PSC;
                    break;
                case MenuOptionType.TK:
                    ret = DataDefine.MENU_TK;
                    break;
                case MenuOptionType.PWORDSEL:
                    ret = DataDefine.MENU_PWORDSEL;
                    break;
                case MenuOptionType.PWORD:
                    ret = DataDefine.MENU_PWORD;
                    break;
                case MenuOptionType.LEDIND:
                    ret = DataDefine.MENU_LEDIND;
                    break;
                case MenuOptionType.SCRM:
                    ret = DataDefine.MENU_SCRM;
                    break;
                case MenuOptionType.MISSTATUS:
                    ret = DataDefine.MENU_MISSTATUS;
                    break;
                case MenuOptionType.LISTDEL:
                    ret = DataDefine.MENU_LISTDEL;
                    break;
                case MenuOptionType.EARPTT:
                    ret = DataDefine.MENU_EARPTT;
                    break;
                case MenuOptionType.RESET:
                    ret = DataDefine.MENU_RESET;
                    break;
                case MenuOptionType.VAR_ENC:
                    ret = DataDefine.MENU_VAR_ENC;
                    break;
                case MenuOptionType.MAN_DOWN:
                    ret = DataDefine.MENU_MAN_DOWN;
                    break;
                case MenuOptionType.WHISPER:
                    ret = DataDefine.MENU_WHISPER;
                    break;
                case MenuOptionType.ROGER:
                    ret = DataDefine.MENU_ROGER;
                    break;
                case MenuOptionType.SPK_EXT_MODE:
                    ret = DataDefine.MENU_SPK_EXT_MODE;
                    break;
                case MenuOptionType.EAR_PHONE_MODE:
                    ret = DataDefine.MENU_EAR_PHONE_MODE;
                    break;
                case MenuOptionType.LANGUAGE:
                    ret = DataDefine.MENU_LANGUAGE;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Sets the number of menus in the menu list
        /// </summary>
        /// <param name="MenuNumber"></param>
        private void SetMenuNumber(int MenuNumber)
        {
            // Rebuilds the byte from the new position and the existing flag, adding 128 when the
            // flag is on. Position 10 with the flag set stores 138 (0x8A), and with the flag clear
            // it stores 10.
            int address = GetMenuAddress(_menu);
            int value = 0;
            if (DataCov.GetBit(_etpData[address], DataDefine.BIT7))
            {
                value = 128;
            }
            // Convert.ToByte throws OverflowException when the sum is below 0 or above 255, for
            // example 200 with the flag set. A position from 128 to 255 with the flag clear fits
            // in the byte but sets the 128 bit that the flag uses.
            _etpData[address] = Convert.ToByte(MenuNumber + value);
        }

        /// <summary>
        /// Gets the number of menus in the menu list
        /// </summary>
        /// <returns></returns>
        private int GetMenuNumber()
        {
            int address = GetMenuAddress(_menu);
            // Masks off the flag with 127 and adds one, so a stored 0x8A reads as 11.
            return (_etpData[address] & 127) + 1;
        }

        /// <summary>
        /// Sets On/Off of menus
        /// </summary>
        /// <param name="Enabled"></param>
        private void SetEnabled(bool Enabled)
        {
            int address = GetMenuAddress(_menu);
            // Passes the array element by ref, so DataCov.SetBit changes the byte in place in the
            // shared buffer and leaves the other instances' bytes alone.
            DataCov.SetBit(ref _etpData[address], DataDefine.BIT7, Enabled);
        }

        /// <summary>
        /// Gets On/Off of menus
        /// </summary>
        private bool GetEnabled()
        {
            int address = GetMenuAddress(_menu);
            // Tests the same bit that SetMenuNumber keeps and GetMenuNumber masks off.
            return DataCov.GetBit(_etpData[address], DataDefine.BIT7);
        }
        #endregion
    }
}
