/*
 * Builds group Aircall objects from call-detail rows by adding each row to the call whose
 * PTT_CallId it carries. A row with a new id first hands the previous call to OnWriteAircall
 * subscribers. EndCurrentCall must be called after the final row to pass on the last call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Media;
using System.Data.OleDb;
using DrasaRex;

namespace DorneFen.CallProcessing
{
    public class GroupCallProcessing : IDisposable
    {
        public event EventHandler<WriteAircallEventArgs> OnWriteAircall;

        private Aircall currentCall = null;

        private string lastCallId = null;

        public void ProcessCallDetailsRow(DataRow dr)
        {
            string callId = (string)dr["PTT_CallId"];

            if (lastCallId != callId)
            {
                EndCurrentCall();

                currentCall = new Aircall(Aircall.CallTypes.Group, dr);

                lastCallId = callId;
            }

            // The row that opened the call reaches both the Aircall constructor and this method.
            currentCall.ProcessCallDetailsRow(dr);
        }

        public void EndCurrentCall()
        {
            if (currentCall == null)
                return;

            if (OnWriteAircall != null)
                OnWriteAircall(this, new WriteAircallEventArgs(currentCall));

            currentCall = null;
            lastCallId = null;
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Once the subscribers are dropped, later EndCurrentCall calls raise nothing.
            if (disposing)
                if (OnWriteAircall != null)
                    OnWriteAircall = null;
        }
    }
}
