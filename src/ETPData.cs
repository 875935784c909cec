using CylaTo.Data;
using CylaTo.Licenses;

namespace CylaTo
{
    /// <summary>
    /// The program's shared state: the one image it edits and the licence key data. The start sets
    /// both, after the licence check.
    /// </summary>
    public static class ETPData
    {
        public static EepromData Instance { get; set; }
        public static KeyData KeyData { get; set; }
    }
}
