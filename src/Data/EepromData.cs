/*
 * Holds a radio's whole EEPROM image as one byte array and passes that same array to every section
 * object, so tuning, channels, option groups, selcall tables and system options all read and write
 * one shared buffer. Data exposes that buffer, and LoadFromFile and SaveToFile move it to and from
 * disk inside a fixed header. Choosing a model through Model, the constructor or Clear runs
 * SetModel. SetModel copies that model's limits, step, IF value and channel cap from the key data,
 * stamps the model and start-frequency bytes, and pushes the new settings into every channel.
 * After a load, new or change-and-clear command it also fills empty channels for TA30 and TA60
 * with default frequencies, so LastSystemCommand must be set before the model is applied.
 * AutoGenerator and ToneAutoGenerator fill runs of channels with stepped frequencies or tone
 * indexes: Full licences take a grouped, line-offset path and User licences a plain
 * one-per-channel path.
 */
using System;
using System.IO;
using CylaTo.Utils;

namespace CylaTo.Data
{
    /// <summary>
    /// Apart from the shared buffer, the state here is the current model and the values derived
    /// from it. MinFreqRange and MaxFreqRange read the key data afresh on every call, while the
    /// cached limits, step, IF value and channel cap are copied in by SetModel and can be
    /// overwritten through their setters.
    /// </summary>
    public class EepromData
    {
        /// <summary>
        /// The single image buffer. It is allocated once in the constructor and never replaced, so
        /// the references handed to the section objects stay valid. LoadFromFile reads into this
        /// same array in place.
        /// </summary>
        byte[] _etpData;
        /// <summary>
        /// Read only by SetModel. When it is Load, New or ChangeModelAndClear, SetModel fills the
        /// empty default channels for TA30 and TA60; any other value skips that step.
        /// </summary>
        SystemCommand _lastSystemCommand;
        /// <summary>
        /// Guarded by mLock in the BaseModel property. Several Clear calls in the sections take
        /// this value to choose their reset contents.
        /// </summary>
        BaseModelType _baseModel;

        int _size;
        int _channelCount;
        /// <summary>
        /// These three starting values are replaced by SetModel inside the constructor for the
        /// EP100 entry. They are therefore seen only in the short window before that call, or kept
        /// when a later model falls into SetModel's default case.
        /// </summary>
        decimal _minFreqLimit = DataDefine.TUNE100START;
        decimal _maxFreqLimit = DataDefine.TUNE100START + DataDefine.TUNE100SPEN * 32;
        decimal _freqStep = DataDefine.TUNE100SPEN;
        /// <summary>
        /// Stored as a signed value. SetModel reads both its sign and its magnitude to set bits 6
        /// and 7 of the MODEL byte, and also passes it to every channel's SetFreq.
        /// </summary>
        decimal _ifFreq = 21400000;
        /// <summary>
        /// Starts at 256 and is then overwritten from the key data each time SetModel handles a
        /// known model.
        /// </summary>
        int _maxCH = 256;

        /// <summary>
        /// Changing this through the Model property, rather than writing the field, is what reruns
        /// SetModel and rewrites the model-dependent bytes and channels.
        /// </summary>
        ModelType _model = ModelType.EP100;
        /// <summary>
        /// Each of these section objects receives the shared buffer in the constructor. Replacing
        /// one of them with an object built on a different array would detach it from Data,
        /// LoadFromFile and SaveToFile.
        /// </summary>
        public Tune Tune;
        public Channels Channels;
        public RxSampleing RxSampleing;
        public TxSampleing TxSampleing;
        public MenuOption Menu;
        public OptionMiscellaneous Miscellaneous;
        public OptionSquelch Squelch;
        public OptionHotkeys Hotkeys;
        public OptionScan Scan;
        public OptionFixChannel FixChannel;
        public OptionBCLO BCLO;
        public OptionDTMF DTMF;
        public OptionVOX VOX;
        public OptionTOT TOT;
        public OptionPassword Password;
        public OptionPriority Priority;
        public OptionEmergency Emergency;
        public OptionStartANI StartANI;
        public OptionLoneWorker LoneWorker;
        public OptionManDown ManDown;
        public OptionShunting Shunting;
        public OptionGroup Group;
        public OptionEarphone Earphone;
        public UserCtcss UCtcss;
        public OptionPSC PSC;
        public Selcalls Selcalls;
        public SelcallOptions SelcallOptions;
        public SelcallEncoders SelcallEncoders;
        public SelcallDecoders SelcallDecoders;
        public SelcallStatusCallPrefix SelcallStatusCallPrefix;
        public SelcallStatusCalls SelcallStatusCalls;
        public SelcallVariableSelcallCode SelcallVariableSelcallCode;
        public SelcallTwoTimeTiming SelcallTwoTimeTiming;
        public SelcallUserToneTable SelcallUserToneTable;

        /// <summary>
        /// Clear resets this with ClearIQ or with Clear, choosing by the BaseModel of
        /// ETPData.Instance rather than by this object's BaseModel.
        /// </summary>
        public SystemOptions SystemOptions;

        /// <summary>
        /// Clear closes any stream held here and sets the field back to null. Outside Clear, the
        /// shown code does not touch it.
        /// </summary>
        public Stream CopyChannelStream;

        /// <summary>
        /// Returns the live array itself, not a copy. Bytes written through this reference change
        /// what every section object sees and what SaveToFile writes.
        /// </summary>
        public byte[] Data
        {
            get
            {
                return _etpData;
            }
        }

        /// <summary>
        /// Set this before assigning Model or calling Clear when default channels are wanted.
        /// SetModel reads it, and only the three commands it checks trigger the TA30 and TA60
        /// fills.
        /// </summary>
        public SystemCommand LastSystemCommand
        {
            get
            {
                return _lastSystemCommand;
            }
            set
            {
                _lastSystemCommand = value;
            }
        }

        /// <summary>
        /// The setter only stores the value. The START_FRQ bytes and channel settings are not
        /// rewritten until SetModel runs again, and at that point a known model overwrites the
        /// stored value with its key-data minimum.
        /// </summary>
        public decimal MinFreqLimit
        {
            get { return _minFreqLimit; }
            set { _minFreqLimit = value; }
        }

        /// <summary>
        /// Like MinFreqLimit, a value set here lasts only until SetModel next handles a known
        /// model. AutoGenerator's range check does not read it; it uses MaxFreqRange.
        /// </summary>
        public decimal MaxFreqLimit
        {
            get { return _maxFreqLimit; }
            set { _maxFreqLimit = value; }
        }

        /// <summary>
        /// Looks up the key-data minimum for the current model on each call, ignoring any value
        /// stored through MinFreqLimit. Models with no case here return 0, which makes the lower
        /// bound of AutoGenerator's range check 0.
        /// </summary>
        public decimal MinFreqRange()
        {
            decimal freq = 0;
            switch (_model)
            {
                case ModelType.EP30:
                    freq = ETPData.KeyData.GetModel("EP-30").MinFreq;
                    break;
                case ModelType.EP60:
                    freq = ETPData.KeyData.GetModel("EP-60").MinFreq;
                    break;
                case ModelType.EP100:
                    freq = ETPData.KeyData.GetModel("EP-100").MinFreq;
                    break;
                case ModelType.EP200:
                    freq = ETPData.KeyData.GetModel("EP-200").MinFreq;
                    break;
                case ModelType.EP300:
                    freq = ETPData.KeyData.GetModel("EP-300").MinFreq;
                    break;
                case ModelType.EP400:
                    freq = ETPData.KeyData.GetModel("EP-400").MinFreq;
                    break;
                // The B variant has no key-data entry of its own here and shares the EP-400 entry,
                // as the other B variants share their 400 entries.
                case ModelType.EP400B:
                    freq = ETPData.KeyData.GetModel("EP-400").MinFreq;
                    break;
                case ModelType.ES30:
                    freq = ETPData.KeyData.GetModel("ES-30").MinFreq;
                    break;
                case ModelType.ES60:
                    freq = ETPData.KeyData.GetModel("ES-60").MinFreq;
                    break;
                case ModelType.ES100:
                    freq = ETPData.KeyData.GetModel("ES-100").MinFreq;
                    break;
                case ModelType.ES200:
                    freq = ETPData.KeyData.GetModel("ES-200").MinFreq;
                    break;
                case ModelType.ES300:
                    freq = ETPData.KeyData.GetModel("ES-300").MinFreq;
                    break;
                case ModelType.ES400:
                    freq = ETPData.KeyData.GetModel("ES-400").MinFreq;
                    break;
                case ModelType.ES400B:
                    freq = ETPData.KeyData.GetModel("ES-400").MinFreq;
                    break;
                case ModelType.TA30:
                    freq = ETPData.KeyData.GetModel("TA-30").MinFreq;
                    break;
                case ModelType.TA60:
                    freq = ETPData.KeyData.GetModel("TA-60").MinFreq;
                    break;
                case ModelType.TA100:
                    freq = ETPData.KeyData.GetModel("TA-100").MinFreq;
                    break;
                case ModelType.TA200:
                    freq = ETPData.KeyData.GetModel("TA-200").MinFreq;
                    break;
                case ModelType.TA300:
                    freq = ETPData.KeyData.GetModel("TA-300").MinFreq;
                    break;
                case ModelType.TA400:
                    freq = ETPData.KeyData.GetModel("TA-400").MinFreq;
                    break;
                case ModelType.TA400B:
                    freq = ETPData.KeyData.GetModel("TA-400").MinFreq;
                    break;
                case ModelType.EX30:
                    freq = ETPData.KeyData.GetModel("EX-30").MinFreq;
                    break;
                case ModelType.EX60:
                    freq = ETPData.KeyData.GetModel("EX-60").MinFreq;
                    break;
                case ModelType.EX100:
                    freq = ETPData.KeyData.GetModel("EX-100").MinFreq;
                    break;
                case ModelType.EX200:
                    freq = ETPData.KeyData.GetModel("EX-200").MinFreq;
                    break;
                case ModelType.EX300:
                    freq = ETPData.KeyData.GetModel("EX-300").MinFreq;
                    break;
                case ModelType.EX400:
                    freq = ETPData.KeyData.GetModel("EX-400").MinFreq;
                    break;
                case ModelType.EX400B:
                    freq = ETPData.KeyData.GetModel("EX-400").MinFreq;
                    break;
                case ModelType.IQ30:
                    freq = ETPData.KeyData.GetModel("IQ-30").MinFreq;
                    break;
                case ModelType.IQ60:
                    freq = ETPData.KeyData.GetModel("IQ-60").MinFreq;
                    break;
                case ModelType.IQ100:
                    freq = ETPData.KeyData.GetModel("IQ-100").MinFreq;
                    break;
                case ModelType.IQ200:
                    freq = ETPData.KeyData.GetModel("IQ-200").MinFreq;
                    break;
                case ModelType.IQ300:
                    freq = ETPData.KeyData.GetModel("IQ-300").MinFreq;
                    break;
                case ModelType.IQ400:
                    freq = ETPData.KeyData.GetModel("IQ-400").MinFreq;
                    break;
                case ModelType.IQ400B:
                    freq = ETPData.KeyData.GetModel("IQ-400").MinFreq;
                    break;
            }

            // Keeps the 0 it started with when _model matches none of the cases above.
            return freq;
        }

        /// <summary>
        /// Mirrors MinFreqRange with the key-data maximum. An unmatched model returns 0, and then
        /// any positive channel frequency in AutoGenerator counts as out of range and is cleared.
        /// </summary>
        public decimal MaxFreqRange()
        {
            decimal freq = 0;
            switch (_model)
            {
                case ModelType.EP30:
                    freq = ETPData.KeyData.GetModel("EP-30").MaxFreq;
                    break;
                case ModelType.EP60:
                    freq = ETPData.KeyData.GetModel("EP-60").MaxFreq;
                    break;
                case ModelType.EP100:
                    freq = ETPData.KeyData.GetModel("EP-100").MaxFreq;
                    break;
                case ModelType.EP200:
                    freq = ETPData.KeyData.GetModel("EP-200").MaxFreq;
                    break;
                case ModelType.EP300:
                    freq = ETPData.KeyData.GetModel("EP-300").MaxFreq;
                    break;
                case ModelType.EP400:
                    freq = ETPData.KeyData.GetModel("EP-400").MaxFreq;
                    break;
                case ModelType.EP400B:
                    freq = ETPData.KeyData.GetModel("EP-400").MaxFreq;
                    break;
                case ModelType.ES30:
                    freq = ETPData.KeyData.GetModel("ES-30").MaxFreq;
                    break;
                case ModelType.ES60:
                    freq = ETPData.KeyData.GetModel("ES-60").MaxFreq;
                    break;
                case ModelType.ES100:
                    freq = ETPData.KeyData.GetModel("ES-100").MaxFreq;
                    break;
                case ModelType.ES200:
                    freq = ETPData.KeyData.GetModel("ES-200").MaxFreq;
                    break;
                case ModelType.ES300:
                    freq = ETPData.KeyData.GetModel("ES-300").MaxFreq;
                    break;
                case ModelType.ES400:
                    freq = ETPData.KeyData.GetModel("ES-400").MaxFreq;
                    break;
                case ModelType.ES400B:
                    freq = ETPData.KeyData.GetModel("ES-400").MaxFreq;
                    break;
                case ModelType.TA30:
                    freq = ETPData.KeyData.GetModel("TA-30").MaxFreq;
                    break;
                case ModelType.TA60:
                    freq = ETPData.KeyData.GetModel("TA-60").MaxFreq;
                    break;
                case ModelType.TA100:
                    freq = ETPData.KeyData.GetModel("TA-100").MaxFreq;
                    break;
                case ModelType.TA200:
                    freq = ETPData.KeyData.GetModel("TA-200").MaxFreq;
                    break;
                case ModelType.TA300:
                    freq = ETPData.KeyData.GetModel("TA-300").MaxFreq;
                    break;
                case ModelType.TA400:
                    freq = ETPData.KeyData.GetModel("TA-400").MaxFreq;
                    break;
                case ModelType.TA400B:
                    freq = ETPData.KeyData.GetModel("TA-400").MaxFreq;
                    break;
                case ModelType.EX30:
                    freq = ETPData.KeyData.GetModel("EX-30").MaxFreq;
                    break;
                case ModelType.EX60:
                    freq = ETPData.KeyData.GetModel("EX-60").MaxFreq;
                    break;
                case ModelType.EX100:
                    freq = ETPData.KeyData.GetModel("EX-100").MaxFreq;
                    break;
                case ModelType.EX200:
                    freq = ETPData.KeyData.GetModel("EX-200").MaxFreq;
                    break;
                case ModelType.EX300:
                    freq = ETPData.KeyData.GetModel("EX-300").MaxFreq;
                    break;
                case ModelType.EX400:
                    freq = ETPData.KeyData.GetModel("EX-400").MaxFreq;
                    break;
                case ModelType.EX400B:
                    freq = ETPData.KeyData.GetModel("EX-400").MaxFreq;
                    break;
                case ModelType.IQ30:
                    freq = ETPData.KeyData.GetModel("IQ-30").MaxFreq;
                    break;
                case ModelType.IQ60:
                    freq = ETPData.KeyData.GetModel("IQ-60").MaxFreq;
                    break;
                case ModelType.IQ100:
                    freq = ETPData.KeyData.GetModel("IQ-100").MaxFreq;
                    break;
                case ModelType.IQ200:
                    freq = ETPData.KeyData.GetModel("IQ-200").MaxFreq;
                    break;
                case ModelType.IQ300:
                    freq = ETPData.KeyData.GetModel("IQ-300").MaxFreq;
                    break;
                case ModelType.IQ400:
                    freq = ETPData.KeyData.GetModel("IQ-400").MaxFreq;
                    break;
                case ModelType.IQ400B:
                    freq = ETPData.KeyData.GetModel("IQ-400").MaxFreq;
                    break;
            }

            return freq;
        }

        /// <summary>
        /// Stored as a decimal. SetModel writes it into the FRQ_STEP byte through Convert.ToByte,
        /// which rounds it and throws OverflowException unless the result lies in 0 to 255.
        /// </summary>
        public decimal FreqStep
        {
            get { return _freqStep; }
            set { _freqStep = value; }
        }

        /// <summary>
        /// A value set here is used by SetModel only if the model falls into the default case; a
        /// known model reloads it from the key data.
        /// </summary>
        public decimal IfFreq
        {
            get { return _ifFreq; }
            set { _ifFreq = value; }
        }

        /// <summary>
        /// SetModel overwrites this from the key data for known models. Nothing in this class
        /// limits AutoGenerator or ToneAutoGenerator by it; they stop only at index 255.
        /// </summary>
        public int MaxCH
        {
            get { return _maxCH; }
            set { _maxCH = value; }
        }

        /// <summary>
        /// Assigning here does more than store the value: SetModel rewrites the model bytes, start
        /// frequency, step and every channel's frequency settings. It may also fill default
        /// channels, so setting the same model again is not a no-op.
        /// </summary>
        public ModelType Model
        {
            get { return _model; }
            set
            {
                _model = value;
                // Runs after the field is stored, so the checks inside SetModel that read Model
                // already see the new value.
                SetModel(_model);
            }
        }

        /// <summary>
        /// Both get and set take mLock, so a read never sees a half-finished write of this field.
        /// None of the other state in this class is guarded by it.
        /// </summary>
        public BaseModelType BaseModel
        {
            get
            {
                lock (mLock)
                {
                    return _baseModel;
                }
            }
            set
            {
                lock (mLock)
                {
                    _baseModel = value;
                }
            }
        }

        /// <summary>
        /// Declared after its first use in the text, but field initializers run before the
        /// constructor body, so the lock object exists before BaseModel can be reached.
        /// </summary>
        private object mLock = new object();

        /// <summary>
        /// Size sets the length of the image buffer. Every section is built on that one buffer
        /// before SetModel runs, because SetModel walks Channels.Channel and writes into the
        /// buffer.
        /// </summary>
        public EepromData(int Size, int ChannelCount)
        {
            _size = Size;
            _channelCount = ChannelCount;
            // Each index in DataDefine that this class writes must be below Size, or the writes in
            // SetModel throw IndexOutOfRangeException.
            _etpData = new byte[Size];
            // Arrays are reference types, so each constructor below receives the same buffer, not
            // its own copy.
            Tune = new Tune(_etpData);
            Channels = new Channels(_etpData);
            RxSampleing = new RxSampleing(_etpData);
            TxSampleing = new TxSampleing(_etpData);
            UCtcss = new UserCtcss(_etpData);
            Menu = new MenuOption(_etpData);
            Miscellaneous = new OptionMiscellaneous(_etpData);
            Squelch = new OptionSquelch(_etpData);
            Hotkeys = new OptionHotkeys(_etpData);
            PSC = new OptionPSC(_etpData);
            Priority = new OptionPriority(_etpData);
            Scan = new OptionScan(_etpData);
            FixChannel = new OptionFixChannel(_etpData);
            BCLO = new OptionBCLO(_etpData);
            DTMF = new OptionDTMF(_etpData);
            VOX = new OptionVOX(_etpData);
            TOT = new OptionTOT(_etpData);
            Password = new OptionPassword(_etpData);
            Emergency = new OptionEmergency(_etpData);
            StartANI = new OptionStartANI(_etpData);
            LoneWorker = new OptionLoneWorker(_etpData);
            ManDown = new OptionManDown(_etpData);
            Shunting = new OptionShunting(_etpData);
            Group = new OptionGroup(_etpData);
            Earphone = new OptionEarphone(_etpData);
            Selcalls = new Selcalls(_etpData);
            SelcallOptions = new SelcallOptions(_etpData);
            SelcallEncoders = new SelcallEncoders(_etpData);
            SelcallDecoders = new SelcallDecoders(_etpData);
            SelcallStatusCallPrefix = new SelcallStatusCallPrefix(_etpData);
            SelcallStatusCalls = new SelcallStatusCalls(_etpData);
            SelcallTwoTimeTiming = new SelcallTwoTimeTiming(_etpData);
            SelcallVariableSelcallCode = new SelcallVariableSelcallCode(_etpData);
            SelcallUserToneTable = new SelcallUserToneTable(_etpData);

            // SystemOptions is built last among the sections but before SetModel, which is the
            // only step here that depends on Channels already existing.
            SystemOptions = new SystemOptions(_etpData);

            // Applies EP100 as the starting model, which writes the model bytes and the
            // start-frequency bytes. The default fill cannot happen here unless the default value
            // of SystemCommand is one of the three commands SetModel checks.
            SetModel(ModelType.EP100);
        }

        /// <summary>
        /// Works in four stages that must stay in this order. It loads the model's settings from
        /// the key data and forces band or power on some models. It then encodes the model and IF
        /// flags into the MODEL bytes, pushes the limits into every channel, and, for certain
        /// commands, fills empty default channels. Finally it writes the fixed check byte and the
        /// start-frequency and step bytes. The default fill runs after SetFreq, so it works on
        /// channels already set up for the new model.
        /// </summary>
        void SetModel(ModelType model)
        {
            switch (model)
            {
                // Every case follows the same pattern: it stores the model and copies MinFreq,
                // MaxFreq, Step, ifFreq and MaxCH from the key-data entry with the matching name.
                // A few cases then also force a band or a power level on every channel.
                case ModelType.EP30:
                    _model = ModelType.EP30;
                    _minFreqLimit = ETPData.KeyData.GetModel("EP-30").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("EP-30").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("EP-30").Step;
                    _ifFreq = ETPData.KeyData.GetModel("EP-30").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("EP-30").MaxCH;
                    break;
                case ModelType.EP60:
                    _model = ModelType.EP60;
                    _minFreqLimit = ETPData.KeyData.GetModel("EP-60").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("EP-60").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("EP-60").Step;
                    _ifFreq = ETPData.KeyData.GetModel("EP-60").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("EP-60").MaxCH;
                    break;
                case ModelType.EP100:
                    _model = ModelType.EP100;
                    _minFreqLimit = ETPData.KeyData.GetModel("EP-100").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("EP-100").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("EP-100").Step;
                    _ifFreq = ETPData.KeyData.GetModel("EP-100").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("EP-100").MaxCH;
                    break;
                case ModelType.EP200:
                    _model = ModelType.EP200;
                    _minFreqLimit = ETPData.KeyData.GetModel("EP-200").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("EP-200").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("EP-200").Step;
                    _ifFreq = ETPData.KeyData.GetModel("EP-200").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("EP-200").MaxCH;
                    // Model returns _model, which was set to EP200 just above, so this condition
                    // holds every time the case runs. Every channel is set to the wide band.
                    if (this.Model == ModelType.EP200)
                    {
                        foreach (Channel ch in this.Channels.Channel)
                        {
                            ch.Band = BandType.Wide;
                        }
                    }
                    break;
                case ModelType.EP300:
                    _model = ModelType.EP300;
                    _minFreqLimit = ETPData.KeyData.GetModel("EP-300").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("EP-300").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("EP-300").Step;
                    _ifFreq = ETPData.KeyData.GetModel("EP-300").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("EP-300").MaxCH;
                    break;
                case ModelType.EP400:
                    _model = ModelType.EP400;
                    _minFreqLimit = ETPData.KeyData.GetModel("EP-400").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("EP-400").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("EP-400").Step;
                    _ifFreq = ETPData.KeyData.GetModel("EP-400").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("EP-400").MaxCH;
                    break;
                // The B variant keeps its own enum value in _model while taking every setting from
                // the EP-400 entry. Its own enum value is still what gets encoded in the MODEL
                // byte below.
                case ModelType.EP400B:
                    _model = ModelType.EP400B;
                    _minFreqLimit = ETPData.KeyData.GetModel("EP-400").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("EP-400").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("EP-400").Step;
                    _ifFreq = ETPData.KeyData.GetModel("EP-400").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("EP-400").MaxCH;
                    break;
                case ModelType.ES30:
                    _model = ModelType.ES30;
                    _minFreqLimit = ETPData.KeyData.GetModel("ES-30").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("ES-30").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("ES-30").Step;
                    _ifFreq = ETPData.KeyData.GetModel("ES-30").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("ES-30").MaxCH;
                    break;
                case ModelType.ES60:
                    _model = ModelType.ES60;
                    _minFreqLimit = ETPData.KeyData.GetModel("ES-60").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("ES-60").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("ES-60").Step;
                    _ifFreq = ETPData.KeyData.GetModel("ES-60").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("ES-60").MaxCH;
                    break;
                case ModelType.ES100:
                    _model = ModelType.ES100;
                    _minFreqLimit = ETPData.KeyData.GetModel("ES-100").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("ES-100").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("ES-100").Step;
                    _ifFreq = ETPData.KeyData.GetModel("ES-100").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("ES-100").MaxCH;
                    break;
                case ModelType.ES200:
                    _model = ModelType.ES200;
                    _minFreqLimit = ETPData.KeyData.GetModel("ES-200").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("ES-200").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("ES-200").Step;
                    _ifFreq = ETPData.KeyData.GetModel("ES-200").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("ES-200").MaxCH;
                    if (this.Model == ModelType.ES200)
                    {
                        foreach (Channel ch in this.Channels.Channel)
                        {
                            ch.Band = BandType.Wide;
                        }
                    }
                    break;
                case ModelType.ES300:
                    _model = ModelType.ES300;
                    _minFreqLimit = ETPData.KeyData.GetModel("ES-300").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("ES-300").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("ES-300").Step;
                    _ifFreq = ETPData.KeyData.GetModel("ES-300").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("ES-300").MaxCH;
                    break;
                case ModelType.ES400:
                    _model = ModelType.ES400;
                    _minFreqLimit = ETPData.KeyData.GetModel("ES-400").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("ES-400").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("ES-400").Step;
                    _ifFreq = ETPData.KeyData.GetModel("ES-400").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("ES-400").MaxCH;
                    break;
                case ModelType.ES400B:
                    _model = ModelType.ES400B;
                    _minFreqLimit = ETPData.KeyData.GetModel("ES-400").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("ES-400").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("ES-400").Step;
                    _ifFreq = ETPData.KeyData.GetModel("ES-400").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("ES-400").MaxCH;
                    break;
                case ModelType.TA30:
                    _model = ModelType.TA30;
                    _minFreqLimit = ETPData.KeyData.GetModel("TA-30").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("TA-30").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("TA-30").Step;
                    _ifFreq = ETPData.KeyData.GetModel("TA-30").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("TA-30").MaxCH;
                    // For TA30 every channel is forced to the narrow band, which also matches the
                    // band the default fill below passes for this model.
                    foreach (Channel ch in Channels.Channel)
                    {
                        ch.Band = BandType.Narrow;
                    }
                    break;
                case ModelType.TA60:
                    _model = ModelType.TA60;
                    _minFreqLimit = ETPData.KeyData.GetModel("TA-60").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("TA-60").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("TA-60").Step;
                    _ifFreq = ETPData.KeyData.GetModel("TA-60").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("TA-60").MaxCH;
                    // TA60 forces every channel to the wide band, the same band its default fill
                    // uses.
                    foreach (Channel ch in Channels.Channel)
                    {
                        ch.Band = BandType.Wide;
                    }
                    break;
                case ModelType.TA100:
                    _model = ModelType.TA100;
                    _minFreqLimit = ETPData.KeyData.GetModel("TA-100").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("TA-100").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("TA-100").Step;
                    _ifFreq = ETPData.KeyData.GetModel("TA-100").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("TA-100").MaxCH;
                    // TA100 sets both the wide band and Mid power on every channel. No default
                    // fill follows for this model.
                    foreach (Channel ch in Channels.Channel)
                    {
                        ch.Band = BandType.Wide;
                        ch.Power = PowerType.Mid;
                    }
                    break;
                case ModelType.TA200:
                    _model = ModelType.TA200;
                    _minFreqLimit = ETPData.KeyData.GetModel("TA-200").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("TA-200").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("TA-200").Step;
                    _ifFreq = ETPData.KeyData.GetModel("TA-200").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("TA-200").MaxCH;
                    break;
                case ModelType.TA300:
                    _model = ModelType.TA300;
                    _minFreqLimit = ETPData.KeyData.GetModel("TA-300").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("TA-300").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("TA-300").Step;
                    _ifFreq = ETPData.KeyData.GetModel("TA-300").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("TA-300").MaxCH;
                    break;
                case ModelType.TA400:
                    _model = ModelType.TA400;
                    _minFreqLimit = ETPData.KeyData.GetModel("TA-400").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("TA-400").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("TA-400").Step;
                    _ifFreq = ETPData.KeyData.GetModel("TA-400").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("TA-400").MaxCH;
                    break;
                case ModelType.TA400B:
                    _model = ModelType.TA400B;
                    _minFreqLimit = ETPData.KeyData.GetModel("TA-400").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("TA-400").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("TA-400").Step;
                    _ifFreq = ETPData.KeyData.GetModel("TA-400").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("TA-400").MaxCH;
                    break;
                case ModelType.EX30:
                    _model = ModelType.EX30;
                    _minFreqLimit = ETPData.KeyData.GetModel("EX-30").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("EX-30").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("EX-30").Step;
                    _ifFreq = ETPData.KeyData.GetModel("EX-30").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("EX-30").MaxCH;
                    break;
                case ModelType.EX60:
                    _model = ModelType.EX60;
                    _minFreqLimit = ETPData.KeyData.GetModel("EX-60").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("EX-60").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("EX-60").Step;
                    _ifFreq = ETPData.KeyData.GetModel("EX-60").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("EX-60").MaxCH;
                    break;
                case ModelType.EX100:
                    _model = ModelType.EX100;
                    _minFreqLimit = ETPData.KeyData.GetModel("EX-100").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("EX-100").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("EX-100").Step;
                    _ifFreq = ETPData.KeyData.GetModel("EX-100").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("EX-100").MaxCH;
                    break;
                case ModelType.EX200:
                    _model = ModelType.EX200;
                    _minFreqLimit = ETPData.KeyData.GetModel("EX-200").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("EX-200").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("EX-200").Step;
                    _ifFreq = ETPData.KeyData.GetModel("EX-200").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("EX-200").MaxCH;
                    if (this.Model == ModelType.EX200)
                    {
                        foreach (Channel ch in this.Channels.Channel)
                        {
                            ch.Band = BandType.Wide;
                        }
                    }
                    break;
                case ModelType.EX300:
                    _model = ModelType.EX300;
                    _minFreqLimit = ETPData.KeyData.GetModel("EX-300").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("EX-300").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("EX-300").Step;
                    _ifFreq = ETPData.KeyData.GetModel("EX-300").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("EX-300").MaxCH;
                    break;
                case ModelType.EX400:
                    _model = ModelType.EX400;
                    _minFreqLimit = ETPData.KeyData.GetModel("EX-400").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("EX-400").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("EX-400").Step;
                    _ifFreq = ETPData.KeyData.GetModel("EX-400").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("EX-400").MaxCH;
                    break;
                case ModelType.EX400B:
                    _model = ModelType.EX400B;
                    _minFreqLimit = ETPData.KeyData.GetModel("EX-400").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("EX-400").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("EX-400").Step;
                    _ifFreq = ETPData.KeyData.GetModel("EX-400").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("EX-400").MaxCH;
                    break;
                case ModelType.IQ30:
                    _model = ModelType.IQ30;
                    _minFreqLimit = ETPData.KeyData.GetModel("IQ-30").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("IQ-30").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("IQ-30").Step;
                    _ifFreq = ETPData.KeyData.GetModel("IQ-30").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("IQ-30").MaxCH;
                    break;
                case ModelType.IQ60:
                    _model = ModelType.IQ60;
                    _minFreqLimit = ETPData.KeyData.GetModel("IQ-60").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("IQ-60").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("IQ-60").Step;
                    _ifFreq = ETPData.KeyData.GetModel("IQ-60").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("IQ-60").MaxCH;
                    break;
                case ModelType.IQ100:
                    _model = ModelType.IQ100;
                    _minFreqLimit = ETPData.KeyData.GetModel("IQ-100").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("IQ-100").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("IQ-100").Step;
                    _ifFreq = ETPData.KeyData.GetModel("IQ-100").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("IQ-100").MaxCH;
                    break;
                case ModelType.IQ200:
                    _model = ModelType.IQ200;
                    _minFreqLimit = ETPData.KeyData.GetModel("IQ-200").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("IQ-200").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("IQ-200").Step;
                    _ifFreq = ETPData.KeyData.GetModel("IQ-200").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("IQ-200").MaxCH;
                    if (this.Model == ModelType.IQ200)
                    {
                        foreach (Channel ch in this.Channels.Channel)
                        {
                            ch.Band = BandType.Wide;
                        }
                    }
                    break;
                case ModelType.IQ300:
                    _model = ModelType.IQ300;
                    _minFreqLimit = ETPData.KeyData.GetModel("IQ-300").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("IQ-300").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("IQ-300").Step;
                    _ifFreq = ETPData.KeyData.GetModel("IQ-300").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("IQ-300").MaxCH;
                    break;
                case ModelType.IQ400:
                    _model = ModelType.IQ400;
                    _minFreqLimit = ETPData.KeyData.GetModel("IQ-400").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("IQ-400").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("IQ-400").Step;
                    _ifFreq = ETPData.KeyData.GetModel("IQ-400").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("IQ-400").MaxCH;
                    break;
                case ModelType.IQ400B:
                    _model = ModelType.IQ400B;
                    _minFreqLimit = ETPData.KeyData.GetModel("IQ-400").MinFreq;
                    _maxFreqLimit = ETPData.KeyData.GetModel("IQ-400").MaxFreq;
                    _freqStep = ETPData.KeyData.GetModel("IQ-400").Step;
                    _ifFreq = ETPData.KeyData.GetModel("IQ-400").ifFreq;
                    _maxCH = ETPData.KeyData.GetModel("IQ-400").MaxCH;
                    break;
                // An unmatched model leaves every cached value as it was. The byte encoding, the
                // channel refresh and the start-frequency write below still run with those older
                // values.
                default:
                    break;
            }

            // IQ models are encoded differently from the others. They set MODEL_DEVIDE to 1 and
            // store the enum value minus 100, while the EP, TA, EX and ES models set MODEL_DEVIDE
            // to 0 and store the value directly.
            if (model == ModelType.IQ30
                || model == ModelType.IQ60
                || model == ModelType.IQ100
                || model == ModelType.IQ200
                || model == ModelType.IQ300
                || model == ModelType.IQ400
                || model == ModelType.IQ400B)
            {
                // Convert.ToByte on the enum converts its underlying number and throws
                // OverflowException if that number is outside 0 to 255.
                byte mdl = Convert.ToByte(model);
                // An IQ value below 100 writes neither byte, so MODEL and MODEL_DEVIDE keep their
                // earlier contents; bits 7 and 6 are still set below. For a value of 103, the
                // stored model byte would be 3.
                if (mdl >= 100)
                {
                    _etpData[DataDefine.MODEL_DEVIDE] = 1;
                    _etpData[DataDefine.MODEL] = Convert.ToByte((mdl - 100) & 0x1f);
                }
            }
            else // EP,TA,EX,ES
            {
                _etpData[DataDefine.MODEL_DEVIDE] = 0;
                // The mask 0x1f keeps only the low five bits and clears bits 5 to 7, so the two IF
                // flags set next start from zero. For example, an enum value of 35 is stored as 3.
                _etpData[DataDefine.MODEL] = Convert.ToByte(Convert.ToByte(model) & 0x1f);
            }

            // Bit 7 is set only when the IF value is exactly 45300000 or its negative; any other
            // value clears it. The write follows the masking above, so it is not lost.
            if (_ifFreq == 45300000 || _ifFreq == -45300000)
            {
                DataCov.SetBit(ref _etpData[DataDefine.MODEL], DataDefine.BIT7, true);
            }
            else
            {
                DataCov.SetBit(ref _etpData[DataDefine.MODEL], DataDefine.BIT7, false);
            }

            // Bit 6 records the sign of the IF value. A negative IF value such as -45300000
            // therefore sets both bit 7 and bit 6.
            if (_ifFreq < 0)
            {
                DataCov.SetBit(ref _etpData[DataDefine.MODEL], DataDefine.BIT6, true);
            }
            else
            {
                DataCov.SetBit(ref _etpData[DataDefine.MODEL], DataDefine.BIT6, false);
            }

            // Every channel receives the new limits, step and IF value whether or not the model
            // changed. This is also the step that reapplies these values after Clear.
            foreach (Channel ch in Channels.Channel)
            {
                ch.SetFreq(_minFreqLimit, _maxFreqLimit, _freqStep, _ifFreq);
            }

            // Default channels are written only after one of these three commands. The first call
            // with any other last command, or with a model other than TA30 or TA60, leaves the
            // channels exactly as SetFreq left them.
            if (_lastSystemCommand == SystemCommand.Load
                || _lastSystemCommand == SystemCommand.New
                || _lastSystemCommand == SystemCommand.ChangeModelAndClear)
                {
                    // TA30 fills channels 1 to 24 and 101 to 140. Each call passes one channel as
                    // both start and end, a step of 0 and a grouping of 0, so each channel gets
                    // exactly the given frequency for both RX and TX.
                    if (model == ModelType.TA30)
                {
                    // A channel is filled only when both its RX and TX frequencies are 0. A
                    // channel with either direction set is kept, so a loaded file's own entries
                    // are not overwritten. Tracing the call: in the Full path the index is 0 + 0 *
                    // 0 = 0 and the offset is 0 * 0, so channel 1 gets 30.93 for both directions.
                    if (Channels.Channel[0].RxFreq == 0 && Channels.Channel[0].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 1, 1, Convert.ToDecimal(30.93), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[1].RxFreq == 0 && Channels.Channel[1].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 2, 2, Convert.ToDecimal(31.04), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[2].RxFreq == 0 && Channels.Channel[2].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 3, 3, Convert.ToDecimal(31.05), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[3].RxFreq == 0 && Channels.Channel[3].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 4, 4, Convert.ToDecimal(31.06), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[4].RxFreq == 0 && Channels.Channel[4].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 5, 5, Convert.ToDecimal(31.07), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[5].RxFreq == 0 && Channels.Channel[5].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 6, 6, Convert.ToDecimal(31.08), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[6].RxFreq == 0 && Channels.Channel[6].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 7, 7, Convert.ToDecimal(31.09), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[7].RxFreq == 0 && Channels.Channel[7].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 8, 8, Convert.ToDecimal(31.1), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[8].RxFreq == 0 && Channels.Channel[8].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 9, 9, Convert.ToDecimal(31.11), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[9].RxFreq == 0 && Channels.Channel[9].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 10, 10, Convert.ToDecimal(31.12), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[10].RxFreq == 0 && Channels.Channel[10].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 11, 11, Convert.ToDecimal(31.14), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[11].RxFreq == 0 && Channels.Channel[11].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 12, 12, Convert.ToDecimal(31.15), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[12].RxFreq == 0 && Channels.Channel[12].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 13, 13, Convert.ToDecimal(31.16), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[13].RxFreq == 0 && Channels.Channel[13].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 14, 14, Convert.ToDecimal(31.18), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[14].RxFreq == 0 && Channels.Channel[14].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 15, 15, Convert.ToDecimal(31.19), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[15].RxFreq == 0 && Channels.Channel[15].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 16, 16, Convert.ToDecimal(31.2), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[16].RxFreq == 0 && Channels.Channel[16].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 17, 17, Convert.ToDecimal(31.21), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[17].RxFreq == 0 && Channels.Channel[17].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 18, 18, Convert.ToDecimal(31.22), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[18].RxFreq == 0 && Channels.Channel[18].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 19, 19, Convert.ToDecimal(31.25), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[19].RxFreq == 0 && Channels.Channel[19].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 20, 20, Convert.ToDecimal(31.26), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[20].RxFreq == 0 && Channels.Channel[20].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 21, 21, Convert.ToDecimal(31.27), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[21].RxFreq == 0 && Channels.Channel[21].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 22, 22, Convert.ToDecimal(31.33), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[22].RxFreq == 0 && Channels.Channel[22].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 23, 23, Convert.ToDecimal(31.34), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[23].RxFreq == 0 && Channels.Channel[23].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 24, 24, Convert.ToDecimal(31.57), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    // Array index 100 is channel number 101, because AutoGenerator subtracts 1
                    // from the channel number it is given. This second block covers indexes 100 to
                    // 139.
                    if (Channels.Channel[100].RxFreq == 0 && Channels.Channel[100].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 101, 101, Convert.ToDecimal(26.965), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[101].RxFreq == 0 && Channels.Channel[101].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 102, 102, Convert.ToDecimal(26.975), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[102].RxFreq == 0 && Channels.Channel[102].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 103, 103, Convert.ToDecimal(26.985), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[103].RxFreq == 0 && Channels.Channel[103].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 104, 104, Convert.ToDecimal(27.005), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[104].RxFreq == 0 && Channels.Channel[104].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 105, 105, Convert.ToDecimal(27.015), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[105].RxFreq == 0 && Channels.Channel[105].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 106, 106, Convert.ToDecimal(27.025), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[106].RxFreq == 0 && Channels.Channel[106].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 107, 107, Convert.ToDecimal(27.035), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[107].RxFreq == 0 && Channels.Channel[107].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 108, 108, Convert.ToDecimal(27.055), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[108].RxFreq == 0 && Channels.Channel[108].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 109, 109, Convert.ToDecimal(27.065), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[109].RxFreq == 0 && Channels.Channel[109].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 110, 110, Convert.ToDecimal(27.075), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[110].RxFreq == 0 && Channels.Channel[110].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 111, 111, Convert.ToDecimal(27.085), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[111].RxFreq == 0 && Channels.Channel[111].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 112, 112, Convert.ToDecimal(27.105), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[112].RxFreq == 0 && Channels.Channel[112].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 113, 113, Convert.ToDecimal(27.115), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[113].RxFreq == 0 && Channels.Channel[113].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 114, 114, Convert.ToDecimal(27.125), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[114].RxFreq == 0 && Channels.Channel[114].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 115, 115, Convert.ToDecimal(27.135), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[115].RxFreq == 0 && Channels.Channel[115].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 116, 116, Convert.ToDecimal(27.155), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[116].RxFreq == 0 && Channels.Channel[116].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 117, 117, Convert.ToDecimal(27.165), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[117].RxFreq == 0 && Channels.Channel[117].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 118, 118, Convert.ToDecimal(27.175), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[118].RxFreq == 0 && Channels.Channel[118].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 119, 119, Convert.ToDecimal(27.185), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[119].RxFreq == 0 && Channels.Channel[119].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 120, 120, Convert.ToDecimal(27.205), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[120].RxFreq == 0 && Channels.Channel[120].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 121, 121, Convert.ToDecimal(27.215), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[121].RxFreq == 0 && Channels.Channel[121].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 122, 122, Convert.ToDecimal(27.225), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[122].RxFreq == 0 && Channels.Channel[122].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 123, 123, Convert.ToDecimal(27.255), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[123].RxFreq == 0 && Channels.Channel[123].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 124, 124, Convert.ToDecimal(27.235), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[124].RxFreq == 0 && Channels.Channel[124].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 125, 125, Convert.ToDecimal(27.245), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[125].RxFreq == 0 && Channels.Channel[125].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 126, 126, Convert.ToDecimal(27.265), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[126].RxFreq == 0 && Channels.Channel[126].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 127, 127, Convert.ToDecimal(27.275), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[127].RxFreq == 0 && Channels.Channel[127].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 128, 128, Convert.ToDecimal(27.285), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[128].RxFreq == 0 && Channels.Channel[128].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 129, 129, Convert.ToDecimal(27.295), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[129].RxFreq == 0 && Channels.Channel[129].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 130, 130, Convert.ToDecimal(27.305), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[130].RxFreq == 0 && Channels.Channel[130].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 131, 131, Convert.ToDecimal(27.315), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[131].RxFreq == 0 && Channels.Channel[131].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 132, 132, Convert.ToDecimal(27.325), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[132].RxFreq == 0 && Channels.Channel[132].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 133, 133, Convert.ToDecimal(27.335), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[133].RxFreq == 0 && Channels.Channel[133].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 134, 134, Convert.ToDecimal(27.345), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[134].RxFreq == 0 && Channels.Channel[134].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 135, 135, Convert.ToDecimal(27.355), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[135].RxFreq == 0 && Channels.Channel[135].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 136, 136, Convert.ToDecimal(27.365), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[136].RxFreq == 0 && Channels.Channel[136].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 137, 137, Convert.ToDecimal(27.375), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[137].RxFreq == 0 && Channels.Channel[137].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 138, 138, Convert.ToDecimal(27.385), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[138].RxFreq == 0 && Channels.Channel[138].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 139, 139, Convert.ToDecimal(27.395), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[139].RxFreq == 0 && Channels.Channel[139].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 140, 140, Convert.ToDecimal(27.405), 0, BandType.Narrow, SwitchType.On, 0, 0);
                    }
                }
                else if (model == ModelType.TA60)
                {
                    // TA60 fills channels 1 to 26 the same way, using the wide band. Its
                    // frequencies are not in ascending order, so each value belongs to its own
                    // channel and not to a step sequence.
                    if (Channels.Channel[0].RxFreq == 0 && Channels.Channel[0].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 1, 1, Convert.ToDecimal(68.05), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[1].RxFreq == 0 && Channels.Channel[1].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 2, 2, Convert.ToDecimal(68.175), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[2].RxFreq == 0 && Channels.Channel[2].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 3, 3, Convert.ToDecimal(67.5), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[3].RxFreq == 0 && Channels.Channel[3].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 4, 4, Convert.ToDecimal(71.375), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[4].RxFreq == 0 && Channels.Channel[4].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 5, 5, Convert.ToDecimal(71.425), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[5].RxFreq == 0 && Channels.Channel[5].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 6, 6, Convert.ToDecimal(71.475), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[6].RxFreq == 0 && Channels.Channel[6].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 7, 7, Convert.ToDecimal(71.625), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[7].RxFreq == 0 && Channels.Channel[7].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 8, 8, Convert.ToDecimal(68.575), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[8].RxFreq == 0 && Channels.Channel[8].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 9, 9, Convert.ToDecimal(70.2), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[9].RxFreq == 0 && Channels.Channel[9].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 10, 10, Convert.ToDecimal(71.025), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[10].RxFreq == 0 && Channels.Channel[10].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 11, 11, Convert.ToDecimal(71.05), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[11].RxFreq == 0 && Channels.Channel[11].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 12, 12, Convert.ToDecimal(71.1), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[12].RxFreq == 0 && Channels.Channel[12].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 13, 13, Convert.ToDecimal(68.1), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[13].RxFreq == 0 && Channels.Channel[13].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 14, 14, Convert.ToDecimal(68.3), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[14].RxFreq == 0 && Channels.Channel[14].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 15, 15, Convert.ToDecimal(68.425), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[15].RxFreq == 0 && Channels.Channel[15].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 16, 16, Convert.ToDecimal(68.525), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[16].RxFreq == 0 && Channels.Channel[16].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 17, 17, Convert.ToDecimal(68.225), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[17].RxFreq == 0 && Channels.Channel[17].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 18, 18, Convert.ToDecimal(71.575), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[18].RxFreq == 0 && Channels.Channel[18].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 19, 19, Convert.ToDecimal(72.325), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[19].RxFreq == 0 && Channels.Channel[19].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 20, 20, Convert.ToDecimal(71.35), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[20].RxFreq == 0 && Channels.Channel[20].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 21, 21, Convert.ToDecimal(71.55), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[21].RxFreq == 0 && Channels.Channel[21].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 22, 22, Convert.ToDecimal(71.6), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[22].RxFreq == 0 && Channels.Channel[22].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 23, 23, Convert.ToDecimal(68.375), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[23].RxFreq == 0 && Channels.Channel[23].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 24, 24, Convert.ToDecimal(71.175), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[24].RxFreq == 0 && Channels.Channel[24].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 25, 25, Convert.ToDecimal(71.75), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                    if (Channels.Channel[25].RxFreq == 0 && Channels.Channel[25].TxFreq == 0)
                    {
                        AutoGenerator(CylaTo.UI.AutoEditTarget.Both, 26, 26, Convert.ToDecimal(71.9), 0, BandType.Wide, SwitchType.On, 0, 0);
                    }
                }
            }

            // A fixed byte written on every SetModel run, whatever the model or command.
            _etpData[DataDefine.VERSION_CHECK] = 0x58;


            // The minimum limit is split into a high and a low byte. For example, a limit of 1000
            // gives Floor(1000 / 256) = 3 and 1000 % 256 = 232, and 3 * 256 + 232 rebuilds 1000.
            // Convert.ToByte throws OverflowException when the high part reaches 256, which
            // happens for limits of 65536 and above.
            _etpData[DataDefine.START_FRQ_HI] = Convert.ToByte(Math.Floor(_minFreqLimit / 256));
            // A limit with a fractional part leaves a fractional remainder here, which
            // Convert.ToByte rounds to the nearest whole number.
            _etpData[DataDefine.START_FRQ_LOW] = Convert.ToByte(_minFreqLimit % 256);
            // Only the minimum and the step are written to the buffer here; the maximum limit, IF
            // value and channel cap stay in fields and reach the channels only through SetFreq.
            _etpData[DataDefine.FRQ_STEP] = Convert.ToByte(_freqStep);
        }

        /// <summary>
        /// Shortcut that always steps upward. SetModel's default fills use it with a step of 0, so
        /// the direction makes no difference there.
        /// </summary>
        public void AutoGenerator(CylaTo.UI.AutoEditTarget Target, int StartChannel, int EndChannel, decimal StartFreq,
                                  decimal FreqStep, BandType Band, SwitchType Scan, int Freq, int Line)
        {
            AutoGenerator(Target, StartChannel, EndChannel, StartFreq, FreqStep, Band, Scan, CylaTo.UI.Direction.Increase,
                          Freq, Line);
        }

        /// <summary>
        /// Fills channels StartChannel to EndChannel, numbered from 1, with StartFreq plus a
        /// stepped offset for RX, TX or both. The licence kind in the key data picks the path. Full
        /// and FullZP group Freq consecutive channels on one frequency and move each later group
        /// Line slots further on. User and UserZP step once per channel and ignore Freq and Line.
        /// Any other licence kind changes nothing. Every value is checked against MinFreqRange and
        /// MaxFreqRange, which read the key data and not the cached limits.
        /// </summary>
        public void AutoGenerator(CylaTo.UI.AutoEditTarget Target, int StartChannel, int EndChannel, decimal StartFreq,
                                  decimal FreqStep, BandType Band, SwitchType Scan, CylaTo.UI.Direction direction, int Freq,
                                  int Line)
        {
            // i counts completed groups and sets both the frequency offset and the line shift.
            // lineCount counts the channels in the current group and starts at 1 because the first
            // channel is already in the group.
            int i = 0;
            int lineCount = 1;
            if (ETPData.KeyData.ProgramKind == CylaTo.Licenses.ProgramType.Full ||
                ETPData.KeyData.ProgramKind == CylaTo.Licenses.ProgramType.FullZP)
            {
                for (int currentValue = StartChannel; currentValue <= EndChannel; currentValue++)
                {
                    int index = (currentValue - 1) + (Line * i);
                    // The run stops for good at the first index of 255 or more. Channels before
                    // that point keep their new values, and the rest of the range is not visited.
                    if (index >= 255)
                    {
                        return;
                    }

                    // The offset uses i before this iteration's increment, so the channel that
                    // closes a group still gets that group's frequency.
                    decimal freq = i * FreqStep;
                    if (direction == CylaTo.UI.Direction.Decrease)
                    {
                        freq = -(i * FreqStep);
                    }
                    // After Freq channels, i advances and lineCount resets to 0 and then to 1
                    // below. With Freq 1, each channel gets its own step. With Freq 0, the
                    // condition never holds, so i stays 0 and every channel gets StartFreq at
                    // index channel minus 1. Trace with Freq 2 and step 0.0125: channels 1 and 2
                    // get StartFreq, and channels 3 and 4 get StartFreq + 0.0125.
                    if (lineCount == Freq)
                    {
                        i++;
                        lineCount = 0;
                    }

                    // Band, Scan and the enabled state are written together with the RX frequency.
                    // Enabled is recomputed after the frequency changes, so it reflects the new
                    // value.
                    if (Target == CylaTo.UI.AutoEditTarget.RX || Target == CylaTo.UI.AutoEditTarget.Both)
                    {
                        Channels.Channel[index].RxFreq = StartFreq + freq;
                        Channels.Channel[index].Band = Band;
                        Channels.Channel[index].Scan = Scan;
                        Channels.Channel[index].Enabled = Channels.Channel[index].IsEnabled();
                        // A frequency below the key-data minimum or above its maximum resets the
                        // whole channel through Clear. When the model has no key-data case, both
                        // bounds are 0, so any positive value is cleared.
                        if (Channels.Channel[index].RxFreq < MinFreqRange() ||
                            Channels.Channel[index].RxFreq > MaxFreqRange())
                        {
                            Channels.Channel[index].Clear(Model);
                        }
                    }
                    // For Both, this block runs after any RX clear above and writes the TX
                    // frequency, band and scan setting into that same channel again. It then
                    // applies its own range check to the TX value.
                    if (Target == CylaTo.UI.AutoEditTarget.TX || Target == CylaTo.UI.AutoEditTarget.Both)
                    {
                        Channels.Channel[index].TxFreq = StartFreq + freq;
                        Channels.Channel[index].Band = Band;
                        Channels.Channel[index].Scan = Scan;
                        Channels.Channel[index].Enabled = Channels.Channel[index].IsEnabled();
                        if (Channels.Channel[index].TxFreq < MinFreqRange() ||
                            Channels.Channel[index].TxFreq > MaxFreqRange())
                        {
                            Channels.Channel[index].Clear(Model);
                        }
                    }

                    // Both modes are recompiled for every visited channel, even when only one
                    // direction changed, so the encoded form matches the new frequency, band and
                    // scan settings.
                    Channels.Channel[index].CompileRxMode();
                    Channels.Channel[index].CompileTxMode();

                    lineCount++;
                }
            }
            else if (ETPData.KeyData.ProgramKind == CylaTo.Licenses.ProgramType.User ||
                     ETPData.KeyData.ProgramKind == CylaTo.Licenses.ProgramType.UserZP)
            {
                // This path has no 255 guard and no Line offset. It writes index channel minus 1
                // directly, so EndChannel must stay within the channel array. Freq and Line are
                // ignored, and i goes up once per channel.
                for (int currentValue = StartChannel; currentValue <= EndChannel; currentValue++)
                {
                    // With StartFreq 100, step 0.5 and Decrease, channels 1, 2 and 3 get 100, 99.5
                    // and 99.
                    decimal freq = i * FreqStep;
                    if (direction == CylaTo.UI.Direction.Decrease)
                    {
                        freq = -(i * FreqStep);
                    }

                    if (Target == CylaTo.UI.AutoEditTarget.RX || Target == CylaTo.UI.AutoEditTarget.Both)
                    {
                        Channels.Channel[currentValue - 1].RxFreq = StartFreq + freq;
                        Channels.Channel[currentValue - 1].Band = Band;
                        Channels.Channel[currentValue - 1].Scan = Scan;
                        Channels.Channel[currentValue - 1].Enabled = Channels.Channel[currentValue - 1].IsEnabled();
                        if (Channels.Channel[currentValue - 1].RxFreq < MinFreqRange() ||
                            Channels.Channel[currentValue - 1].RxFreq > MaxFreqRange())
                        {
                            Channels.Channel[currentValue - 1].Clear(Model);
                        }
                    }
                    if (Target == CylaTo.UI.AutoEditTarget.TX || Target == CylaTo.UI.AutoEditTarget.Both)
                    {
                        Channels.Channel[currentValue - 1].TxFreq = StartFreq + freq;
                        Channels.Channel[currentValue - 1].Band = Band;
                        Channels.Channel[currentValue - 1].Scan = Scan;
                        Channels.Channel[currentValue - 1].Enabled = Channels.Channel[currentValue - 1].IsEnabled();
                        if (Channels.Channel[currentValue - 1].TxFreq < MinFreqRange() ||
                            Channels.Channel[currentValue - 1].TxFreq > MaxFreqRange())
                        {
                            Channels.Channel[currentValue - 1].Clear(Model);
                        }
                    }

                    Channels.Channel[currentValue - 1].CompileRxMode();
                    Channels.Channel[currentValue - 1].CompileTxMode();

                    // Advances once per channel. Unlike the Full path, there is no grouping, so
                    // every channel gets a distinct offset unless the step is 0.
                    i++;
                }
            }
        }

        /// <summary>
        /// Reads a file laid out as one flag byte, the five bytes of "ETP02", 154 skipped bytes and
        /// then the image. The image is read straight into the existing buffer, so every section
        /// sees the new bytes with no rebuild and SetModel is not rerun. It returns false on a
        /// header mismatch. Exceptions from opening or reading, such as a missing file, are not
        /// caught and reach the caller.
        /// </summary>
        public bool LoadFromFile(string filename)
        {
            // FileMode.Open throws FileNotFoundException when the file does not exist; no stream
            // is left open in that case.
            FileStream sr = new FileStream(filename, FileMode.Open);
            byte[] compareBytes = new byte[] { Convert.ToByte('E'), Convert.ToByte('T'), Convert.ToByte('P'), Convert.ToByte('0'), Convert.ToByte('2') };
            byte[] readBytes = new byte[5];
            // The first byte is the flag byte that SaveToFile writes as 0. Its value is not
            // checked here.
            sr.ReadByte();
            sr.Read(readBytes, 0, 5);
            // Matching Base64 strings mean equal byte arrays. A file shorter than six bytes leaves
            // zeros in readBytes, so it fails the match and returns false.
            if (Convert.ToBase64String(compareBytes) == Convert.ToBase64String(readBytes))
            {
                // Skips the 154 padding bytes, so the image starts 160 bytes into the file,
                // matching SaveToFile.
                for (int index = 0; index < 154; index++)
                {
                    sr.ReadByte();
                }
                // The count returned by Read is not checked. If the file holds fewer bytes than
                // the buffer, the tail of the buffer keeps its earlier contents; extra bytes in
                // the file are left unread.
                sr.Read(_etpData, 0, _etpData.Length);
            }
            else
            {
                // The stream is closed on both the mismatch path and the success path. An
                // exception between opening and these calls leaves it to be released later by the
                // runtime.
                sr.Close();
                return false;
            }
            sr.Close();
            return true;
        }

        /// <summary>
        /// Writes the same layout that LoadFromFile expects: a flag byte of 0, "ETP02", 154 zero
        /// bytes, and then the whole buffer. Any exception returns false. In that case the stream
        /// is closed and the file may be partly written.
        /// </summary>
        public bool SaveToFile(string filename)
        {
            try
            {
                // FileMode.Create replaces an existing file or makes a new one. The using block
                // closes the stream even when a write throws.
                using (FileStream sw = new FileStream(filename, FileMode.Create))
                {
                    sw.WriteByte(0); //SetEtpFile flag
                    sw.WriteByte(Convert.ToByte('E'));
                    sw.WriteByte(Convert.ToByte('T'));
                    sw.WriteByte(Convert.ToByte('P'));
                    sw.WriteByte(Convert.ToByte('0'));
                    sw.WriteByte(Convert.ToByte('2'));
                    // These 154 zero bytes are the padding that LoadFromFile skips, so the image
                    // starts 160 bytes into the file.
                    for (int index = 0; index < 154; index++)
                    {
                        sw.WriteByte(0);
                    }
                    // Writes the whole shared buffer as it stands, the same array every section
                    // object was given.
                    sw.Write(_etpData, 0, _etpData.Length);
                }
            }
            catch
            {
                // The exception is swallowed, so a caller learns only that the save failed, not
                // why.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets tone-table indexes on channels StartChannel to EndChannel, using the same
        /// Full-versus-User split and grouping scheme as AutoGenerator, with Tone playing the part
        /// of Freq. A run ends at the first computed index outside the tone table or below 0, and
        /// in the Full path also at channel index 255. Only the directions requested are written
        /// and recompiled.
        /// </summary>
        public void ToneAutoGenerator(bool RxTone, bool TxTone, int StartChannel, int EndChannel, int Step, int StartToneIndex,
                                      CylaTo.UI.Direction direction, int Tone, int Line)
        {
            int i = 0;
            int lineCount = 1;
            if (ETPData.KeyData.ProgramKind == CylaTo.Licenses.ProgramType.Full ||
                ETPData.KeyData.ProgramKind == CylaTo.Licenses.ProgramType.FullZP)
            {
                // Full and FullZP licences use grouping: Tone consecutive channels share one tone
                // index, and each later group is shifted Line slots along.
                for (int currentValue = StartChannel; currentValue <= EndChannel; currentValue++)
                {
                    // The index and the offset both use i before this iteration's increment, so
                    // every channel in a group shares one target line and one tone.
                    int index = (currentValue - 1) + (Line * i);
                    int toneOffset = i * Step;
                    if (direction == CylaTo.UI.Direction.Decrease)
                    {
                        toneOffset = -(i * Step);
                    }
                    // This return and the two tone checks that follow come before the grouping
                    // step. The failing channel is not written, and no later channel is either.
                    if (index >= 255)
                    {
                        return;
                    }
                    // The run ends at the first index past the last entry of the tone table.
                    if (DataDefine.toneTable.Length <= StartToneIndex + toneOffset)
                    {
                        return;
                    }
                    // Stops a decreasing run that would go below the table. Example with
                    // StartToneIndex 5, Step 2, Decrease and Tone 1: channels 1, 2 and 3 get 5, 3
                    // and 1, and channel 4 would get -1, so the run ends there.
                    if (StartToneIndex + toneOffset < 0)
                    {
                        return;
                    }
                    // With Tone 0, i never advances, so every channel gets StartToneIndex at index
                    // channel minus 1.
                    if (lineCount == Tone)
                    {
                        i++;
                        lineCount = 0;
                    }

                    // Only the direction being changed is recompiled here, unlike AutoGenerator,
                    // which recompiles both.
                    if (RxTone)
                    {
                        Channels.Channel[index].RxToneIndex = StartToneIndex + toneOffset;
                        Channels.Channel[index].CompileRxMode();
                    }
                    if (TxTone)
                    {
                        Channels.Channel[index].TxToneIndex = StartToneIndex + toneOffset;
                        Channels.Channel[index].CompileTxMode();
                    }

                    lineCount++;
                }
            }
            else if (ETPData.KeyData.ProgramKind == CylaTo.Licenses.ProgramType.User ||
                     ETPData.KeyData.ProgramKind == CylaTo.Licenses.ProgramType.UserZP)
            {
                // User and UserZP licences step once per channel, with no grouping, no Line shift
                // and no 255 guard. Only the tone-table bounds can end the run early.
                for (int currentValue = StartChannel; currentValue <= EndChannel; currentValue++)
                {
                    int toneOffset = i * Step;
                    if (direction == CylaTo.UI.Direction.Decrease)
                    {
                        toneOffset = -(i * Step);
                    }

                    if (DataDefine.toneTable.Length <= StartToneIndex + toneOffset)
                    {
                        return;
                    }
                    if (StartToneIndex + toneOffset < 0)
                    {
                        return;
                    }

                    if (RxTone)
                    {
                        Channels.Channel[currentValue - 1].RxToneIndex = StartToneIndex + toneOffset;
                        Channels.Channel[currentValue - 1].CompileRxMode();
                    }
                    if (TxTone)
                    {
                        Channels.Channel[currentValue - 1].TxToneIndex = StartToneIndex + toneOffset;
                        Channels.Channel[currentValue - 1].CompileTxMode();
                    }

                    i++;
                }
            }
        }

        /// <summary>
        /// Resets every section, several of them according to BaseModel, and closes any copy
        /// stream. It then reruns SetModel with the current model so the model, IF and
        /// start-frequency bytes and the channel limits are written back into the buffer. If
        /// LastSystemCommand is Load, New or ChangeModelAndClear and the model is TA30 or TA60,
        /// channels left with zero RX and TX after the reset are given their default frequencies
        /// again.
        /// </summary>
        public void Clear()
        {
            // The section resets run before SetModel at the end. Putting SetModel first would let
            // the resets undo the bytes and channel settings it writes.
            Tune.Clear();
            // Channels are reset using the current model, read through Model, which matters for
            // the default-fill check in SetModel afterwards.
            Channels.Clear(Model);
            RxSampleing.Clear();
            TxSampleing.Clear();
            UCtcss.Clear();
            // These sections take BaseModel, read under mLock, to decide their reset contents; the
            // sections called without it reset the same way for every base model.
            Menu.Clear(BaseModel);
            Miscellaneous.Clear(BaseModel);
            Squelch.Clear(BaseModel);
            Hotkeys.Clear(BaseModel);
            PSC.Clear(BaseModel);
            Scan.Clear(BaseModel);
            FixChannel.Clear();
            BCLO.Clear();
            DTMF.Clear(BaseModel);
            VOX.Clear(BaseModel);
            TOT.Clear();
            Password.Clear();
            Priority.Clear();
            Emergency.Clear();
            StartANI.Clear();
            LoneWorker.Clear();
            ManDown.Clear();
            Shunting.Clear();
            Group.Clear();
            Earphone.Clear();
            UCtcss.Clear();
            Selcalls.Clear();
            SelcallOptions.Clear();
            SelcallEncoders.Clear(BaseModel);
            SelcallDecoders.Clear(BaseModel);
            SelcallStatusCallPrefix.Clear(BaseModel);
            SelcallStatusCalls.Clear(BaseModel);
            SelcallVariableSelcallCode.Clear();
            SelcallTwoTimeTiming.Clear();
            SelcallUserToneTable.Clear();
            // The choice between ClearIQ and Clear comes from the BaseModel of ETPData.Instance,
            // not from this object's BaseModel, so the two can differ if they are set separately.
            if (ETPData.Instance.BaseModel == BaseModelType.IQ)
            {
                SystemOptions.ClearIQ();
            }
            else
            {
                SystemOptions.Clear();
            }

            // Closing the copy stream and setting the field to null means a later Clear finds null
            // here and skips this block.
            if (CopyChannelStream != null)
            {
                CopyChannelStream.Close();
                CopyChannelStream = null;
            }

            // Passes the stored model, so nothing changes the model itself; this call only
            // rewrites the derived values and bytes after the resets above.
            SetModel(_model);
        }
    }
}
