// Stand-in for the Millennium P25 modem/receiver (an XTL or APX radio as a P25 control-channel
// modem), which cannot be had here. It listens on a loopback TCP port and speaks the frames that
// 008's GenWatchPacketClasses.Millennium classes define (SOM 0x7E, length, sequence, opcode, data,
// checksum; unstuffed, as the client reads and writes them), one host at a time:
//   - every second, until a channel initialisation is accepted: ONotInitialized;
//   - IKeyRequest: OKeyRequestAckMessage with a fresh random 32-byte challenge;
//   - IUnlockRequest: OUnlockRequestAckMessage when its key is what OKeyRequestAckMessage.GetEncryptedKey
//     makes of the challenge (through the GenSecureBase stand-in, as the client makes it), else OErrorMessage
//     SecurityFail;
//   - IChannelInitialization: OErrorMessage SecurityFail before the unlock, else OAckInitialization and
//     ONetworkIDDetected with the NAC the host asked for; after the first, the fed frames follow;
//   - IRadioCommandMessage, IModemCommandMessage: their acks (value 0); IRequestRadioStatus: ORadioStatus;
//     ITSBK, IPacketData: ODataReceivedAckMessage NoError; a bad checksum or unknown opcode: OErrorMessage.
// Feed lines ("#" lines and blank lines skipped): "wait <ms>"; "tsbk <10 or 12 bytes hex>" (an OTSBK, good
// decode; 10 bytes get their CRC from 009's SingleBlockPacket.CalcHeaderCRC);
// "<O-type name or opcode number> [<data hex>]", e.g. "OPacketDataHeader 00 <12 bytes>", "ONetworkIDUndetected".
// Each fed frame must be one that MillenniumPacket.CreatePacket accepts. It computes nothing of the project.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using GenWatchPacketClasses.Millennium;
using GenWatchTools.P25;

namespace MillenniumReceiverStandIn
{
    /// <summary>
    /// ReadFeed turns a feed file into FeedLine entries before any host connects, checking each
    /// frame by building it with Frame and reading it back through Parse, so a bad line fails with
    /// its line number up front. Run accepts hosts one after another and hands each to Serve. Serve
    /// clears the unlock, challenge and initialisation state, then starts ReadLoop on its own
    /// thread. It repeats ONotInitialized until Answer stores an accepted channel initialisation in
    /// fInit, then plays the whole feed and waits for the host to leave. ReadLoop keeps unread
    /// bytes across receives, drops everything before the next SOM and cuts a frame once its length
    /// byte shows it is complete. The reader thread's answers and Serve's frames both go through
    /// Send, whose lock keeps frames whole and keeps the shared sequence counter in step; that
    /// counter is not reset between hosts.
    /// </summary>
    public class MillenniumReceiver
    {
        // One fed line: a pause, or a frame's opcode and data.
        public class FeedLine
        {
            public int WaitMs;
            public byte Opcode;
            public byte[] Data;
        }

        private readonly List<FeedLine> fFeed;
        private readonly object fSendLock = new object();
        private Socket fSocket;
        private TcpListener fListener;
        private byte fSequence;
        private byte[] fChallenge;
        private volatile bool fUnlocked;
        private volatile IChannelInitialization fInit;

        public event Action<string> Log;

        public MillenniumReceiver(List<FeedLine> feed)
        {
            fFeed = feed;
        }

        public static List<FeedLine> ReadFeed(string path)
        {
            List<FeedLine> feed = new List<FeedLine>();
            int number = 0;
            foreach (string raw in File.ReadAllLines(path))
            {
                number++;
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                string[] parts = line.Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                string rest = parts.Length > 1 ? parts[1] : string.Empty;
                if (parts[0].Equals("wait", StringComparison.OrdinalIgnoreCase))
                {
                    feed.Add(new FeedLine { WaitMs = int.Parse(rest.Trim()) });
                    continue;
                }
                FeedLine frame = new FeedLine();
                if (parts[0].Equals("tsbk", StringComparison.OrdinalIgnoreCase))
                {
                    frame.Opcode = (byte)MillenniumPacket.PacketTypes.OTSBK;
                    frame.Data = new byte[] { 0 }.Concat(WithCrc(Hex(rest))).ToArray();
                }
                else
                {
                    byte opcode;
                    frame.Opcode = byte.TryParse(parts[0], out opcode) ? opcode
                        : (byte)(MillenniumPacket.PacketTypes)Enum.Parse(typeof(MillenniumPacket.PacketTypes), parts[0], true);
                    frame.Data = Hex(rest);
                }
                if (frame.Opcode >= 128 || Parse(Frame(0, frame.Opcode, frame.Data)) == null)
                    throw new FormatException(path + " line " + number + ": not a frame the modem sends: " + line);
                feed.Add(frame);
            }
            return feed;
        }

        // A 10-byte TSBK gets the CRC that 009's SingleBlockPacket computes; 12 bytes stay as they are.
        public static byte[] WithCrc(byte[] tsbk)
        {
            if (tsbk.Length != 10)
                return tsbk;
            byte[] block = new byte[12];
            tsbk.CopyTo(block, 0);
            SingleBlockPacket packet = new SingleBlockPacket();
            packet.Add(new DataBlock(block));
            uint crc = packet.CalcHeaderCRC();
            block[10] = (byte)(crc >> 8);
            block[11] = (byte)crc;
            return block;
        }

        public static byte[] Hex(string text)
        {
            string hex = new string(text.Where(c => !char.IsWhiteSpace(c)).ToArray());
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.HexNumber);
            return bytes;
        }

        // SOM, length, sequence, opcode, data, checksum (MillenniumPacket.GetCheckSum).
        private static byte[] Frame(byte sequence, byte opcode, byte[] data)
        {
            byte[] frame = new byte[data.Length + 5];
            frame[0] = MillenniumPacket.SOM;
            frame[1] = (byte)data.Length;
            frame[2] = sequence;
            frame[3] = opcode;
            data.CopyTo(frame, 4);
            frame[frame.Length - 1] = MillenniumPacket.GetCheckSum(frame);
            return frame;
        }

        private static MillenniumPacket Parse(byte[] frame)
        {
            MillenniumPacket packet = new MillenniumPacket();
            packet.FillProperties(frame);
            return MillenniumPacket.CreatePacket(packet);
        }

        public void Run(IPEndPoint endPoint)
        {
            fListener = new TcpListener(endPoint);
            fListener.Start();
            Say("listening on " + endPoint);
            while (true)
            {
                Socket socket;
                try { socket = fListener.AcceptSocket(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                Say("host connected from " + socket.RemoteEndPoint);
                Serve(socket);
                Say("host gone");
            }
        }

        // Ends Run: the listener and the host's socket are closed.
        public void Stop()
        {
            if (fListener != null)
                fListener.Stop();
            Socket socket = fSocket;
            if (socket != null)
                socket.Close();
        }

        private void Serve(Socket socket)
        {
            fSocket = socket;
            fUnlocked = false;
            fInit = null;
            fChallenge = null;
            Thread reader = new Thread(ReadLoop) { IsBackground = true, Name = "MillenniumReceiver reader" };
            reader.Start();
            while (fInit == null && reader.IsAlive)
            {
                Send(MillenniumPacket.PacketTypes.ONotInitialized);
                reader.Join(1000);
            }
            if (fInit != null)
            {
                foreach (FeedLine line in fFeed)
                {
                    if (!reader.IsAlive)
                        break;
                    if (line.Data == null)
                        Thread.Sleep(line.WaitMs);
                    else
                        Send((MillenniumPacket.PacketTypes)line.Opcode, line.Data);
                }
                Say("feed sent");
            }
            reader.Join();
            socket.Close();
        }

        private void ReadLoop()
        {
            List<byte> buffer = new List<byte>();
            byte[] chunk = new byte[4096];
            try
            {
                int count;
                while ((count = fSocket.Receive(chunk)) > 0)
                {
                    buffer.AddRange(chunk.Take(count));
                    while (true)
                    {
                        int som = buffer.IndexOf(MillenniumPacket.SOM);
                        if (som < 0) { buffer.Clear(); break; }
                        buffer.RemoveRange(0, som);
                        if (buffer.Count < 2 || buffer.Count < buffer[1] + 5)
                            break;
                        byte[] frame = buffer.GetRange(0, buffer[1] + 5).ToArray();
                        buffer.RemoveRange(0, frame.Length);
                        Answer(frame);
                    }
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Answer(byte[] frame)
        {
            if (frame.Skip(1).Sum(b => b) % 256 != 0)
            {
                Say("<- bad checksum: " + BitConverter.ToString(frame));
                Send(MillenniumPacket.PacketTypes.OErrorMessage, (byte)MillenniumPacket.ErrorCategories.Checksum, 0, frame[2]);
                return;
            }
            MillenniumPacket packet = Parse(frame);
            Say("<- " + (packet == null ? "unreadable " + BitConverter.ToString(frame) : packet.PacketType.ToString()));
            if (packet is IKeyRequest)
            {
                fChallenge = new byte[32];
                using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                    random.GetBytes(fChallenge);
                Send(MillenniumPacket.PacketTypes.OKeyRequestAckMessage, fChallenge);
            }
            else if (packet is IUnlockRequest)
            {
                OKeyRequestAckMessage asked = new OKeyRequestAckMessage();
                if (fChallenge != null)
                    asked.Data.AddRange(fChallenge);
                fUnlocked = fChallenge != null && asked.GetEncryptedKey().SequenceEqual(((IUnlockRequest)packet).Key);
                if (fUnlocked)
                    Send(MillenniumPacket.PacketTypes.OUnlockRequestAckMessage);
                else
                    Send(MillenniumPacket.PacketTypes.OErrorMessage, (byte)MillenniumPacket.ErrorCategories.SecurityFail, 0, packet.Sequence);
                Say(fUnlocked ? "unlocked" : "unlock refused");
            }
            else if (packet is IChannelInitialization)
            {
                IChannelInitialization init = (IChannelInitialization)packet;
                if (!fUnlocked)
                {
                    Send(MillenniumPacket.PacketTypes.OErrorMessage, (byte)MillenniumPacket.ErrorCategories.SecurityFail, 0, packet.Sequence);
                    return;
                }
                Say("   channel init: rx increment " + init.ChannelIncrementRx + " (" + init.RxRangeFrequency + ", " + init.RxRangeIncementStepSize
                    + "), tx increment " + init.ChannelIncrementTx + ", NAC " + init.TxNac.ToString("X3"));
                Send(MillenniumPacket.PacketTypes.OAckInitialization);
                Send(MillenniumPacket.PacketTypes.ONetworkIDDetected, (byte)(init.TxNac >> 8), (byte)init.TxNac);
                fInit = init;
            }
            else if (packet is IRadioCommandMessage)
                Send(MillenniumPacket.PacketTypes.ORadioCommandAckMessage, (byte)((IRadioCommandMessage)packet).RadioCommand, 0, 0);
            else if (packet is IModemCommandMessage)
                Send(MillenniumPacket.PacketTypes.OModemCommandAckMessage, (byte)((IModemCommandMessage)packet).ModemCommand, 0, 0);
            else if (packet is IRequestRadioStatus)
                Send(MillenniumPacket.PacketTypes.ORadioStatus, (byte)MillenniumPacket.FrequencyBands.Band800, 1);
            else if (packet is ITSBK || packet is IPacketData)
                Send(MillenniumPacket.PacketTypes.ODataReceivedAckMessage, packet.Opcode, (byte)MillenniumPacket.TransmitDataErrors.NoError);
            else if (!(packet is IErrorResponseAck))
                Send(MillenniumPacket.PacketTypes.OErrorMessage, (byte)MillenniumPacket.ErrorCategories.UnknownMsg, frame[3], frame[2]);
        }

        private void Send(MillenniumPacket.PacketTypes type, params byte[] data)
        {
            lock (fSendLock)
            {
                byte[] frame = Frame(fSequence++, (byte)type, data);
                try
                {
                    fSocket.Send(frame);
                    Say("-> " + type + (data.Length > 0 ? " " + BitConverter.ToString(data) : string.Empty));
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }
        }

        private void Say(string text)
        {
            if (Log != null)
                Log(text);
        }
    }
}
