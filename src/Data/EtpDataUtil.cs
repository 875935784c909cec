using System;

namespace CylaTo.Data
{
    public static class EtpDataUtil
    {
        /// <summary>
        /// Two selcall digits (0-9, A-F) held in one byte; 0xFF is empty.
        /// </summary>
        public static string Get2CodeData(byte[] data, int addr)
        {
            if (data[addr] == 0xFF)
            {
                return string.Empty;
            }
            return data[addr].ToString("X2");
        }

        public static void Set2CodeData(byte[] data, string value, int addr, BaseModelType baseModel)
        {
            data[addr] = string.IsNullOrEmpty(value) ? (byte)0xFF : Convert.ToByte(value, 16);
        }

        /// <summary>
        /// Reads a label of len display bytes; a first byte of 0xFF is an empty label.
        /// </summary>
        public static string GetAlias(byte[] data, int addr, int len)
        {
            if (data[addr] == 0xFF)
            {
                return string.Empty;
            }
            byte[] alias = new byte[len];
            Buffer.BlockCopy(data, addr, alias, 0, len);
            return ChannelAlias.Reverse(alias, data[DataDefine.MODEL_DEVIDE] != 0);
        }

        /// <summary>
        /// Writes a label into len bytes, filled with blanks and cut at len; an empty label is
        /// stored as 0xFF. EP, ES and EX labels are upper case.
        /// </summary>
        public static void SetAlias(byte[] data, int addr, string value, int len, BaseModelType baseModel)
        {
            for (int i = 0; i < len; i++)
            {
                data[addr + i] = ChannelAlias.Blank;
            }
            if (string.IsNullOrEmpty(value))
            {
                data[addr] = 0xFF;
                return;
            }
            byte[] alias = ChannelAlias.Compile(value, baseModel != BaseModelType.TA && baseModel != BaseModelType.IQ,
                                                data[DataDefine.MODEL_DEVIDE] != 0);
            Buffer.BlockCopy(alias, 0, data, addr, Math.Min(alias.Length, len));
        }

        /// <summary>
        /// Whether a radio other than IQ can show the character in a name.
        /// </summary>
        public static bool CheckAbledChar(char c)
        {
            return ChannelAlias.Characters.IndexOf(c) >= 0;
        }
    }
}
