/*
 * Holds one received data packet: a fixed buffer of 50 ushort words, a Count, and the creation
 * time.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace SylaRen
{
    [ExcludeFromCodeCoverage]
    internal class DataPacketObject
    {
        #region Fields

        internal int Count;
        internal ushort[] buffer = new ushort[50];
        internal DateTime receivedDT = DateTime.Now;
        #endregion

        #region Constructor

        internal DataPacketObject()
        {
        }

        #endregion
    }
}
