using System.Collections.Generic;
using System.Reflection;
using CylaTo.Data;
using CylaTo.Licenses;
using Xunit;

// The program keeps one image and one key in static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CylaTo.Tests
{
    /// <summary>
    /// Begins a test behind the licence check, as the start does after a key is read: key data of
    /// the given kind, then a new image.
    /// </summary>
    static class TestSetup
    {
        public static EepromData Start(ProgramType kind)
        {
            var models = new Dictionary<string, ModelLimit>();
            foreach (string family in new[] { "EP", "ES", "EX", "TA", "IQ" })
            {
                models[family + "-30"] = new ModelLimit(26, 32, 5, 21400000, 255);
                models[family + "-60"] = new ModelLimit(66, 88, 5, 21400000, 255);
                models[family + "-100"] = new ModelLimit(136, 174, 5, 21400000, 128);
                models[family + "-200"] = new ModelLimit(174, 230, 5, -45300000, 255);
                models[family + "-300"] = new ModelLimit(245, 280, 5, 45300000, 255);
                models[family + "-400"] = new ModelLimit(400, 470, 5, -21400000, 255);
            }
            ETPData.KeyData = new KeyData(kind, CompanyType.General, models);
            ETPData.Instance = new EepromData(8192, 256);
            return ETPData.Instance;
        }

        /// <summary>
        /// A control of a form, by its field name.
        /// </summary>
        public static T Control<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Calls a private method of a form, such as the part of a menu handler after its dialog
        /// returned.
        /// </summary>
        public static void Invoke(object form, string name, params object[] args)
        {
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }
    }
}
