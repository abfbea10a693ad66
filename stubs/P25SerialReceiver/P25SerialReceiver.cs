// Stand-in for the serial RS-P25 receiver radio (the "Pearl" serial link of 009's GenWatchTools.Pearl),
// which cannot be had here. On Linux it opens a pseudo-terminal (/dev/ptmx, raw), links its serial side
// to a path of the user's choosing (the port name the client opens), waits until a client opens it,
// and writes the fed payloads as Pearl frames made by 009's own encoder (Frame → RSP25Decoder.BytesToSend):
//   "tsbk <10 or 12 bytes hex>": a REPORT_OSP_DATA frame (System_Ops_Command 08/12, from 0x01 to 0x7F)
//       whose data is a block type byte 00, the NID (NAC << 4 | DUID 7, single block) and the TSBK, the
//       layout of 009's NID.GetDemoBytes; 10 bytes get the CRC of 009's SingleBlockPacket.CalcHeaderCRC;
//   "osw <5 bytes hex>": a REPORT_OSW_DATA frame (08/06), which 009's PearlDecoder turns into RIM bytes;
//   "nac <hex>": the NAC of the TSBK lines that follow (default 293); "wait <ms>"; "#" and blank lines skipped.
// The feed starts again each time a client opens the port; bytes the client writes are shown in hex.
// Mono 6.8's SerialPort.Open fails on a pseudo-terminal (its DTR/RTS ioctl is refused, mono/mono#21203,
// fixed in later Mono), so it also writes "<port path>.mono-config": this machine's /etc/mono/config with
// set_signal mapped to a call that succeeds; a client started with MONO_CONFIG=<that file> opens the port.
// It computes nothing of the project.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using GenWatchTools.P25;
using GenWatchTools.Pearl;
using GenWatchTools.Pearl.System_Ops_Command;

namespace P25SerialReceiverStandIn
{
    public class P25SerialReceiver
    {
        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern int poll(PollFd[] fds, uint count, int timeout);
        [DllImport("libc", SetLastError = true)] static extern int symlink(string target, string link);
        [DllImport("libc")] static extern int unlink(string path);

        [StructLayout(LayoutKind.Sequential)]
        struct PollFd { public int fd; public short events; public short revents; }

        const int O_RDWR = 2, O_NOCTTY = 0x100;
        const short POLLIN = 1, POLLHUP = 0x10;

        // Frames to write, null for a pause of WaitMs.
        private readonly List<byte[]> fFrames = new List<byte[]>();
        private readonly List<int> fWaits = new List<int>();
        private int fMaster = -1;

        public event Action<string> Log;

        public P25SerialReceiver(string feedPath)
        {
            int nac = 0x293;
            int number = 0;
            foreach (string raw in File.ReadAllLines(feedPath))
            {
                number++;
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                string[] parts = line.Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                string kind = parts[0].ToLowerInvariant();
                string rest = parts.Length > 1 ? parts[1].Trim() : string.Empty;
                if (kind == "wait")
                    Add(null, int.Parse(rest));
                else if (kind == "nac")
                    nac = int.Parse(rest, NumberStyles.HexNumber);
                else if (kind == "tsbk" || kind == "osw")
                {
                    byte[] payload = Hex(rest);
                    if (kind == "tsbk" && (payload.Length == 10 || payload.Length == 12))
                        Add(TsbkFrame(nac, payload), 0);
                    else if (kind == "osw" && payload.Length == 5)
                        Add(PearlFrame(new REPORT_OSW_DATA_Command(), payload), 0);
                    else
                        throw new FormatException(feedPath + " line " + number + ": wrong length: " + line);
                }
                else
                    throw new FormatException(feedPath + " line " + number + ": unknown line: " + line);
            }
        }

        private void Add(byte[] frame, int waitMs)
        {
            fFrames.Add(frame);
            fWaits.Add(waitMs);
        }

        public static byte[] TsbkFrame(int nac, byte[] tsbk)
        {
            byte[] block = new byte[12];
            tsbk.CopyTo(block, 0);
            if (tsbk.Length == 10)
            {
                SingleBlockPacket sbp = new SingleBlockPacket();
                sbp.Add(new DataBlock(block));
                uint crc = sbp.CalcHeaderCRC();
                block[10] = (byte)(crc >> 8);
                block[11] = (byte)crc;
            }
            int nid = (nac << 4) | (int)DataUnitType.Single_Block_Packet;
            byte[] payload = new byte[] { 0, (byte)(nid >> 8), (byte)nid }.Concat(block).ToArray();
            return PearlFrame(new REPORT_OSP_DATA_Command(), payload);
        }

        public static byte[] PearlFrame(Packet packet, byte[] payload)
        {
            packet.OriginationAddress = PacketAddressType.Master_Controller_or_Subscriber_Unit;
            packet.DestinationAddress = PacketAddressType.Broadcast_to_Programmers_and_Tuning_devices_only;
            foreach (byte b in payload)
                packet.Data.Add(b);
            Frame frame = new Frame();
            frame.Packet = packet;
            return RSP25Decoder.BytesToSend(frame);
        }

        private static byte[] Hex(string text)
        {
            string hex = new string(text.Where(c => !char.IsWhiteSpace(c)).ToArray());
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.HexNumber);
            return bytes;
        }

        // Opens the pseudo-terminal, raw, and links its serial side at linkPath.
        public void Open(string linkPath)
        {
            fMaster = posix_openpt(O_RDWR | O_NOCTTY);
            if (fMaster < 0 || grantpt(fMaster) != 0 || unlockpt(fMaster) != 0)
                throw new IOException("no pseudo-terminal: errno " + Marshal.GetLastWin32Error());
            string slaveName = Marshal.PtrToStringAnsi(ptsname(fMaster));
            int slave = open(slaveName, O_RDWR | O_NOCTTY);
            byte[] termios = new byte[256];
            if (slave < 0 || tcgetattr(slave, termios) != 0)
                throw new IOException("cannot set up " + slaveName + ": errno " + Marshal.GetLastWin32Error());
            cfmakeraw(termios);
            tcsetattr(slave, 0, termios);
            close(slave);
            unlink(linkPath);
            if (symlink(slaveName, linkPath) != 0)
                throw new IOException("cannot link " + linkPath + ": errno " + Marshal.GetLastWin32Error());
            Say("serial port " + linkPath + " -> " + slaveName);
            if (File.Exists("/etc/mono/config"))
            {
                File.WriteAllText(linkPath + ".mono-config", File.ReadAllText("/etc/mono/config").Replace("<configuration>",
                    "<configuration>\n\t<dllmap dll=\"MonoPosixHelper\">\n\t\t<dllentry dll=\"libc.so.6\" name=\"set_signal\" target=\"getpid\"/>\n\t</dllmap>"));
                Say("start the client with MONO_CONFIG=" + linkPath + ".mono-config");
            }
        }

        // Serves clients one after the other until the process ends.
        public void Run()
        {
            while (true)
            {
                Say("waiting for a client to open the port");
                while (Poll(200) == POLLHUP)
                    Thread.Sleep(200);
                Say("client opened the port");
                bool open = true;
                for (int i = 0; i < fFrames.Count && open; i++)
                {
                    if (fFrames[i] == null)
                        open = Idle(fWaits[i]);
                    else
                    {
                        write(fMaster, fFrames[i], (IntPtr)fFrames[i].Length);
                        Say("-> " + BitConverter.ToString(fFrames[i]));
                    }
                }
                if (open)
                    Say("feed sent");
                while (open)
                    open = Idle(1000);
                Say("client closed the port");
            }
        }

        // Shows what the client writes for waitMs; false once the client has closed the port.
        private bool Idle(int waitMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(waitMs);
            do
            {
                short events = Poll(Math.Max(0, Math.Min(200, (int)(end - DateTime.Now).TotalMilliseconds)));
                if ((events & POLLIN) != 0)
                {
                    byte[] buffer = new byte[4096];
                    int count = (int)read(fMaster, buffer, (IntPtr)buffer.Length);
                    if (count > 0)
                        Say("<- " + BitConverter.ToString(buffer, 0, count));
                }
                else if ((events & POLLHUP) != 0)
                    return false;
            } while (DateTime.Now < end);
            return true;
        }

        private short Poll(int timeout)
        {
            PollFd[] fds = { new PollFd { fd = fMaster, events = POLLIN } };
            return poll(fds, 1, timeout) > 0 ? fds[0].revents : (short)0;
        }

        private void Say(string text)
        {
            if (Log != null)
                Log(text);
        }
    }
}
