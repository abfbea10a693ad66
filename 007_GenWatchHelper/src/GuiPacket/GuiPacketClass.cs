/*
 * A packet between a GenWatch screen and its module (over GwClient): a type, named fields and data.
 * It travels either as the object itself (BinaryFormatter, when it carries SerializableObjectData)
 * or as the text of ExportToString; ImportFromString reads that text back.
 */
using System;
using System.Collections.Specialized;
using System.Text;

namespace GuiPacket
{
    [Serializable]
    public class GuiPacketClass
    {
        public enum GuiPacketTypes
        {
            None,
            BounceMe,
            NOTIFYRESPONSE,
            SysLog,
            GuiPacketModule
        }

        public enum GuiDataTypes
        {
            None,
            DataSetChange,
            DataSetDelete
        }

        public GuiPacketTypes PacketType = GuiPacketTypes.None;
        public GuiDataTypes DataType = GuiDataTypes.None;
        public string Data = string.Empty;
        public string ModuleDestination = string.Empty;
        public NameValueCollection Fields = new NameValueCollection();
        /// <summary>The packet's text form, filled before sending (ExportToString).</summary>
        public string DataToSend = string.Empty;
        /// <summary>An object sent along; then the whole packet is sent as an object.</summary>
        public object SerializableObjectData;

        public GuiPacketClass()
        {
        }

        public GuiPacketClass(GuiPacketTypes packetType, string data)
        {
            PacketType = packetType;
            Data = data;
        }

        /// <summary>
        /// Empties the type, data and fields (DataToSend and SerializableObjectData stay), before a
        /// received text is imported.
        /// </summary>
        public void Initialize()
        {
            PacketType = GuiPacketTypes.None;
            DataType = GuiDataTypes.None;
            Data = string.Empty;
            ModuleDestination = string.Empty;
            Fields = new NameValueCollection();
        }

        /// <summary>
        /// The packet as text: name=value pairs joined by '&amp;', each part escaped; fields are
        /// named "F." + their name.
        /// </summary>
        public string ExportToString()
        {
            StringBuilder sb = new StringBuilder();
            Append(sb, "PacketType", PacketType.ToString());
            Append(sb, "DataType", DataType.ToString());
            Append(sb, "Data", Data);
            Append(sb, "ModuleDestination", ModuleDestination);
            foreach (string key in Fields.AllKeys)
            {
                foreach (string value in Fields.GetValues(key))
                {
                    Append(sb, "F." + key, value);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads the text of ExportToString into this packet (fields are added to those held).
        /// </summary>
        public void ImportFromString(string text)
        {
            if (String.IsNullOrEmpty(text)) { return; }
            foreach (string pair in text.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq < 0) { continue; }
                string name = Uri.UnescapeDataString(pair.Substring(0, eq));
                string value = Uri.UnescapeDataString(pair.Substring(eq + 1));
                switch (name)
                {
                    case "PacketType": PacketType = (GuiPacketTypes)Enum.Parse(typeof(GuiPacketTypes), value); break;
                    case "DataType": DataType = (GuiDataTypes)Enum.Parse(typeof(GuiDataTypes), value); break;
                    case "Data": Data = value; break;
                    case "ModuleDestination": ModuleDestination = value; break;
                    default:
                        if (name.StartsWith("F.")) { Fields.Add(name.Substring(2), value); }
                        break;
                }
            }
        }

        private static void Append(StringBuilder sb, string name, string value)
        {
            if (sb.Length > 0) { sb.Append('&'); }
            sb.Append(Uri.EscapeDataString(name)).Append('=').Append(Uri.EscapeDataString(value ?? string.Empty));
        }
    }
}
