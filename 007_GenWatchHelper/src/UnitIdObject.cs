/*
 * A radio (unit) id of a system: written from its callers (016 IP_Conn keeps the
 * connection's filtered radio ids as these; 007 frmUnitIDSelector hands the chosen ids back so).
 */
using System;

namespace GenWatchHelper
{
    [Serializable]
    public class UnitIdObject
    {
        public string WacnId = string.Empty;
        public string SystemId = string.Empty;
        public int Uniq;
        public long Id;
        public string DisplayId = string.Empty;
        public string Alias = string.Empty;
        public string CADiAlias = string.Empty;
        public int ModulationType;
        public string Location = string.Empty;
        public string Agency = string.Empty;
        public int Band;
        public int SecurityType;

        public UnitIdObject()
        {
        }

        public UnitIdObject(string wacnId, string systemId, long id)
        {
            WacnId = wacnId;
            SystemId = systemId;
            Id = id;
            DisplayId = id.ToString();
        }
    }
}
