using System;

namespace DrasaRex.Module
{
    /// <summary>
    /// A message going between the library and a module: the title and the user it belongs to, and
    /// its bytes.
    /// </summary>
    public class ReceiveEventArgs : EventArgs
    {
        private string fTitle;
        private string fUser;
        private byte[] fData;

        public ReceiveEventArgs(string title, string user, byte[] data)
        {
            fTitle = title;
            fUser = user;
            fData = data;
        }

        public string Title { get { return fTitle; } }
        public string User { get { return fUser; } }
        public byte[] Data { get { return fData; } }
    }

    /// <summary>
    /// A message from the library that the module can send on.
    /// </summary>
    public class MessageEventArgs : EventArgs
    {
        private string fMessage;

        public MessageEventArgs(string message)
        {
            fMessage = message;
        }

        public string Message { get { return fMessage; } }
    }
}
