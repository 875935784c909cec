/*
 * Declares an empty class holding a private, empty nested table class.
 */
using CylaTo.Licenses;

namespace CylaTo.DataSetTableAdapters
{
    public class DataSetData
    {
        public DataSetData() { }

        private class TuneTableDataTable
        {
            public TuneTableDataTable() { }
        }
    }
}
