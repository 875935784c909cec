using System.Linq;

namespace CylaTo.Utils
{
    public static class ChannelUtil
    {
        /// <summary>
        /// Channels per group while groups are on.
        /// </summary>
        private const int GroupSize = 16;

        /// <summary>
        /// DataDefine.toneTable with each custom slot (57-76) showing its tone from UserCtcss, or
        /// its slot name while empty.
        /// </summary>
        public static string[] GetToneTable()
        {
            Data.UserCtcss tones = ETPData.Instance.UCtcss;
            string[] custom = new string[]
            {
                tones.Tone1, tones.Tone2, tones.Tone3, tones.Tone4, tones.Tone5,
                tones.Tone6, tones.Tone7, tones.Tone8, tones.Tone9, tones.Tone10,
                tones.Tone11, tones.Tone12, tones.Tone13, tones.Tone14, tones.Tone15,
                tones.Tone16, tones.Tone17, tones.Tone18, tones.Tone19, tones.Tone20
            };
            string[] table = DataDefine.toneTable.ToArray();
            for (int i = 0; i < custom.Length; i++)
            {
                if (custom[i] != string.Empty)
                {
                    table[57 + i] = custom[i];
                }
            }
            return table;
        }

        /// <summary>
        /// Group and channel within the group of a channel number, e.g. channel 18 is "2-02".
        /// </summary>
        public static string GetGroupChannel(int channelNumber)
        {
            return string.Format("{0}-{1:D2}", (channelNumber - 1) / GroupSize + 1, (channelNumber - 1) % GroupSize + 1);
        }
    }
}
