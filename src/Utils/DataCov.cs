namespace CylaTo.Utils
{
    /// <summary>
    /// Bit access on image bytes, through Map: index 0 is the lowest bit.
    /// </summary>
    public static class DataCov
    {
        public static bool GetBit(byte source, int index)
        {
            return Map.BitRead(source, index);
        }

        public static void SetBit(ref byte target, int index, bool value)
        {
            target = Map.BitEdit(target, index, value);
        }
    }
}
