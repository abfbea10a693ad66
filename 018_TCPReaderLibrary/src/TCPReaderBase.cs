/*
 * Decodes framed messages arriving through the CMAFClient data-receive hook and raises one event
 * per message, and builds the same frames through static Encode methods. Each frame starts with a
 * one-byte code from Codes. Connect, Disconnect and Close carry nothing more, Error carries a
 * length-prefixed string, and Send takes every remaining byte. Subclasses differ only in the
 * RootName their constructors assign.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;

using DrasaRex;
using DrasaRex.CMAF;
using DrasaRex.Module;
using DrasaRex.Net;

namespace TCPReaderLibrary
{   
    [ToolboxItem(false)]
    public abstract class TCPReaderBase : CMAFClient
    {
        public TCPReaderBase()
        {
            RootName = "TCP" ;
        }
        public TCPReaderBase(string baseName)
        {
            RootName = baseName;
        }

        void TestZero (byte []data)
        {
            foreach (byte b in data)
            {
            }
        }
        /// <summary>
        /// Reads frames back to back until the buffer is exhausted, so several bare control frames
        /// can share one buffer, and an empty buffer raises nothing. An unknown code is skipped,
        /// and the byte after it is read as a new code.
        /// </summary>
        protected override void DoDataReceive(SuperEventArgs e)
        {
            base.DoDataReceive(e);
            MemoryStream ms = new MemoryStream(e.Data);
            BinaryReader br = new BinaryReader(ms);

            while (ms.Position < ms.Length)
            {
                Codes code = (Codes)br.ReadByte();
                switch (code)
                {
                    case Codes.Close:
                        DecodeClose();
                        break;
                    case Codes.Connect:
                        DecodeConnect();
                        break;
                    case Codes.Disconnect:
                        DecodeDisconnect();
                        break;
                    case Codes.Error:
                        DecodeError(br);
                        break;
                    case Codes.Send:
                        DecodeSend(br);
                        break;
                    default:
                        break;
                }
            }
        }

        // Receive Data
        public event TCPReaderEvent TCPReaderReceive;
        private void DecodeSend(BinaryReader br)
        {
            // Takes every byte left in the buffer, so a Send frame must come last in a buffer;
            // anything after it is delivered as payload. Example: {0x00, 0xAA, 0xBB} yields the
            // payload {0xAA, 0xBB}.
            byte[] data = br.ReadBytes((int)(br.BaseStream.Length - br.BaseStream.Position));
            if (TCPReaderReceive != null)
            {
                TCPReaderReceive(this, new TCPReaderEventArgs (data));
            }
        }
        public static byte[] EncodeSend(byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((byte)Codes.Send);
            // Writes the payload with no length prefix, which matches DecodeSend reading to the
            // end.
            bw.Write(data);
            return ms.ToArray();
        }
        // Connect
        public event TCPReaderEvent TCPReaderConnect;
        private void DecodeConnect()
        {
            if (TCPReaderConnect != null)
            {
                TCPReaderConnect(this, new TCPReaderEventArgs ());
            }
        }
        public static byte[] EncodeConnect()
        {   
            byte[] data= new byte[1];
            data[0] = (byte)Codes.Connect;
            return data;
        }
        // Disconnect
        public event TCPReaderEvent TCPReaderDisconnect;
        private void DecodeDisconnect()
        {
            if (TCPReaderDisconnect != null)
            {
                TCPReaderDisconnect(this, new TCPReaderEventArgs());
            }
        }
        public static byte[] EncodeDisconnect()
        {
            byte[] data = new byte[1];
            data[0] = (byte)Codes.Disconnect;
            return data;
        }
        // Close
        public event TCPReaderEvent TCPReaderClose;
        private void DecodeClose()
        {
            if (TCPReaderClose != null)
            {
                TCPReaderClose(this, new TCPReaderEventArgs ());
            }
        }
        public static byte[] EncodeClose()
        {
            byte[] data = new byte[1];
            data[0] = (byte)Codes.Close;
            return data;
        }
        //  Error
        public event TCPReaderEvent TCPReaderError;
        private void DecodeError(BinaryReader br)
        {
            // ReadString expects the 7-bit encoded length prefix written by
            // BinaryWriter.Write(string) in EncodeError; a truncated buffer throws
            // EndOfStreamException.
            string Errormessage = br.ReadString();
            if (TCPReaderError != null)
            {
                TCPReaderError(this, new TCPReaderEventArgs (Errormessage));
            }
        }
        public static byte[] EncodeError(string error)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((byte)Codes.Error);
            // Example: "hi" becomes {0x04, 0x02, 0x68, 0x69}, which is the code, a byte-count
            // prefix, then the UTF-8 bytes.
            bw.Write(error);
            return ms.ToArray();
        }
        /// <summary>
        /// Each value is the first byte of its frame; changing one makes the decoder misread any
        /// buffer built with the old value.
        /// </summary>
        enum Codes : byte
        {
            Send        = 0x00,
            Connect     = 0x01,
            Disconnect  = 0x02,
            Close       = 0x03,
            Error       = 0x04
        }
    }
}
