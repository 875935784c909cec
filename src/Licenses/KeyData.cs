using System.Collections.Generic;

namespace CylaTo.Licenses
{
    public enum ProgramType
    {
        Admin,
        AdminZP,
        Full,
        FullZP,
        User,
        UserZP
    }

    public enum CompanyType
    {
        General
    }

    /// <summary>
    /// The limits a licence grants for one model.
    /// </summary>
    public class ModelLimit
    {
        /// <summary>Lowest frequency in MHz.</summary>
        public decimal MinFreq { get; private set; }
        /// <summary>Highest frequency in MHz.</summary>
        public decimal MaxFreq { get; private set; }
        /// <summary>Channel step in kHz.</summary>
        public decimal Step { get; private set; }
        /// <summary>Intermediate frequency in Hz, negative below the carrier.</summary>
        public decimal ifFreq { get; private set; }
        public int MaxCH { get; private set; }

        public ModelLimit(decimal minFreq, decimal maxFreq, decimal step, decimal ifFreq, int maxCH)
        {
            MinFreq = minFreq;
            MaxFreq = maxFreq;
            Step = step;
            this.ifFreq = ifFreq;
            MaxCH = maxCH;
        }
    }

    /// <summary>
    /// The content of a licence key: what kind of program it unlocks, for which company, and the
    /// limits of each model by name ("EP-30" .. "IQ-400").
    /// </summary>
    public class KeyData
    {
        private readonly Dictionary<string, ModelLimit> _models;

        public ProgramType ProgramKind { get; private set; }
        public CompanyType Company { get; private set; }

        public KeyData(ProgramType programKind, CompanyType company, Dictionary<string, ModelLimit> models)
        {
            ProgramKind = programKind;
            Company = company;
            _models = models;
        }

        /// <summary>
        /// Throws KeyNotFoundException for a model the key does not hold.
        /// </summary>
        public ModelLimit GetModel(string name)
        {
            return _models[name];
        }
    }
}
