/*
 * Keeps the TRBO connection settings as one "Connection" element in the user settings. Until a
 * connection was saved it hands out a default element that holds every child the settings model
 * and FitTrbo read.
 */
using System.Xml.Linq;
using SylaRen.Properties;

namespace SylaRen.Forms
{
    public class TRBOPropertySettingsProvider : IPropertySettingsProvider
    {
        public XElement GetSettingsFromResource()
        {
            string saved = Settings.Default.TRBOConnection;
            if (string.IsNullOrEmpty(saved))
            {
                return new XElement("Connection",
                    new XElement("Source", 0),
                    new XElement("IPAddress", string.Empty),
                    new XElement("Port", 50000),
                    new XElement("PeerId", 1),
                    new XElement("Authentication", string.Empty),
                    new XElement("OTALogging", false),
                    new XElement("ReportLEPackets", false),
                    new XElement("SlotInfo1", "|0"),
                    new XElement("SlotInfo2", "|0"),
                    new XElement("SiteId", 1),
                    new XElement("RadioId", 1));
            }
            return XElement.Parse(saved);
        }

        public void SetSettingsToResource(XElement settings)
        {
            Settings.Default.TRBOConnection = settings.ToString(SaveOptions.DisableFormatting);
            Settings.Default.Save();
        }
    }
}
