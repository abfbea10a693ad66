/*
 * Gathers consecutive call-detail rows that share a PTT_CallId into one private Aircall, and
 * raises OnWriteAircall with the finished call when the id changes. The final call goes out only
 * when EndCurrentCall is called after the last row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Media;
using System.Data.OleDb;
using DrasaRex;

namespace DorneFen.CallProcessing
{
    public class PrivateCallProcessing : IDisposable
    {
        public event EventHandler<WriteAircallEventArgs> OnWriteAircall;

        private Aircall currentCall = null;

        private string lastCallId = null;

        public void ProcessCallDetailsRow(DataRow dr)
        {
            string callId = (string)dr["PTT_CallId"];

            // With rows A, A, B, the first A starts a call because lastCallId starts as null, the
            // second A joins that call, and B hands A on before starting its own call.
            if (lastCallId != callId)
            {
                EndCurrentCall();

                currentCall = new Aircall(Aircall.CallTypes.Private, dr);

                lastCallId = callId;
            }

            currentCall.ProcessCallDetailsRow(dr);
        }

        public void EndCurrentCall()
        {
            if (currentCall == null)
                return;

            // With no subscribers, the finished call is not passed anywhere.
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
            if (disposing)
                if (OnWriteAircall != null)
                    OnWriteAircall = null;
        }
    }
}
