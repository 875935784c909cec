using CylaTo.Data;

namespace CylaTo.Codeplugs
{
    /// <summary>
    /// Checks names for IQ radios, which show the display characters and Hangul syllables.
    /// </summary>
    public static class HanConv
    {
        public static bool CheckAbleChar(string text)
        {
            foreach (char c in text)
            {
                if (!EtpDataUtil.CheckAbledChar(c) && (c < '\uAC00' || c > '\uD7A3'))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
