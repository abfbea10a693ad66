/*
 * Exposes a reader connection's site identifiers, stored in its Settings dictionary, as typed
 * properties, plus a per-instance GUID; the translator reads all of them when it stamps each
 * received packet. Every getter first stores an empty string under its key when the key is absent,
 * so reading a property also fills in Settings.
 */
using System;
using TCPReaderLibrary;

namespace DorneFen
{
    public class DIPReaderClient : TCPReaderClient
    {
        public String WacnId
        {
            get
            {
                if (!this.Settings.ContainsKey("WacnId"))
                {
                    this.Settings["WacnId"] = String.Empty;
                }
                return (String)this.Settings["WacnId"];
            }
        }
        public String SystemId
        {
            get
            {
                if (!this.Settings.ContainsKey("SystemId"))
                {
                    this.Settings["SystemId"] = String.Empty;
                }
                return (String)this.Settings["SystemId"];
            }
        }
        /// <summary>
        /// An empty string, including the one just stored for a missing key, yields 0; any other
        /// value goes through Convert.ToInt32, so 7 or "7" gives 7.
        /// </summary>
        public int RfssId
        {
            get
            {
                if (!this.Settings.ContainsKey("RfssId"))
                {
                    this.Settings["RfssId"] = String.Empty;
                }
                object value = this.Settings["RfssId"];
                if (value is String && String.IsNullOrEmpty((String)value))
                {
                    return 0;
                }
                return Convert.ToInt32(value);
            }
        }
        /// <summary>
        /// Unlike RfssId, the stored value must be a string, and text that is not an integer, such
        /// as "" or "A1", yields 0 instead of throwing.
        /// </summary>
        public int SiteId
        {
            get
            {
                if (!this.Settings.ContainsKey("SiteId"))
                {
                    this.Settings["SiteId"] = String.Empty;
                }
                int result = 0;
                if (!Int32.TryParse((String)this.Settings["SiteId"], out result))
                {
                    result = 0;
                }
                return result;
            }
        }
        public String HardwareType
        {
            get
            {
                if (!this.Settings.ContainsKey("HardwareType"))
                {
                    this.Settings["HardwareType"] = String.Empty;
                }
                return (String)this.Settings["HardwareType"];
            }
        }

        /// <summary>
        /// Generated once per client instance and copied into every packet this client produces.
        /// </summary>
        public String Guid = System.Guid.NewGuid().ToString();
    }
}
