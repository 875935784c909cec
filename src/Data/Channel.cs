using System;
using CylaTo.Utils;

namespace CylaTo.Data
{
    /// <summary>
    /// One channel: a view on its 16-byte record at CHANNEL + index * 16 and on its name slot.
    ///  0-3   RX frequency in Hz, 4-7 TX frequency in Hz (little endian; 0 is empty)
    ///  8     RX tone, 9 TX tone (indexes into DataDefine.toneTable)
    ///  10    RX mode: bit 0 invert, bit 1 narrow
    ///  11    TX mode: bit 0 invert, bits 1-2 power (High, Mid, Low)
    ///  12    bit 0 scan, 1 monitor, 2 scramble, 3 BCLO, 4 enabled, 5 custom tone on, 6 custom
    ///        tone is DCS
    ///  13    selcall (index into DataDefine.selCallTable)
    ///  14-15 custom tone: CTCSS in 0.1 Hz, or the DCS code
    /// Frequencies are stored on the step grid of the model last applied by SetFreq.
    /// Tones, inverts, band and power are held here when set, until CompileRxMode or
    /// CompileTxMode writes them; otherwise, and after Reverse, they are read from the image.
    /// </summary>
    public class Channel
    {
        private readonly byte[] _etpData;
        private readonly int _index;
        private readonly int _address;
        private decimal _minFreq;
        private decimal _maxFreq;
        private decimal _step;

        private int? _rxToneIndex;
        private int? _txToneIndex;
        private SwitchType? _rxInvert;
        private SwitchType? _txInvert;
        private BandType? _band;
        private PowerType? _power;

        public Channel(byte[] etpData, int index)
        {
            _etpData = etpData;
            _index = index;
            _address = DataDefine.CHANNEL + index * 16;
            Clear(ModelType.EP100);
        }

        /// <summary>
        /// MHz; 0 is an empty channel.
        /// </summary>
        public decimal RxFreq
        {
            get { return BitConverter.ToUInt32(_etpData, _address) / 1000000m; }
            set { SetHz(_address, value); }
        }

        public decimal TxFreq
        {
            get { return BitConverter.ToUInt32(_etpData, _address + 4) / 1000000m; }
            set { SetHz(_address + 4, value); }
        }

        public int RxToneIndex
        {
            get { return _rxToneIndex ?? _etpData[_address + 8]; }
            set { _rxToneIndex = value; }
        }

        public int TxToneIndex
        {
            get { return _txToneIndex ?? _etpData[_address + 9]; }
            set { _txToneIndex = value; }
        }

        /// <summary>
        /// From the image: OnData or OffData.
        /// </summary>
        public SwitchType RxInvert
        {
            get { return _rxInvert ?? (DataCov.GetBit(_etpData[_address + 10], 0) ? SwitchType.OnData : SwitchType.OffData); }
            set { _rxInvert = value; }
        }

        public SwitchType TxInvert
        {
            get { return _txInvert ?? (DataCov.GetBit(_etpData[_address + 11], 0) ? SwitchType.OnData : SwitchType.OffData); }
            set { _txInvert = value; }
        }

        /// <summary>
        /// From the image: OnData when narrow, else Wide.
        /// </summary>
        public BandType Band
        {
            get { return _band ?? (DataCov.GetBit(_etpData[_address + 10], 1) ? BandType.OnData : BandType.Wide); }
            set { _band = value; }
        }

        public PowerType Power
        {
            get { return _power ?? (PowerType)((_etpData[_address + 11] >> 1) & 3); }
            set { _power = value; }
        }

        public SwitchType Scan
        {
            get { return GetFlag(0) ? SwitchType.On : SwitchType.Off; }
            set { SetFlag(0, IsOn(value)); }
        }

        public SwitchType Monitor
        {
            get { return GetFlag(1) ? SwitchType.On : SwitchType.Off; }
            set { SetFlag(1, IsOn(value)); }
        }

        public SwitchType Scramble
        {
            get { return GetFlag(2) ? SwitchType.On : SwitchType.Off; }
            set { SetFlag(2, IsOn(value)); }
        }

        public SwitchType BCLO
        {
            get { return GetFlag(3) ? SwitchType.On : SwitchType.Off; }
            set { SetFlag(3, IsOn(value)); }
        }

        public bool Enabled
        {
            get { return GetFlag(4); }
            set { SetFlag(4, value); }
        }

        public bool CustomDSCEnabled
        {
            get { return GetFlag(5); }
            set { SetFlag(5, value); }
        }

        public CustomToneType CustomToneType
        {
            get { return GetFlag(6) ? CustomToneType.DCS : CustomToneType.CTC; }
            set { SetFlag(6, value == CustomToneType.DCS); }
        }

        /// <summary>
        /// Hz as text, 10 to 300; shares its bytes with CustomDCSData.
        /// </summary>
        public string CustomCTCData
        {
            get { return (BitConverter.ToUInt16(_etpData, _address + 14) / 10m).ToString(); }
            set { SetCustomData(string.IsNullOrEmpty(value) ? 0 : Convert.ToInt32(Convert.ToDecimal(value) * 10)); }
        }

        public int CustomDCSData
        {
            get { return BitConverter.ToUInt16(_etpData, _address + 14); }
            set { SetCustomData(value); }
        }

        public int SelCall
        {
            get { return _etpData[_address + 13]; }
            set { _etpData[_address + 13] = Convert.ToByte(value); }
        }

        /// <summary>
        /// 14 bytes on IQ channels 1-127, 8 bytes elsewhere.
        /// </summary>
        public string ChannelName
        {
            get { return EtpDataUtil.GetAlias(_etpData, NameAddress(), NameLength()); }
            set { EtpDataUtil.SetAlias(_etpData, NameAddress(), value, NameLength(), Family()); }
        }

        /// <summary>
        /// Whether the RX frequency lies within the limits of the model.
        /// </summary>
        public bool IsEnabled()
        {
            return InRange(RxFreq);
        }

        /// <summary>
        /// Re-fits the channel to a model: a frequency outside minFreq..maxFreq (MHz) is cleared and
        /// the others are put on the model's step grid (kHz). The modes are written too, so the
        /// band and power a model forces on every channel reach the image.
        /// </summary>
        public void SetFreq(decimal minFreq, decimal maxFreq, decimal step, decimal ifFreq)
        {
            _minFreq = minFreq;
            _maxFreq = maxFreq;
            _step = step;
            RxFreq = InRange(RxFreq) ? RxFreq : 0;
            TxFreq = InRange(TxFreq) ? TxFreq : 0;
            CompileRxMode();
            CompileTxMode();
        }

        public void CompileRxMode()
        {
            _etpData[_address + 8] = Convert.ToByte(RxToneIndex);
            byte mode = 0;
            DataCov.SetBit(ref mode, 0, IsOn(RxInvert));
            DataCov.SetBit(ref mode, 1, Band == BandType.Narrow || Band == BandType.OnData);
            _etpData[_address + 10] = mode;
            _rxToneIndex = null;
            _rxInvert = null;
            _band = null;
        }

        public void CompileTxMode()
        {
            _etpData[_address + 9] = Convert.ToByte(TxToneIndex);
            byte mode = (byte)((int)Power << 1);
            DataCov.SetBit(ref mode, 0, IsOn(TxInvert));
            _etpData[_address + 11] = mode;
            _txToneIndex = null;
            _txInvert = null;
            _power = null;
        }

        /// <summary>
        /// Drops the modes set since the last compile, so that they are read from the image again.
        /// </summary>
        public void Reverse()
        {
            _rxToneIndex = null;
            _txToneIndex = null;
            _rxInvert = null;
            _txInvert = null;
            _band = null;
            _power = null;
        }

        /// <summary>
        /// Empties the channel: no frequencies, tones or name, every flag off, wide band, high power.
        /// </summary>
        public void Clear(ModelType model)
        {
            Array.Clear(_etpData, _address, 16);
            EtpDataUtil.SetAlias(_etpData, NameAddress(), string.Empty, _index < 127 ? 14 : 8, Family());
            Reverse();
        }

        private static bool IsOn(SwitchType value)
        {
            return value == SwitchType.On || value == SwitchType.OnData;
        }

        private bool GetFlag(int bit)
        {
            return DataCov.GetBit(_etpData[_address + 12], bit);
        }

        private void SetFlag(int bit, bool value)
        {
            DataCov.SetBit(ref _etpData[_address + 12], bit, value);
        }

        private void SetHz(int address, decimal freq)
        {
            if (_step > 0)
            {
                freq = Math.Round(freq * 1000 / _step, MidpointRounding.AwayFromZero) * _step / 1000;
            }
            BitConverter.GetBytes(Convert.ToUInt32(Math.Max(freq, 0) * 1000000)).CopyTo(_etpData, address);
        }

        private void SetCustomData(int value)
        {
            BitConverter.GetBytes(Convert.ToUInt16(value)).CopyTo(_etpData, _address + 14);
        }

        private bool InRange(decimal freq)
        {
            return freq >= _minFreq && freq <= _maxFreq;
        }

        private int NameAddress()
        {
            if (_index < 127)
            {
                return DataDefine.CHANNEL_NAME + _index * 14;
            }
            return DataDefine.CHANNEL_NAME + 127 * 14 + (_index - 127) * 8;
        }

        private int NameLength()
        {
            return Family() == BaseModelType.IQ && _index < 127 ? 14 : 8;
        }

        /// <summary>
        /// The family as far as names care, from the model bytes: IQ, TA (mixed case) or EP (upper
        /// case, as ES and EX).
        /// </summary>
        private BaseModelType Family()
        {
            if (_etpData[DataDefine.MODEL_DEVIDE] != 0)
            {
                return BaseModelType.IQ;
            }
            return (_etpData[DataDefine.MODEL] & 0x1F) >= (int)ModelType.TA30 ? BaseModelType.TA : BaseModelType.EP;
        }
    }
}
