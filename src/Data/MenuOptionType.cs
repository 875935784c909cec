namespace CylaTo.Data
{
    /// <summary>
    /// Menu items, numbered in the default storage order; MenuOptions indexes its default labels
    /// by this value.
    /// </summary>
    public enum MenuOptionType
    {
        MISSCALL = 0,
        CONTCALL = 1,
        STATCALL = 2,
        LONWK = 3,
        PW = 4,
        TXTONE = 5,
        RXTONE = 6,
        GROUP = 7,
        BEEP = 8,
        KYLK = 9,
        SQ = 10,
        ASQ = 11,
        SCAN = 12,
        DTMF = 13,
        VOX = 14,
        VOXLV = 15,
        VOXFB = 16,
        ATVOX = 17,
        PSCAN = 18,
        PSCANCH = 19,
        PSC = 20,
        TK = 21,
        PWORDSEL = 22,
        PWORD = 23,
        LEDIND = 24,
        SCRM = 25,
        MISSTATUS = 26,
        LISTDEL = 27,
        EARPTT = 28,
        RESET = 29,
        VAR_ENC = 30,
        MAN_DOWN = 31,
        WHISPER = 32,
        ROGER = 33,
        SPK_EXT_MODE = 34,
        EAR_PHONE_MODE = 35,
        LANGUAGE = 36
    }
}
