/*
 * Holds one APM channel's readings, keyed by its IDs and frequency, and moves them between two
 * forms: a name/value set of decoded packet fields and a text of 26 newline-separated values. Both
 * constructors build one NameValueCollection and pass it to SetFields. ToString and FromString
 * write and read the text form by position, so the two must list values in the same order.
 * CoreQueueApmUdpObjectList.LoadFromRows rebuilds objects from rows named "ROW1", "ROW2" and so
 * on, and orders them by ChannelPosition.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using GenWatchPacketClasses;

namespace GenWatchHelper.APM
{
    public class CoreQueueApmUdpTrafficObject
    {
        #region Public Variables

        //These are the IDs
        public string Key
        {
            get
            {
                // Null strings join as empty text, so WacnId "A", SystemId "B", RfssId 1, SiteId
                // 2, SubsiteId 0 and Frequency 851 give "A_B_1_2_0_851".
                string key = WacnId + "_" + SystemId + "_" + RfssId + "_" + SiteId + "_" + SubsiteId + "_" + Frequency;

                return key;
            }
        }

        /// <summary>
        /// The ID and reading fields below keep their defaults (null, 0 or false) until SetFields
        /// or FromString assigns them.
        /// </summary>
        public string WacnId;
        public string SystemId;
        public int RfssId;
        public int SiteId;
        public int SubsiteId;
        public int Frequency;

        /// <summary>
        /// CombinerInsertionLoss holds the latest value whichever direction sent it, while the Rx
        /// and Tx copies keep one value per direction; only the Rx and Tx copies are written by
        /// ToString.
        /// </summary>
        public double ForwardPowerLevel;
        public double CombinerInsertionLoss;
        public double CombinerInsertionLossRx;
        public double CombinerInsertionLossTx;
        public double Vswr;

        public bool TxPowerLevelFail;
        public bool CombinerInsertionLossFail;
        public bool CombinerInsertionLossFailRx;
        public bool CombinerInsertionLossFailTx;
        public bool VswrFail;
        /// <summary>
        /// VcoLockFail, like CombinerInsertionLossFail, is not part of the text form, so an object
        /// made by FromString leaves it false.
        /// </summary>
        public bool VcoLockFail;
        public bool VcoLockFailRx;
        public bool VcoLockFailTx;
        public bool TxSignalPresent;
        public bool RxSignalPresent;
        public bool ExcludedFromSimulcastCall;
        public int ChannelPosition;
        public string FrequencyAlias;

        public double RxPowerLevel;
        public bool RxPowerLevelFail;

        public bool AntennaIsolationLossFail;
        public double AntennaIsolationPower;

        /// <summary>
        /// Stays at MinValue until SetFields sees a Timestamp while a signal is present.
        /// </summary>
        public DateTime LastActiveDT = DateTime.MinValue;

        #endregion Public Variables

        #region Constructors

        // Default Constructor
        public CoreQueueApmUdpTrafficObject()
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="apacket">GenWatch3 Data Packet</param>
        public CoreQueueApmUdpTrafficObject(GenWatch3DataPacket apacket)
        {
            // The packet's Fields are copied first and its Settings are appended.
            // NameValueCollection.Add on a name that is already present adds a second value, and
            // the indexer then returns both values joined by a comma.
            NameValueCollection fields = new NameValueCollection(apacket.Decoder.Fields);
            for (int i = 0; i < apacket.Decoder.Settings.Count; i++)
            {
                fields.Add(apacket.Decoder.Settings.Keys[i], apacket.Decoder.Settings[apacket.Decoder.Settings.Keys[i]]);
            }
            SetFields(fields);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fields">Collection of core queue fields.</param>
        public CoreQueueApmUdpTrafficObject(SortedList<string, string> fields)
        {
            // Copies the pairs in the SortedList's key order, so each name has one value.
            NameValueCollection newFields = new NameValueCollection();
            for (int i = 0; i < fields.Count; i++)
            {
                newFields.Add(fields.Keys[i], fields[fields.Keys[i]]);
            }
            SetFields(newFields);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Updates only the fields whose names are present and, for numbers, whose text parses.
        /// Absent or unparsable entries leave the current value unchanged, so a second call on the
        /// same object merges new data over the old. Flags become true only for the exact text "1";
        /// any other present value sets them false.
        /// </summary>
        public void SetFields(NameValueCollection fields)
        {
            double temp_double = 0;
            int temp_int = 0;
            // This flag chooses which of the Rx or Tx copies receive the combiner loss and VCO
            // lock values below.
            bool rx = fields["APM Rx Channel Number"] != null;   // an Rx channel's packet, else a Tx channel's

            if (fields["WACN ID"] != null)
            {
                WacnId = fields["WACN ID"];
            }

            if (fields["System ID"] != null)
            {
                SystemId = fields["System ID"];
            }

            // "Zone ID" is stored in RfssId, matching Fields.RfssId.
            if ((fields["Zone ID"] != null) && (Int32.TryParse(fields["Zone ID"], out temp_int)))
            {
                RfssId = temp_int;
            }

            if ((fields["Site ID"] != null) && (Int32.TryParse(fields["Site ID"], out temp_int)))
            {
                SiteId = temp_int;
            }

            if ((fields["Subsite ID"] != null) && (Int32.TryParse(fields["Subsite ID"], out temp_int)))
            {
                SubsiteId = temp_int;
            }

            if ((fields["Frequency"] != null) && (Int32.TryParse(fields["Frequency"], out temp_int)))
            {
                Frequency = temp_int;
            }

            if (fields["Tx Signal Present"] != null)
            {
                TxSignalPresent = (fields["Tx Signal Present"] == "1");
            }

            if (fields["Rx Signal Present"] != null)
            {
                RxSignalPresent = (fields["Rx Signal Present"] == "1");
            }

            if ((fields["Combiner Insertion Loss"] != null) && (Double.TryParse(fields["Combiner Insertion Loss"], out temp_double)))
            {
                CombinerInsertionLoss = temp_double;
                // For example, "2.5" arriving with an Rx channel number sets CombinerInsertionLoss
                // and CombinerInsertionLossRx to 2.5 and leaves CombinerInsertionLossTx as it was.
                if (rx) CombinerInsertionLossRx = temp_double; else CombinerInsertionLossTx = temp_double;
            }

            if ((fields["Forward Power Level"] != null) && (Double.TryParse(fields["Forward Power Level"], out temp_double)))
            {
                ForwardPowerLevel = temp_double;
            }

            if ((fields["VSWR"] != null) && (Double.TryParse(fields["VSWR"], out temp_double)))
            {
                Vswr = temp_double;
            }

            if (fields["Tx Power Level Fail"] != null)
            {
                TxPowerLevelFail = (fields["Tx Power Level Fail"] == "1");
            }

            if (fields["Combiner Insertion Loss Fail"] != null)
            {
                CombinerInsertionLossFail = (fields["Combiner Insertion Loss Fail"] == "1");
                if (rx) CombinerInsertionLossFailRx = CombinerInsertionLossFail; else CombinerInsertionLossFailTx = CombinerInsertionLossFail;
            }

            if (fields["VSWR Fail"] != null)
            {
                VswrFail = (fields["VSWR Fail"] == "1");
            }

            if (fields["VCO Lock Fail"] != null)
            {
                VcoLockFail = (fields["VCO Lock Fail"] == "1");
                if (rx) VcoLockFailRx = VcoLockFail; else VcoLockFailTx = VcoLockFail;
            }

            if (fields["Excluded From Simulcast Call"] != null)
            {
                ExcludedFromSimulcastCall = (fields["Excluded From Simulcast Call"] == "1");
            }

            if ((fields["Channel Position"] != null) && (Int32.TryParse(fields["Channel Position"], out temp_int)))
            {
                ChannelPosition = temp_int;
            }

            if (fields["Frequency Alias"] != null)
            {
                FrequencyAlias = fields["Frequency Alias"];
            }

            if (TxSignalPresent || RxSignalPresent)
            {
                if (fields["Timestamp"] != null)
                {
                    LastActiveDT = DateTime.FromOADate(Convert.ToDouble(fields["Timestamp"]));
                }
            }

            if ((fields["Rx Power Level"] != null) && (Double.TryParse(fields["Rx Power Level"], out temp_double)))
            {
                RxPowerLevel = temp_double;
            }

            if (fields["Rx Power Level Fail"] != null)
            {
                RxPowerLevelFail = (fields["Rx Power Level Fail"] == "1");
            }

            if (fields["Antenna Isolation Loss Fail"] != null)
            {
                AntennaIsolationLossFail = (fields["Antenna Isolation Loss Fail"] == "1");
            }

            if ((fields["Antenna Isolation Power"] != null) && (Double.TryParse(fields["Antenna Isolation Power"], out temp_double)))
            {
                AntennaIsolationPower = temp_double;
            }
        }

        /// <summary>
        /// Converts the object to a string for transmission over UDP.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Writes one value per line in a fixed order that FromString reads back by index.
            // Numbers use the current culture, and bools are written as "True" or "False", which
            // Convert.ToBoolean accepts. A null string becomes an empty line, and a value that
            // contains a line break would shift every later value.
            StringBuilder output = new StringBuilder();

            output.AppendLine(WacnId);
            output.AppendLine(SystemId);
            output.AppendLine(RfssId.ToString());
            output.AppendLine(SiteId.ToString());
            output.AppendLine(SubsiteId.ToString());
            output.AppendLine(Frequency.ToString());
            output.AppendLine(ForwardPowerLevel.ToString());
            output.AppendLine(CombinerInsertionLossRx.ToString());
            output.AppendLine(CombinerInsertionLossTx.ToString());
            output.AppendLine(Vswr.ToString());
            output.AppendLine(TxPowerLevelFail.ToString());
            output.AppendLine(CombinerInsertionLossFailRx.ToString());
            output.AppendLine(CombinerInsertionLossFailTx.ToString());
            output.AppendLine(VswrFail.ToString());
            output.AppendLine(VcoLockFailRx.ToString());
            output.AppendLine(VcoLockFailTx.ToString());
            output.AppendLine(TxSignalPresent.ToString());
            output.AppendLine(RxSignalPresent.ToString());
            output.AppendLine(ExcludedFromSimulcastCall.ToString());
            // Written as an OLE Automation date so that FromString can restore it with
            // DateTime.FromOADate.
            output.AppendLine(LastActiveDT.ToOADate().ToString());
            output.AppendLine(ChannelPosition.ToString());
            output.AppendLine(FrequencyAlias);

            output.AppendLine(RxPowerLevel.ToString());
            output.AppendLine(RxPowerLevelFail.ToString());

            output.AppendLine(AntennaIsolationLossFail.ToString());
            output.AppendLine(AntennaIsolationPower.ToString());

            return output.ToString();
        }

        /// <summary>
        /// Splits on either "\r\n" or "\n", so text with either line ending is read. The trailing
        /// newline from ToString yields one extra empty entry that is ignored. Fewer than 26 lines
        /// throws IndexOutOfRangeException, and a bad number or bool throws FormatException. Values
        /// that are not in the text, such as CombinerInsertionLoss, stay at their defaults.
        /// </summary>
        public static CoreQueueApmUdpTrafficObject FromString(string coreQueueApmUdpObject)
        {
            CoreQueueApmUdpTrafficObject obj = new CoreQueueApmUdpTrafficObject();
            string[] values = coreQueueApmUdpObject.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);

            obj.WacnId = values[0];
            obj.SystemId = values[1];
            obj.RfssId = Convert.ToInt32(values[2]);
            obj.SiteId = Convert.ToInt32(values[3]);
            obj.SubsiteId = Convert.ToInt32(values[4]);
            obj.Frequency = Convert.ToInt32(values[5]);
            obj.ForwardPowerLevel = Convert.ToDouble(values[6]);
            obj.CombinerInsertionLossRx = Convert.ToDouble(values[7]);
            obj.CombinerInsertionLossTx = Convert.ToDouble(values[8]);
            obj.Vswr = Convert.ToDouble(values[9]);
            obj.TxPowerLevelFail = Convert.ToBoolean(values[10]);
            obj.CombinerInsertionLossFailRx = Convert.ToBoolean(values[11]);
            obj.CombinerInsertionLossFailTx = Convert.ToBoolean(values[12]);
            obj.VswrFail = Convert.ToBoolean(values[13]);
            obj.VcoLockFailRx = Convert.ToBoolean(values[14]);
            obj.VcoLockFailTx = Convert.ToBoolean(values[15]);
            obj.TxSignalPresent = Convert.ToBoolean(values[16]);
            obj.RxSignalPresent = Convert.ToBoolean(values[17]);
            obj.ExcludedFromSimulcastCall = Convert.ToBoolean(values[18]);
            // Reads the numeric text that ToString wrote from LastActiveDT.ToOADate and parses it
            // in the current culture.
            obj.LastActiveDT = DateTime.FromOADate(Convert.ToDouble(values[19]));
            obj.ChannelPosition = Convert.ToInt32(values[20]);
            obj.FrequencyAlias = values[21];

            obj.RxPowerLevel = Convert.ToDouble(values[22]);
            obj.RxPowerLevelFail = Convert.ToBoolean(values[23]);

            obj.AntennaIsolationLossFail = Convert.ToBoolean(values[24]);
            obj.AntennaIsolationPower = Convert.ToDouble(values[25]);

            return obj;
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// These are the field names that SetFields reads, spelled out as constants. RfssId maps to
        /// "Zone ID" and LastActiveDT maps to "Timestamp". SetFields uses the same names as
        /// literals, plus "APM Rx Channel Number", which is not listed here.
        /// </summary>
        public struct Fields
        {
            public const string WacnId = "WACN ID";
            public const string SystemId = "System ID";
            public const string RfssId = "Zone ID";
            public const string SiteId = "Site ID";
            public const string SubsiteId = "Subsite ID";
            public const string Frequency = "Frequency";
            public const string ForwardPowerLevel = "Forward Power Level";
            public const string CombinerInsertionLoss = "Combiner Insertion Loss";
            public const string Vswr = "VSWR";
            public const string TxPowerLevelFail = "Tx Power Level Fail";
            public const string CombinerInsertionLossFail = "Combiner Insertion Loss Fail";
            public const string VswrFail = "VSWR Fail";
            public const string VcoLockFail = "VCO Lock Fail";
            public const string TxSignalPresent = "Tx Signal Present";
            public const string RxSignalPresent = "Rx Signal Present";
            public const string LastActiveDT = "Timestamp";
            public const string ExcludedFromSimulcastCall = "Excluded From Simulcast Call";
            public const string ChannelPosition = "Channel Position";
            public const string FrequencyAlias = "Frequency Alias";

            public const string RxPowerLevel = "Rx Power Level";
            public const string RxPowerLevelFail = "Rx Power Level Fail";

            public const string AntennaIsolationLossFail = "Antenna Isolation Loss Fail";
            public const string AntennaIsolationPower = "Antenna Isolation Power";
        }

        #endregion Properties
    }

    /// <summary>
    /// A list of channel objects ordered by ChannelPosition, with one combined power text for all
    /// of them.
    /// </summary>
    public class CoreQueueApmUdpObjectList : List<CoreQueueApmUdpTrafficObject>
    {
        /// <summary>
        /// Empty unless the rows carry the combined power entry; LoadFromRows then stores it with "
        /// W" appended.
        /// </summary>
        public string CombinedAntannaePowerLevel = string.Empty;
        public CoreQueueApmUdpObjectList()
        { }

        /// <summary>
        /// Prepares a list of CoreQueueApmUdpTrafficObject objects based on the SortedList rows received.
        /// </summary>
        /// <returns>A Generic List of CoreQueueApmUdpTrafficObject objects</returns>
        public static CoreQueueApmUdpObjectList LoadFromRows(SortedList<string, string> rows)
        {
            // Keyed by channel position as a double so that duplicate positions can get distinct
            // keys that still sort next to each other.
            SortedList<double, CoreQueueApmUdpTrafficObject> sortedObjectList = new SortedList<double, CoreQueueApmUdpTrafficObject>();

            // Adds the Objects to a SortedList
            bool moreRows = true;
            int index = 1;
            // Reads "ROW1", "ROW2" and so on, and stops at the first missing number, so rows after
            // a gap are never loaded. Any row that FromString cannot parse throws out of this
            // method.
            while (moreRows == true)
            {
                string key = "ROW" + index;
                if (rows.ContainsKey(key))
                {
                    CoreQueueApmUdpTrafficObject newObject = CoreQueueApmUdpTrafficObject.FromString(rows[key]);

                    double tempKey = newObject.ChannelPosition;
                    // Duplicate positions are moved up in steps of 0.001 until a key is free. For
                    // example, three rows at position 3 get keys 3, 3.001 and 3.002 and keep the
                    // order in which they were loaded.
                    while (sortedObjectList.ContainsKey(tempKey))
                    {
                        tempKey += 0.001;
                    }

                    sortedObjectList.Add(tempKey, newObject);
                }
                else
                {
                    moreRows = false;
                }

                index++;
            }

            // Adds the sorted objects from the SortedList to a standard generic list.
            CoreQueueApmUdpObjectList objects = new CoreQueueApmUdpObjectList();
            // SortedList.Values runs in ascending key order, so the result is ordered by
            // ChannelPosition.
            for (int i = 0; i < sortedObjectList.Count; i++)
            {
                objects.Add(sortedObjectList.Values[i]);
            }

            if (rows.ContainsKey("Combined Antannae Power Level"))
            {
                objects.CombinedAntannaePowerLevel = rows["Combined Antannae Power Level"] + " W";
            }

            return objects;
        }
    }
}
