/*
 * Reads a "Time is: hours:minutes:seconds" reply, after removing '>' characters, into Time. It
 * returns false without the label or three colon-separated parts, and non-numeric parts throw from
 * Convert.
 */
using System;

namespace SeltaTo
{
    public class Show_TimeResult : ApmCommandResult
    {
        public DateTime Time;

        public Show_TimeResult()
            : base(ApmCommands.Show_Time)
        {

        }

        public override bool SetValuesFromResponse(string response)
        {
            response = response.Replace(">", "");
            response = response.Trim();
            if (!response.Contains("Time is: "))
            {
                return false;
            }

            response = response.Replace("Time is: ", "");

            String[] temp = response.Split(new String[] { ":" }, StringSplitOptions.None);
            if (temp.Length != 3)
            {
                return false;
            }

            // The time is added to local midnight of the current day, so the reply "14:05:30"
            // gives today at 14:05:30.
            this.Time = DateTime.Today.Add(new TimeSpan(Convert.ToInt32(temp[0]), Convert.ToInt32(temp[1]),
                Convert.ToInt32(temp[2])));

            return true;
        }
    }
}
