/*
 * Carries an event's payload: Data holds the bytes for Send events and ErrorMessage the text for
 * Error events. Whichever one the chosen constructor does not set stays null, and control events
 * leave both null.
 */
using System;

namespace TCPReaderLibrary
{
    public class TCPReaderEventArgs : EventArgs
    {
        public byte[] fData;
        string fErrorMessage = null;
        public TCPReaderEventArgs()
        {

        }
        public TCPReaderEventArgs (byte[] data)
        {
            fData = data;
        }
        public TCPReaderEventArgs (string errormessage)
        {
            fErrorMessage = errormessage;
        }
        public byte []Data
        {
            get {return fData;}
        }
        public string ErrorMessage
        {
            get { return fErrorMessage; }
        }
    }
}
