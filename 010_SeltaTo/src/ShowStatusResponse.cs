using System;
using System.Text;
using System.Collections.Generic;

namespace SeltaTo
{
    public class ShowStatusResponse : ApmCommandResult
    {
        private enum AlarmStatusValuePositions
        {
            TxPwr = 0,
            RxPwr = 1,
            Vsrw = 2,
            Vco = 3,
            FiveV = 4,
            SummAlarm = 5
        }

        public string Model;
        public string Version;
        public string SerialNumber;
        public string CustomerName;
        public string SiteName;
        public string Id;
        public string GuiVersion;
        public ThresholdValues TxPwr;
        public ThresholdValues RxPwr;
        public ThresholdValues Vswr;
        public ThresholdValues Vco;
        public ThresholdValues FiveV;
        public ThresholdValues SummAlarm;

        public SortedList<int, ApmChannelStatus> ChannelStatuses;


        public ShowStatusResponse()
            : base(ApmCommands.Show_Status)
        {

        }

        public override bool SetValuesFromResponse(string response)
        {
            if (ChannelStatuses == null)
            {
                ChannelStatuses = new SortedList<int, ApmChannelStatus>();
            }

            response = response.Trim();

            // There is an extra \r\n right after Model V1.7, Serial No. 000, so get rid of it.
            response = response.Replace("\r\n\r\n", "\r\n");

            String[] responseLines = response.Split(new String[] { "\r\n" }, StringSplitOptions.None);

            for (int i = 0; i < responseLines.Length; i++)
            {
                string line = responseLines[i].Trim();
                if (line.Length == 0)
                {
                    // skip empty lines
                    continue;
                }
                else if (line.StartsWith("Model ="))
                {
                    this.SetModelVersionSerialNumber(line);
                }
                else if (line.StartsWith("Customer Name ="))
                {
                    this.SetCustomerName(line);
                }
                else if (line.StartsWith("Site Name ="))
                {
                    this.SetSiteName(line);
                }
                else if (line.StartsWith("ID ="))
                {
                    this.SetId(line);
                }
                else if (line.StartsWith("Summary alarm status -"))
                {
                    i++; // move to next line
                    line = responseLines[i].Trim();

                    this.SetSummaryAlarmStatusValues(line);
                }
                else if (line.StartsWith("GUI Version"))
                {
                    this.SetGuiVersion(line);
                }
                else if (line.StartsWith("Tx"))
                {
                    ApmChannelStatus aParsedApmChannelStatus = ApmChannelStatus.CreateChannelStats(line);
                    if (aParsedApmChannelStatus != null && !ChannelStatuses.ContainsKey(aParsedApmChannelStatus.ChannelNumber))
                    {
                        this.ChannelStatuses.Add(aParsedApmChannelStatus.ChannelNumber, aParsedApmChannelStatus);
                    }
                }
                else if (!line.StartsWith("Rx"))
                {
                    if (line.ToUpper().StartsWith("NO TX OR RX CHANNELS ARE CONFIGURED!"))
                    {
                        // All values were parsed correctly just without Tx/Rx values
                        return true;
                    }
                }
            }

            // All values were parsed correctly
            return true;
        }

        // Each line needs to be split between the version and the serial number
        // and then each of the resulting values needs to be split between the label and the value.
        // For example: Model = 4561201 V1.7, Serial No. 068493
        // becomes: [Model] [4561201 V1.7] [Serial No.] [068493]

        private bool SetModelVersionSerialNumber(string moduleVersionSerialNumber)
        {
            moduleVersionSerialNumber = moduleVersionSerialNumber.Replace("Model = ", "");
            moduleVersionSerialNumber = moduleVersionSerialNumber.Replace(" Serial No. ", "");

            String[] versonSerialNumber = moduleVersionSerialNumber.Split(new String[] { "," }, StringSplitOptions.None);
            if (versonSerialNumber.Length != 2)
            {
                return false;
            }

            String[] modelVersion = versonSerialNumber[0].Split(new String[] { " V" }, StringSplitOptions.None);
            if (modelVersion.Length != 2)
            {
                return false;
            }

            this.Model = modelVersion[0];
            this.Version = modelVersion[1];
            this.SerialNumber = versonSerialNumber[1];

            return true;
        }

        // This line instruction is always the same (i.e. 'Customer Name = '),
        //so we can just remove it from the line to get the value for Customer Name
        private bool SetCustomerName(string customerName)
        {
            customerName = customerName.Replace("Customer Name = ", "");

            this.CustomerName = customerName;

            return true;
        }

        // This line instruction is always the same (i.e. 'Site Name = '),
        //so we can just remove it from the line to get the value for Site Name
        private bool SetSiteName(string siteName)
        {
            siteName = siteName.Replace("Site Name = ", "");

            this.SiteName = siteName;

            return true;
        }


        // This line instruction is always the same (i.e. 'ID = '),
        //so we can just remove it from the line to get the value for the ID
        private bool SetId(string id)
        {
            id = id.Replace("ID = ", "");

            this.Id = id;

            return true;
        }

        // This line instruction is always the same (i.e. 'GUI Version = '),
        //so we can just remove it from the line to get the value for GUI Version
        private bool SetGuiVersion(string guiVersion)
        {
            guiVersion = guiVersion.Replace("GUI Version = ", "");

            this.GuiVersion = guiVersion;

            return true;
        }

        private bool SetSummaryAlarmStatusValues(string statusAlarmValues)
        {
            statusAlarmValues = statusAlarmValues.Trim();
            statusAlarmValues = ApmCommandResult.ReducePaddingToTwoSpaces(statusAlarmValues);

            String[] alarms = statusAlarmValues.Split(new String[] { ApmCommandResult.TWO_SPACES }, StringSplitOptions.None);
            if (alarms.Length != 6)
            {
                return false;
            }

            TxPwr = alarms[(int)AlarmStatusValuePositions.TxPwr] == "OK" ? ThresholdValues.Ok : ThresholdValues.Fail;
            RxPwr = alarms[(int)AlarmStatusValuePositions.RxPwr] == "OK" ? ThresholdValues.Ok : ThresholdValues.Fail;
            Vswr = alarms[(int)AlarmStatusValuePositions.Vsrw] == "OK" ? ThresholdValues.Ok : ThresholdValues.Fail;
            Vco = alarms[(int)AlarmStatusValuePositions.Vco] == "OK" ? ThresholdValues.Ok : ThresholdValues.Fail;
            FiveV = alarms[(int)AlarmStatusValuePositions.FiveV] == "OK" ? ThresholdValues.Ok : ThresholdValues.Fail;
            SummAlarm = alarms[(int)AlarmStatusValuePositions.SummAlarm] == "OK" ? ThresholdValues.Ok : ThresholdValues.Fail;

            return true;
        }

        public override String ToString()
        {
            StringBuilder responseStringBuilder = new StringBuilder();

            responseStringBuilder.Append(this.ApmCommand.ToString() + "\r\n");

            responseStringBuilder.Append("Model: " + this.Model +
                ", Version: v" + this.Version +
                ", Serial Number: " + this.SerialNumber + "\r\n");

            responseStringBuilder.Append("Customer Name: " + this.CustomerName +
                ", Site Name: " + this.SiteName +
                ", Id: " + this.Id + "\r\n");

            responseStringBuilder.Append("GUI Version: " + this.GuiVersion + "\r\n");

            responseStringBuilder.Append("TxPwr: " + this.TxPwr.ToString());
            responseStringBuilder.Append(", RxPwr: " + this.RxPwr.ToString());
            responseStringBuilder.Append(", VSWR: " + this.Vswr.ToString());
            responseStringBuilder.Append(", VCO: " + this.Vco.ToString());
            responseStringBuilder.Append(", 5V: " + this.FiveV.ToString());
            responseStringBuilder.Append(", Summ Alarm: " + this.SummAlarm.ToString() + "\r\n");

            foreach (ApmChannelStatus apmChannelStatus in this.ChannelStatuses.Values)
            {
                responseStringBuilder.Append(apmChannelStatus.TransmissionType.ToString() + " " +
                    apmChannelStatus.ChannelNumber + ". " + apmChannelStatus.ChannelName + ": ");

                responseStringBuilder.Append("FREQ=" + apmChannelStatus.Frequency + ", ");
                responseStringBuilder.Append("Pwr=" + apmChannelStatus.Power +
                    " watts (" + apmChannelStatus.PowerThreshold.ToString() + "), ");
                responseStringBuilder.Append("LOSS=" + apmChannelStatus.Loss +
                    " (" + apmChannelStatus.LossThreshold.ToString() + "), ");
                responseStringBuilder.Append("VSWR=" + apmChannelStatus.Vswr +
                    ":1 (" + apmChannelStatus.VswrThreshold.ToString() + ") \r\n");
            }

            return responseStringBuilder.ToString();
        }
    }
}
