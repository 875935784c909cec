/*
 * Fixed byte offsets into the radio image, the command and answer bytes of the programming link,
 * and the option lists the forms show. The offsets run in ascending order, and each block's start
 * plus the size in its trailing note reaches, or stays below, the next block's start, so moving or
 * resizing one block means checking its neighbours. The LINQ import is used only by the tables at
 * the end, which are built once when the class is first touched.
 */
using System.Linq;

namespace CylaTo
{
    /// <summary>
    /// Addresses in the 8192-byte radio image, the bytes of the serial protocol and the tables the
    /// forms list. Calibration (Tune, RxSampleing, TxSampleing) sits below USER_START_ADDR, which a
    /// normal write does not send; everything else lies between USER_START_ADDR and 0x1F0A.
    /// </summary>
    public static class DataDefine
    {
        #region Image addresses
        /// <summary>
        /// The three calibration blocks of 64 bytes each fill 0x0000-0x00BF exactly, so the user
        /// area starts at 0x00C0 with no gap.
        /// </summary>
        public const int TUNE = 0x0000;                 // 64 bytes
        public const int RX_SAMPLEING = 0x0040;         // 64 bytes
        public const int TX_SAMPLEING = 0x0080;         // 64 bytes

        /// <summary>
        /// USER_START_ADDR and MODEL share 0x00C0, so the model byte is the first byte of the user
        /// area. FormMain reads its low 5 bits as the model code and MODEL_DEVIDE at 0x00C1 as the
        /// IQ flag.
        /// </summary>
        public const int USER_START_ADDR = 0x00C0;
        public const int MODEL = 0x00C0;
        public const int MODEL_DEVIDE = 0x00C1;
        public const int VERSION_CHECK = 0x00C2;
        public const int START_FRQ_HI = 0x00C3;
        public const int START_FRQ_LOW = 0x00C4;
        public const int FRQ_STEP = 0x00C5;
        public const int SYSTEM_OPTIONS = 0x00C8;       // 4 bytes

        /// <summary>
        /// Single-byte options sit at 0x00D0-0x00D3, then the multi-byte ones follow back to back,
        /// e.g. OPTION_SCAN 0x00D4 + 2 = OPTION_VOX 0x00D6, up to OPTION_DTMF 0x0100 + 16 =
        /// USER_CTCSS 0x0110.
        /// </summary>
        public const int OPTION_MISCELLANEOUS = 0x00D0;
        public const int OPTION_GROUP = 0x00D1;
        public const int OPTION_SQUELCH = 0x00D2;
        public const int OPTION_PSC = 0x00D3;
        public const int OPTION_SCAN = 0x00D4;          // 2 bytes
        public const int OPTION_VOX = 0x00D6;           // 2 bytes
        public const int OPTION_TOT = 0x00D8;           // 2 bytes
        public const int OPTION_PRIORITY = 0x00DA;      // 2 bytes
        public const int OPTION_FIX_CHANNEL = 0x00DC;   // 2 bytes
        public const int OPTION_BCLO = 0x00DE;
        public const int OPTION_EARPHONE = 0x00DF;
        public const int OPTION_HOTKEYS = 0x00E0;       // 4 bytes
        public const int OPTION_EMERGENCY = 0x00E4;     // 4 bytes
        public const int OPTION_LONE_WORKER = 0x00E8;   // 4 bytes
        public const int OPTION_MAN_DOWN = 0x00EC;      // 4 bytes
        public const int OPTION_SHUNTING = 0x00F0;      // 4 bytes
        public const int OPTION_START_ANI = 0x00F4;     // 8 bytes
        public const int OPTION_PASSWORD = 0x00FC;      // 4 bytes
        public const int OPTION_DTMF = 0x0100;          // 16 bytes
        /// <summary>
        /// 20 tones of 2 bytes end at 0x0137, the same count as the Custom1-Custom20 entries of
        /// toneTableCustom.
        /// </summary>
        public const int USER_CTCSS = 0x0110;           // 20 x 2 bytes

        /// <summary>
        /// 16 slots of 4 bytes, 0x0140 + 64 = 0x0180, which is exactly where SELCALL_OPTIONS
        /// starts; selCallTable lists the same 16 as Selcall1-Selcall16 after Off.
        /// </summary>
        public const int SELCALLS = 0x0140;             // 16 x 4 bytes
        public const int SELCALL_OPTIONS = 0x0180;      // 4 bytes
        public const int SELCALL_ENCODERS = 0x0184;     // 4 bytes
        public const int SELCALL_DECODERS = 0x0188;     // 4 bytes
        public const int SELCALL_VARIABLE_SELCALL_CODE = 0x018C;  // 4 bytes
        public const int SELCALL_TWO_TIME_TIMING = 0x0190;        // 4 bytes
        public const int SELCALL_USER_TONE_TABLE = 0x0194;        // 16 x 2 bytes
        public const int SELCALL_SC_PREFIX = 0x01B4;
        /// <summary>
        /// 30 entries of 7 bytes take 210 bytes, so the last byte is 0x0286, below the menu block
        /// at 0x0290.
        /// </summary>
        public const int SELCALL_STATUSCALL = 0x01B5;   // 30 x 7 bytes

        /// <summary>
        /// One byte per menu entry, offsets 0 to 36, so the last entry is at 0x02B4, before the
        /// alias block at 0x02B8.
        /// </summary>
        public const int MENU_START = 0x0290;           // 37 bytes
        public const int MENU_MISSCALL = MENU_START + 0;
        public const int MENU_CONTCALL = MENU_START + 1;
        public const int MENU_STATCALL = MENU_START + 2;
        public const int MENU_LONWK = MENU_START + 3;
        public const int MENU_PW = MENU_START + 4;
        public const int MENU_TXTONE = MENU_START + 5;
        public const int MENU_RXTONE = MENU_START + 6;
        public const int MENU_GROUP = MENU_START + 7;
        public const int MENU_BEEP = MENU_START + 8;
        public const int MENU_KYLK = MENU_START + 9;
        public const int MENU_SQ = MENU_START + 10;
        public const int MENU_ASQ = MENU_START + 11;
        public const int MENU_SCAN = MENU_START + 12;
        public const int MENU_DTMF = MENU_START + 13;
        public const int MENU_VOX = MENU_START + 14;
        public const int MENU_VOXLV = MENU_START + 15;
        public const int MENU_VOXFB = MENU_START + 16;
        public const int MENU_ATVOX = MENU_START + 17;
        public const int MENU_PSCAN = MENU_START + 18;
        public const int MENU_PSCANCH = MENU_START + 19;
        public const int MENU_PSC = MENU_START + 20;
        public const int MENU_TK = MENU_START + 21;
        public const int MENU_PWORDSEL = MENU_START + 22;
        public const int MENU_PWORD = MENU_START + 23;
        public const int MENU_LEDIND = MENU_START + 24;
        public const int MENU_SCRM = MENU_START + 25;
        public const int MENU_MISSTATUS = MENU_START + 26;
        public const int MENU_LISTDEL = MENU_START + 27;
        public const int MENU_EARPTT = MENU_START + 28;
        public const int MENU_RESET = MENU_START + 29;
        public const int MENU_VAR_ENC = MENU_START + 30;
        public const int MENU_MAN_DOWN = MENU_START + 31;
        public const int MENU_WHISPER = MENU_START + 32;
        public const int MENU_ROGER = MENU_START + 33;
        public const int MENU_SPK_EXT_MODE = MENU_START + 34;
        public const int MENU_EAR_PHONE_MODE = MENU_START + 35;
        public const int MENU_LANGUAGE = MENU_START + 36;

        /// <summary>
        /// Each alias is 10 bytes at MENUALIAS_START + index * 10, where the index is the offset of
        /// the MENU_ entry with the same suffix; 34 aliases cover indices 0-33 and end at 0x02B8 +
        /// 340 - 1 = 0x040B, below CHANNEL.
        /// </summary>
        public const int MENUALIAS_START = 0x02B8;      // 34 x 10 bytes
        public const int MENUALIAS_MISSCALL = MENUALIAS_START + 0 * 10;
        public const int MENUALIAS_CONTCALL = MENUALIAS_START + 1 * 10;
        public const int MENUALIAS_STATCALL = MENUALIAS_START + 2 * 10;
        public const int MENUALIAS_LONWK = MENUALIAS_START + 3 * 10;
        public const int MENUALIAS_PW = MENUALIAS_START + 4 * 10;
        public const int MENUALIAS_TXTONE = MENUALIAS_START + 5 * 10;
        public const int MENUALIAS_RXTONE = MENUALIAS_START + 6 * 10;
        public const int MENUALIAS_GROUP = MENUALIAS_START + 7 * 10;
        public const int MENUALIAS_BEEP = MENUALIAS_START + 8 * 10;
        public const int MENUALIAS_KYLK = MENUALIAS_START + 9 * 10;
        public const int MENUALIAS_SQ = MENUALIAS_START + 10 * 10;
        public const int MENUALIAS_ASQ = MENUALIAS_START + 11 * 10;
        public const int MENUALIAS_SCAN = MENUALIAS_START + 12 * 10;
        public const int MENUALIAS_DTMF = MENUALIAS_START + 13 * 10;
        public const int MENUALIAS_VOX = MENUALIAS_START + 14 * 10;
        public const int MENUALIAS_VOXLV = MENUALIAS_START + 15 * 10;
        public const int MENUALIAS_VOXFB = MENUALIAS_START + 16 * 10;
        public const int MENUALIAS_ATVOX = MENUALIAS_START + 17 * 10;
        public const int MENUALIAS_PSCAN = MENUALIAS_START + 18 * 10;
        public const int MENUALIAS_PSCANCH = MENUALIAS_START + 19 * 10;
        public const int MENUALIAS_PSC = MENUALIAS_START + 20 * 10;
        public const int MENUALIAS_TK = MENUALIAS_START + 21 * 10;
        public const int MENUALIAS_PWORDSEL = MENUALIAS_START + 22 * 10;
        public const int MENUALIAS_PWORD = MENUALIAS_START + 23 * 10;
        public const int MENUALIAS_LEDIND = MENUALIAS_START + 24 * 10;
        public const int MENUALIAS_SCRM = MENUALIAS_START + 25 * 10;
        public const int MENUALIAS_MISSTATUS = MENUALIAS_START + 26 * 10;
        public const int MENUALIAS_LISTDEL = MENUALIAS_START + 27 * 10;
        public const int MENUALIAS_EARPTT = MENUALIAS_START + 28 * 10;
        public const int MENUALIAS_RESET = MENUALIAS_START + 29 * 10;
        public const int MENUALIAS_VAR_ENC = MENUALIAS_START + 30 * 10;
        public const int MENUALIAS_MAN_DOWN = MENUALIAS_START + 31 * 10;
        public const int MENUALIAS_WHISPER = MENUALIAS_START + 32 * 10;
        public const int MENUALIAS_ROGER = MENUALIAS_START + 33 * 10;
        public const int MENUALIAS_SPK_EXT_MODE = 0;
        public const int MENUALIAS_EAR_PHONE_MODE = 0;
        public const int MENUALIAS_LANGUAGE = 0;

        /// <summary>
        /// 256 records of 16 bytes run from 0x0410 to 0x140F, so record i, counted from 0, starts
        /// at 0x0410 + i * 16 (record 1 at 0x0420), and CHANNEL_NAME starts right after the last
        /// one.
        /// </summary>
        public const int CHANNEL = 0x0410;              // 256 x 16 bytes
        /// <summary>
        /// Names come in two sizes: 127 x 14 = 1778 bytes, then 129 x 8 = 1032 bytes, 2810 in all
        /// for 256 names, so the block ends just below 0x1410 + 2810 = 0x1F0A.
        /// </summary>
        public const int CHANNEL_NAME = 0x1410;         // 127 x 14 bytes for channels 1-127, then 129 x 8
        #endregion

        #region Serial protocol
        public const byte PROG_LINK = 0x02;
        public const byte PROG_READ = 0x52;
        public const byte PROG_WRITE = 0x57;
        // Model bytes a radio answers the link with.
        public const byte PROG_ACK = 0x06;
        public const byte PROG_ACK2 = 0x07;
        public const byte PROG_ACK3 = 0x08;
        public const byte PROG_ACK4 = 0x09;
        public const byte PROG_ACKTEAM = 0x0A;
        public const byte PROG_ACK_ZP = 0x0B;
        #endregion

        #region Bits
        public const int BIT6 = 6;
        public const int BIT7 = 7;
        #endregion

        // Limits used until a model is applied, in MHz.
        public const int TUNE100START = 136;
        public const int TUNE100SPEN = 1;

        /// <summary>
        /// Nothing in this program reads a version from the radio, so it stays "Unknown".
        /// </summary>
        public static readonly string Version = "Unknown";

        #region Tables
        /// <summary>
        /// 56 CTCSS tones in ascending order; a tone's position plus one is its index in
        /// toneTableCTC and toneTable, e.g. "67.0" at position 2 is index 3.
        /// </summary>
        private static readonly string[] ctcssTones = new string[]
        {
            "62.5", "63.0", "67.0", "69.3", "71.9", "74.4", "77.0", "79.7", "82.5", "85.4",
            "88.5", "91.5", "94.8", "97.4", "100.0", "103.5", "107.2", "110.9", "114.8", "118.8",
            "123.0", "127.3", "131.8", "136.5", "141.3", "146.2", "150.0", "151.4", "156.7", "159.8",
            "162.2", "165.5", "167.9", "171.3", "173.8", "177.3", "179.9", "183.5", "186.2", "189.9",
            "192.8", "196.6", "199.5", "203.5", "206.5", "210.7", "213.8", "218.1", "221.3", "225.7",
            "229.1", "233.6", "237.1", "241.8", "250.3", "254.1"
        };

        /// <summary>
        /// 104 DCS codes in ascending order; with the "D" prefix they fill toneTable indices
        /// 77-180, e.g. "023" becomes "D023" at index 77.
        /// </summary>
        private static readonly string[] dcsCodes = new string[]
        {
            "023", "025", "026", "031", "032", "036", "043", "047", "051", "053", "054", "065", "071",
            "072", "073", "074", "114", "115", "116", "122", "125", "131", "132", "134", "143", "145",
            "152", "155", "156", "162", "165", "172", "174", "205", "212", "223", "225", "226", "243",
            "244", "245", "246", "251", "252", "255", "261", "263", "265", "266", "271", "274", "306",
            "311", "315", "325", "331", "332", "343", "346", "351", "356", "364", "365", "371", "411",
            "412", "413", "423", "431", "432", "445", "446", "452", "454", "455", "462", "464", "465",
            "466", "503", "506", "516", "523", "526", "532", "546", "565", "606", "612", "624", "627",
            "631", "632", "654", "662", "664", "703", "712", "723", "731", "732", "734", "743", "754"
        };

        /// <summary>
        /// Static field initializers run in textual order, so these tables must stay below
        /// ctcssTones and dcsCodes, and toneTable below them; placed above their sources they would
        /// read null and the type initializer would throw. Each table puts "Off" at index 0, so 0
        /// means no tone.
        /// </summary>
        public static readonly string[] toneTableCTC = new[] { "Off" }.Concat(ctcssTones).ToArray();
        /// <summary>
        /// 21 entries: "Off" then Custom1 to Custom20 from Range(1, 20).
        /// </summary>
        public static readonly string[] toneTableCustom = new[] { "Off" }.Concat(Enumerable.Range(1, 20).Select(n => "Custom" + n)).ToArray();
        /// <summary>
        /// 105 entries: "Off" then each code with a "D" prefix, in dcsCodes order.
        /// </summary>
        public static readonly string[] toneTableDCS = new[] { "Off" }.Concat(dcsCodes.Select(code => "D" + code)).ToArray();
        /// <summary>
        /// "Off" at 0, the CTCSS tones at 1-56, the custom tones at 57-76 and the DCS codes from 77.
        /// </summary>
        public static readonly string[] toneTable = toneTableCTC.Concat(toneTableCustom.Skip(1)).Concat(toneTableDCS.Skip(1)).ToArray();

        /// <summary>
        /// 17 entries, so index n is "Selcall" + n for n 1-16 and 0 is Off.
        /// </summary>
        public static readonly string[] selCallTable = new[] { "Off" }.Concat(Enumerable.Range(1, 16).Select(n => "Selcall" + n)).ToArray();
        /// <summary>
        /// Same order as PowerType, so a PowerType value cast to int indexes its text.
        /// </summary>
        public static readonly string[] txPowerTable = new string[] { "High", "Mid", "Low" };
        #endregion
    }
}
