using System;

namespace CylaTo
{
    /// <summary>
    /// Family of the radio. Each family shares defaults and the character set of its names.
    /// </summary>
    public enum BaseModelType
    {
        EP,
        ES,
        EX,
        IQ,
        TA
    }

    /// <summary>
    /// Radio models. SetModel keeps the low 5 bits of EP, ES, EX and TA values and stores the IQ
    /// values less 100 with MODEL_DEVIDE set to 1.
    /// </summary>
    public enum ModelType
    {
        EP30 = 0, EP60, EP100, EP200, EP300, EP400, EP400B,
        ES30 = 7, ES60, ES100, ES200, ES300, ES400, ES400B,
        EX30 = 14, EX60, EX100, EX200, EX300, EX400, EX400B,
        TA30 = 21, TA60, TA100, TA200, TA300, TA400, TA400B,
        IQ30 = 100, IQ60, IQ100, IQ200, IQ300, IQ400, IQ400B
    }

    /// <summary>
    /// Wide and Narrow are set by the program; OnData is what Channel.Reverse reports when the
    /// image holds the narrow bit.
    /// </summary>
    public enum BandType
    {
        Wide,
        Narrow,
        OnData
    }

    /// <summary>
    /// On and Off are set by the program; OnData and OffData are what Channel.Reverse reports for
    /// an invert bit that is set or clear in the image.
    /// </summary>
    public enum SwitchType
    {
        On,
        Off,
        OnData,
        OffData
    }

    /// <summary>
    /// The names are compared with the texts of DataDefine.txPowerTable.
    /// </summary>
    public enum PowerType
    {
        High,
        Mid,
        Low
    }

    public enum CustomToneType
    {
        CTC,
        DCS
    }

    /// <summary>
    /// The last command applied to the image; SetModel fills the TA default channels after each of
    /// these.
    /// </summary>
    public enum SystemCommand
    {
        Load,
        New,
        ChangeModelAndClear
    }

    public delegate void handler(object sender, MyArgs e);

    /// <summary>
    /// Progress report of a serial transfer: a message and, for data steps, a percentage.
    /// </summary>
    public class MyArgs : EventArgs
    {
        public int Percent { get; private set; }
        public string Message { get; private set; }

        public MyArgs(string message)
        {
            Message = message;
        }

        public MyArgs(int percent, string message)
        {
            Percent = percent;
            Message = message;
        }
    }
}
