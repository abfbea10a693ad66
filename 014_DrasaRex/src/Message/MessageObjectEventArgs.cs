using System;


namespace DrasaRex.Message
{
     /// <summary>
    /// Delegate for when a MessageObject event occurs
    /// </summary>
    public delegate void MessageObjectEventHander(object sender, MessageObjectEventArgs e);

    public class MessageObjectEventArgs : EventArgs
    {
    }

}
