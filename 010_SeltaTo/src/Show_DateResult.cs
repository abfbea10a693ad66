/*
 * Reads a "Date is: day/month/year" reply, after removing prompt '>' characters, into Date.
 * Returns false if the label or the three slash-separated parts are missing. Non-numeric parts or
 * an impossible date throw from Convert or DateTime.
 */
using System;

namespace SeltaTo
{
    public class Show_DateResult : ApmCommandResult
    {
        public DateTime Date;

        public Show_DateResult()
            : base(ApmCommands.Show_Date)
        {

        }

        public override bool SetValuesFromResponse(string response)
        {
            response = response.Replace(">", "");
            response = response.Trim();
            // Response should be something like: Date is: 27/7/2012
            if (!response.Contains("Date is: "))
            {
                return false;
            }

            response = response.Replace("Date is: ", "");

            String[] temp = response.Split(new String[] { "/" }, StringSplitOptions.None);
            if (temp.Length != 3)
            {
                return false;
            }

            // The parts are in day/month/year order, so temp[2] is the year and temp[0] the day.
            this.Date = new DateTime(Convert.ToInt32(temp[2]), Convert.ToInt32(temp[1]),
                Convert.ToInt32(temp[0]));

            return true;
        }        
    }
}
