// Stand-in for the maker's licence key reader, which is not part of this project. No key exists
// for this build, so this reader always refuses; nothing here reads, makes or accepts a key.
namespace CylaTo.Licenses
{
    public static class KeyReader
    {
        /// <summary>
        /// Always refuses: gives no key data and the reason to show.
        /// </summary>
        public static bool TryRead(out KeyData keyData, out string reason)
        {
            keyData = null;
            reason = "No licence key could be read. The program cannot start without one.";
            return false;
        }
    }
}
