/*
 * Declares the members a GenWatch3 data packet adds to IGCPacket: plain get/set properties, plus
 * GetXML as the only method. Receive and transmit settings come in parallel numbered sets. There
 * are three each of base, offset, spacing and block enable, and four CC values each for receive,
 * transmit and the unprefixed group.
 */
using System.Text;
using GenWatchBase;
using Genesis.Components;
using GenWatchTools;
using Genesis;

namespace GenWatchPacketClasses
{
    public interface IGenWatch3DataPacket : IGCPacket
    {
        string band { get; set; }
        string bandwidth { get; set; }
        int CC1 { get; set; }
        int CC2 { get; set; }
        int CC3 { get; set; }
        int CC4 { get; set; }
        /// <summary>
        /// Decoder and the two TwoDimByteArray properties are reference types, so an implementer
        /// may hold them as null until set; the contract does not require a value.
        /// </summary>
        RawDataDecoder Decoder { get; set; }
        string equipment { get; set; }
        bool FallBack { get; set; }
        string filter { get; set; }
        string FleetMap { get; set; }
        /// <summary>
        /// The only method in the contract. Every other member has both get and set, so any caller
        /// can overwrite any field.
        /// </summary>
        string GetXML();
        string hardware { get; set; }
        int IdFormatOption { get; set; }
        bool international { get; set; }
        bool isInternal { get; set; }
        bool OBT { get; set; }
        bool PublicAddressCapable { get; set; }
        TwoDimByteArray rawStatement { get; set; }
        bool reband { get; set; }
        /// <summary>
        /// The rxbase values are double, while rxoffset and rxspacing are ushort, so offsets and
        /// spacings are whole numbers from 0 to 65535.
        /// </summary>
        double rxbase1 { get; set; }
        double rxbase2 { get; set; }
        double rxbase3 { get; set; }
        bool rxblockenable1 { get; set; }
        bool rxblockenable2 { get; set; }
        bool rxblockenable3 { get; set; }
        int rxCC1 { get; set; }
        int rxCC2 { get; set; }
        int rxCC3 { get; set; }
        int rxCC4 { get; set; }
        ushort rxoffset1 { get; set; }
        ushort rxoffset2 { get; set; }
        ushort rxoffset3 { get; set; }
        ushort rxspacing1 { get; set; }
        ushort rxspacing2 { get; set; }
        ushort rxspacing3 { get; set; }
        bool shuffle { get; set; }
        int SiteID { get; set; }
        bool splinter { get; set; }
        TwoDimByteArray statement { get; set; }
        ushort SystemID { get; set; }
        ushort SystemType { get; set; }
        bool ThrottleExempt { get; set; }
        double txbase1 { get; set; }
        double txbase2 { get; set; }
        double txbase3 { get; set; }
        bool txblockenable1 { get; set; }
        bool txblockenable2 { get; set; }
        bool txblockenable3 { get; set; }
        int txCC1 { get; set; }
        int txCC2 { get; set; }
        int txCC3 { get; set; }
        int txCC4 { get; set; }
        ushort txoffset1 { get; set; }
        ushort txoffset2 { get; set; }
        ushort txoffset3 { get; set; }
        ushort txspacing1 { get; set; }
        ushort txspacing2 { get; set; }
        ushort txspacing3 { get; set; }
        bool VOC { get; set; }
        string WacnID { get; set; }
        int ZoneID { get; set; }
    }
}
