/*
 * Event data carrying a slot's connected flag and its IP address text, both set once through the
 * constructor.
 */
using System;

namespace GW_Trbo
{
    //data/signaling slot state
    public class SlotStateEventArgs : EventArgs
    {
        public bool Connected = false;
        public string SlotIPAddress = string.Empty;

        public SlotStateEventArgs(bool connected, string ipaddr)
        {
            Connected = connected;
            SlotIPAddress = ipaddr;
        }
    }
}
