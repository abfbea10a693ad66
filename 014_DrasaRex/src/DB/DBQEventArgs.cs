using System;

namespace DrasaRex.DB
{
    /// <summary>
    /// Arguments of a DB queue event (DBQEventHandler).
    /// </summary>
    public class DBQEventArgs : EventArgs
    {
    }
}
