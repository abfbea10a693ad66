using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using DrasaRex.Module;

namespace DrasaRex.CMAF
{
    /// <summary>
    /// The settings of one reader client (a subscriber of a published title); "Pipe" names the
    /// title's pipe.
    /// </summary>
    [Serializable]
    public class CMAFReaderSetting : Settings
    {
        public const string PipeSettingName = "Pipe";

        public CMAFReaderSetting() : base("CMAF")
        {
        }

        public CMAFReaderSetting(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// The reader client settings kept in a Settings, one value each.
        /// </summary>
        public static CMAFReaderSetting[] Translate(Settings settings)
        {
            List<CMAFReaderSetting> result = new List<CMAFReaderSetting>();
            foreach (object value in settings.Values)
            {
                CMAFReaderSetting rs = value as CMAFReaderSetting;
                if (rs == null)
                {
                    rs = new CMAFReaderSetting();
                    foreach (KeyValuePair<string, object> kv in (Settings)value) rs[kv.Key] = kv.Value;
                }
                result.Add(rs);
            }
            return result.ToArray();
        }
    }
}
