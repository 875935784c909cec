using System.Collections.Generic;
using System.Text;

namespace CylaTo.Data
{
    /// <summary>
    /// The radio's display characters. A byte below 0x81 is an index into Characters, where 36 is
    /// the blank that fills unused bytes and 0xFF ends the text. IQ radios also show Hangul
    /// syllables, stored as their two bytes in code page 949 (lead byte 0x81 or above).
    /// </summary>
    public static class ChannelAlias
    {
        internal const string Characters = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ -+*/.,:#()&!?'_=<>abcdefghijklmnopqrstuvwxyz";
        internal const byte Blank = 36;

        /// <summary>
        /// Encodes text; upperCase is true for EP, ES and EX, whose names are upper case. A
        /// character the radio cannot show becomes a blank.
        /// </summary>
        public static byte[] Compile(string text, bool upperCase, bool iqModel)
        {
            if (upperCase)
            {
                text = text.ToUpperInvariant();
            }
            List<byte> bytes = new List<byte>();
            foreach (char c in text)
            {
                int code = Characters.IndexOf(c);
                if (code >= 0)
                {
                    bytes.Add((byte)code);
                }
                else if (iqModel && c >= '\uAC00' && c <= '\uD7A3')
                {
                    bytes.AddRange(Encoding.GetEncoding(949).GetBytes(c.ToString()));
                }
                else
                {
                    bytes.Add(Blank);
                }
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// Decodes up to the first 0xFF, without trailing blanks. A Hangul lead byte cut off at the
        /// end of the slot is dropped.
        /// </summary>
        public static string Reverse(byte[] data, bool iqModel)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < data.Length && data[i] != 0xFF; i++)
            {
                if (iqModel && data[i] >= 0x81)
                {
                    if (i + 1 < data.Length)
                    {
                        text.Append(Encoding.GetEncoding(949).GetString(data, i, 2));
                    }
                    i++;
                }
                else if (data[i] < Characters.Length)
                {
                    text.Append(Characters[data[i]]);
                }
            }
            return text.ToString().TrimEnd(' ');
        }
    }
}
