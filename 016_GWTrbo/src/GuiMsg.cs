/*
 * Message for the GUI: an opcode naming the event, the raw bytes involved, and the time the
 * message was built.
 */
using System;

namespace GW_Trbo
{
    public class GuiMsg
    {
        public enum Opcodes
        {
            Connection_Success,
            Sent_XCMP_Msg,
            Rcvd_XCMP_Msg,
            Connection_Failure,
            Call_Event
        }

        public byte[] Bytes;
        public Opcodes Opcode;
        public DateTime Timestamp;

        public GuiMsg(Opcodes o, byte[] bs)
        {
            Opcode = o;
            Bytes = bs;
            // Timestamp records when this object is created, not when the bytes arrived.
            Timestamp = DateTime.Now;
        }
    }
}
