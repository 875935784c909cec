/*
 * Presents each custom CTCSS slot as a text property over the shared image. Every ToneN getter and
 * setter passes slot N-1 to GetTone or SetTone, which convert between a decimal string in Hz and
 * the stored count of tenths. Nothing is cached, so reads follow the array, and the constructor
 * zeroes the block.
 */
using System;

namespace CylaTo.Data
{
    /// <summary>
    /// The 20 custom CTCSS tones shared by all channels: two bytes each at USER_CTCSS, in 0.1 Hz
    /// (little endian); 0 is an empty slot, read as "". The texts use the current culture, as the
    /// form's decimal values do.
    /// </summary>
    public class UserCtcss
    {
        /// <summary>
        /// This is the caller's image itself, not a copy; every write here lands in it directly.
        /// </summary>
        private byte[] _etpData;

        public string Tone1
        {
            get { return GetTone(0); }
            set { SetTone(0, value); }
        }

        public string Tone2
        {
            get { return GetTone(1); }
            set { SetTone(1, value); }
        }

        public string Tone3
        {
            get { return GetTone(2); }
            set { SetTone(2, value); }
        }

        public string Tone4
        {
            get { return GetTone(3); }
            set { SetTone(3, value); }
        }

        public string Tone5
        {
            get { return GetTone(4); }
            set { SetTone(4, value); }
        }

        public string Tone6
        {
            get { return GetTone(5); }
            set { SetTone(5, value); }
        }

        public string Tone7
        {
            get { return GetTone(6); }
            set { SetTone(6, value); }
        }

        public string Tone8
        {
            get { return GetTone(7); }
            set { SetTone(7, value); }
        }

        public string Tone9
        {
            get { return GetTone(8); }
            set { SetTone(8, value); }
        }

        public string Tone10
        {
            get { return GetTone(9); }
            set { SetTone(9, value); }
        }

        public string Tone11
        {
            get { return GetTone(10); }
            set { SetTone(10, value); }
        }

        public string Tone12
        {
            get { return GetTone(11); }
            set { SetTone(11, value); }
        }

        public string Tone13
        {
            get { return GetTone(12); }
            set { SetTone(12, value); }
        }

        public string Tone14
        {
            get { return GetTone(13); }
            set { SetTone(13, value); }
        }

        public string Tone15
        {
            get { return GetTone(14); }
            set { SetTone(14, value); }
        }

        public string Tone16
        {
            get { return GetTone(15); }
            set { SetTone(15, value); }
        }

        public string Tone17
        {
            get { return GetTone(16); }
            set { SetTone(16, value); }
        }

        public string Tone18
        {
            get { return GetTone(17); }
            set { SetTone(17, value); }
        }

        public string Tone19
        {
            get { return GetTone(18); }
            set { SetTone(18, value); }
        }

        public string Tone20
        {
            get { return GetTone(19); }
            set { SetTone(19, value); }
        }

        public UserCtcss(byte[] etpData)
        {
            _etpData = etpData;
            // Building this object wipes any tones already in the image, so tones loaded before
            // construction are lost.
            Clear();
        }

        public void Clear()
        {
            // Exactly 20 slots of two bytes; the bytes after them are left alone.
            Array.Clear(_etpData, DataDefine.USER_CTCSS, 40);
        }

        private string GetTone(int slot)
        {
            // The two bytes are read as an unsigned 16-bit value in the machine's byte order.
            int value = BitConverter.ToUInt16(_etpData, DataDefine.USER_CTCSS + slot * 2);
            // A stored 885 reads as "88.5", using the current culture's decimal separator.
            return value == 0 ? string.Empty : (value / 10m).ToString();
        }

        private void SetTone(int slot, string tone)
        {
            // "88.5" becomes 885. Finer values round to the nearest even count of tenths, so
            // "88.55" gives 886 and "88.45" gives 884. Null or empty stores 0, which reads back as
            // empty; text that is not a number throws before anything is written.
            int value = string.IsNullOrEmpty(tone) ? 0 : Convert.ToInt32(Convert.ToDecimal(tone) * 10);
            // A value above 65535 (6553.5 Hz) or below zero makes Convert.ToUInt16 throw, and the
            // slot stays unchanged.
            BitConverter.GetBytes(Convert.ToUInt16(value)).CopyTo(_etpData, DataDefine.USER_CTCSS + slot * 2);
        }
    }
}
