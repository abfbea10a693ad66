/*
 * Event payload types: GenWatch3DataPacketArgs wraps one GenWatch3 packet, and CustomEventArgs
 * carries a GuiMsg together with an address string and a CallDetail that gives group, unit, call
 * state and call type.
 */
using System;
using GenWatchPacketClasses;

namespace GW_Trbo
{
    public class GenWatch3DataPacketArgs
    {
        public GenWatchPacketClasses.GenWatch3DataPacket aPacket;
    }

    public class CustomEventArgs
    {
        public struct CallDetail
        {
            public int GroupID;
            public int UnitID;
            public CallState State;
            public CallType Type;

            public CallDetail(int g, int u, CallState cs, CallType ct)
            {
                GroupID = g;
                UnitID = u;
                State = cs;
                Type = ct;
            }
        }

        public enum CallState
        {
            Start,
            InProgress,
            End
        }

        public enum CallType
        {
            Group,
            Private,
            Emergency
        }

        public GuiMsg data;
        public string address;
        public CallDetail call;

        /// <summary>
        /// Only data and address are set here. call keeps its default value, so GroupID and UnitID
        /// are 0 and State and Type are Start and Group until assigned.
        /// </summary>
        public CustomEventArgs(GuiMsg m)
        {
            data = m;
            address = String.Empty;
        }
    }
}
