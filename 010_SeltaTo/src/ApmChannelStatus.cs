/*
 * Turns one fixed-width line of a telnet channel status listing into a channel record. The record
 * holds direction, number, name, frequency, power, loss and VSWR, each reading with its OK/FAIL
 * state. CreateChannelStats first strips the terminal escape codes around FAIL, then reads each
 * column at a constant offset through small Parse helpers. The helpers write straight into the new
 * instance's fields by reference and return false when a column runs past the line or won't parse;
 * any false makes the whole result null. GetValues later copies the parsed fields into a
 * name/value collection.
 */
using System;
using System.Globalization;

namespace SeltaTo
{
    public class ApmChannelStatus
    {
        /// <summary>
        /// Chosen from the first three columns of the line, matching "Tx" or "Rx" without regard to
        /// case.
        /// </summary>
        public enum TransmissionTypes
        {
            Tx,
            Rx
        }

        public ApmChannelStatus.TransmissionTypes TransmissionType;
        public int ChannelNumber;
        public String ChannelName;
        /// <summary>
        /// Holds the parsed frequency column multiplied by one million.
        /// </summary>
        public double Frequency;
        /// <summary>
        /// Watts rounded to one decimal; zero for any reading of 0 dBm or below, including a blank
        /// column or one starting with "&lt;-".
        /// </summary>
        public double Power;
        public ThresholdValues PowerThreshold;
        /// <summary>
        /// Left at 0, with LossThreshold Unknown, when the loss column reads "---"; the same holds
        /// for Vswr and VswrThreshold.
        /// </summary>
        public double Loss;
        public ThresholdValues LossThreshold;
        public double Vswr;
        public ThresholdValues VswrThreshold;

        /// <summary>
        /// Columns are read left to right and the first failure returns null, so a null result says
        /// nothing about which column was bad. A line with a numeric VSWR also needs text beyond
        /// column 70 for its threshold; otherwise that threshold reads as empty and the line is
        /// rejected.
        /// </summary>
        public static ApmChannelStatus CreateChannelStats(string channelStatusTelnetResponse)
        {
            // The escape sequences switch inverse video on and off around FAIL. The first replace
            // handles one followed by a space, the second any left, such as one at the end of the
            // line. Both leave a plain " FAIL" that ParseOkFail can match.
            channelStatusTelnetResponse = channelStatusTelnetResponse.Replace(ApmChannelStatus.FANCY_FAIL + " ", " FAIL");
            channelStatusTelnetResponse = channelStatusTelnetResponse.Replace(ApmChannelStatus.FANCY_FAIL, " FAIL");

            ApmChannelStatus apmChannelStatus = new ApmChannelStatus();

            if (!ApmChannelStatus.ParseTransmissionType(ApmChannelStatus.TRANSMISSIONTYPE_START,
                ApmChannelStatus.TRANSMISSIONTYPE_LENGTH, channelStatusTelnetResponse, 
                ref apmChannelStatus.TransmissionType))
            {
                return null;
            }

            if (!ApmChannelStatus.ParseInt(ApmChannelStatus.CHANNELNUMBER_START,
                ApmChannelStatus.CHANNELNUMBER_LENGTH, channelStatusTelnetResponse, 
                ref apmChannelStatus.ChannelNumber))
            {
                return null;
            }

            if (!ApmChannelStatus.ParseString(ApmChannelStatus.CHANNELNAME_START,
                ApmChannelStatus.CHANNELNAME_LENGTH, channelStatusTelnetResponse, 
                ref apmChannelStatus.ChannelName))
            {
                return null;
            }

            if (!ApmChannelStatus.ParseDouble(ApmChannelStatus.FREQUENCY_START,
                ApmChannelStatus.FREQUENCY_LENGTH, channelStatusTelnetResponse, 
                ref apmChannelStatus.Frequency))
            {
                return null;
            }
            else
            {
                // For example a column reading 851.0125 is stored as 851012500.
                apmChannelStatus.Frequency *= 1000000;
            }

            if (!ApmChannelStatus.ParseDouble(ApmChannelStatus.POWER_START, 8, channelStatusTelnetResponse, 
                ref apmChannelStatus.Power))
            {
                return null;
            }
            else
            {
                // The parsed column is taken as dBm here, so a sentinel -1 from ParseDouble
                // becomes 0 watts.
                apmChannelStatus.Power = ApmChannelStatus.dBmToWatts(apmChannelStatus.Power);
            }

            if (!ApmChannelStatus.ParseOkFail(ApmChannelStatus.POWERTHRESHOLD_START,
                ApmChannelStatus.POWERTHRESHOLD_LENGTH, channelStatusTelnetResponse,
                ref apmChannelStatus.PowerThreshold))
            {
                return null;
            }

            // LossXXXX is not given for empty channels... in a weird spacing way
            if ((ApmChannelStatus.LOSS_START + ApmChannelStatus.LOSS_LENGTH) > channelStatusTelnetResponse.Length)
                return null;
            // A "---" loss means neither the loss value nor its threshold column is parsed.
            string aLoss = channelStatusTelnetResponse.Substring(ApmChannelStatus.LOSS_START, ApmChannelStatus.LOSS_LENGTH).Trim();
            if (String.Compare(aLoss, "---") == 0)
            {
                apmChannelStatus.Loss = 0;
                apmChannelStatus.LossThreshold = ThresholdValues.Unknown;
            }
            else
            {
                if (!ApmChannelStatus.ParseDouble(ApmChannelStatus.LOSS_START,
                    ApmChannelStatus.LOSS_LENGTH, channelStatusTelnetResponse, 
                    ref apmChannelStatus.Loss))
                {
                    return null;
                }

                if (!ApmChannelStatus.ParseOkFail(ApmChannelStatus.LOSSTHRESHOLD_START,
                    ApmChannelStatus.LOSSTHRESHOLD_LENGTH, channelStatusTelnetResponse, 
                    ref apmChannelStatus.LossThreshold))
                {
                    return null;
                }
            }

            // Vweswr is not given for empty channels... in a weird spacing way
            if ((ApmChannelStatus.VSRW_START + ApmChannelStatus.VSRW_LENGTH) > channelStatusTelnetResponse.Length)
                return null;
            string aVswr = channelStatusTelnetResponse.Substring(ApmChannelStatus.VSRW_START, ApmChannelStatus.VSRW_LENGTH).Trim();
            if (String.Compare(aVswr, "---") == 0)
            {
                apmChannelStatus.Vswr = 0;
                apmChannelStatus.VswrThreshold = ThresholdValues.Unknown;
            }
            else
            {
                if (!ApmChannelStatus.ParseDouble(ApmChannelStatus.VSRW_START,
                    ApmChannelStatus.VSRW_LENGTH, channelStatusTelnetResponse, 
                    ref apmChannelStatus.Vswr))
                {
                    return null;
                }

                // The length runs to the end of the line, so anything trailing is included and
                // then trimmed away inside ParseOkFail.
                if (!ApmChannelStatus.ParseOkFail(ApmChannelStatus.VSRWTHRESHOLD_START, 
                    channelStatusTelnetResponse.Length - ApmChannelStatus.VSRWTHRESHOLD_START,
                    channelStatusTelnetResponse, 
                    ref apmChannelStatus.VswrThreshold))
                {
                    return null;
                }
            }

            return apmChannelStatus;
        }

        #region Parsing Utilities
        /// <summary>
        /// Trims the three-character column before comparing, so " Tx" or "tx " both give Tx; any
        /// other text fails.
        /// </summary>
        private static bool ParseTransmissionType(int startPos, int length, string value, 
            ref ApmChannelStatus.TransmissionTypes transmissionTypeValue)
        {
            if ((startPos + length) > value.Length)
                return false;

            string str = value.Substring(startPos, length).Trim();

            if (String.Compare(str, "Tx", true) == 0)
            {
                transmissionTypeValue = ApmChannelStatus.TransmissionTypes.Tx;
            }
            else if (String.Compare(str, "Rx", true) == 0)
            {
                transmissionTypeValue = ApmChannelStatus.TransmissionTypes.Rx;
            }
            else
            {
                return false;
            }

            return true;
        }

        private static bool ParseString(int startPos, int length, string value, ref string aString)
        {
            if ((startPos + length) > value.Length)
                return false;
            aString = value.Substring(startPos, length).Trim();
            return true;
        }

        /// <summary>
        /// The column is not trimmed here, but Int32.TryParse's default style accepts surrounding
        /// spaces, so "   12" gives 12; on failure aInt is set to 0.
        /// </summary>
        private static bool ParseInt(int startPos, int length, string value, ref int aInt)
        {
            if ((startPos + length) > value.Length)
                return false;

            string valueString = value.Substring(startPos, length);
            return Int32.TryParse(valueString, out aInt);
        }

        /// <summary>
        /// Three outcomes: a blank column succeeds as 0, text starting with "&lt;-" succeeds as -1,
        /// and anything else must parse as a number.
        /// </summary>
        private static bool ParseDouble(int startPos, int length, string value, ref double aDouble)
        {
            if ((startPos + length) > value.Length)
                return false;

            string valueString = value.Substring(startPos, length);
            valueString = valueString.Trim();

            if (valueString.Length == 0)
            {
                aDouble = 0;
            }
            else if (valueString.StartsWith("<-"))
            {
                aDouble = -1;
            }
            else
            {
                // For some reason there is a space between the +/- and the value, so remove it
                valueString = valueString.Replace("- ", "-");

                // After the earlier replace, "- 3.5" parses as -3.5. Invariant culture keeps '.'
                // as the decimal point whatever the machine's locale, and AllowThousands lets
                // "1,000" through.
                return Double.TryParse(valueString, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out aDouble);
            }

            return true;
        }

        /// <summary>
        /// Matches "OK" or "Fail" ignoring case after trimming, so " FAIL" from the escape-code
        /// replacement is accepted; any other text fails and leaves the value unchanged.
        /// </summary>
        private static bool ParseOkFail(int startPos, int length, string value, ref ThresholdValues aThresholdValue)
        {
            if ((startPos + length) > value.Length)
                return false;

            // Have to use compare string because of the newline character after the fail valuue
            string str = value.Substring(startPos, length).Trim();
            if (String.Compare(str, "OK", true) == 0)
            {
                aThresholdValue = ThresholdValues.Ok;
            }
            else if (String.Compare(str, "Fail", true) == 0)
            {
                aThresholdValue = ThresholdValues.Fail;
            }
            else
            {
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Uses watts = 10^((dBm - 30) / 10), e.g. 40 dBm gives 10 W and 47 dBm gives about 50.1 W;
        /// zero or negative input returns 0 rather than a small positive wattage.
        /// </summary>
        public static double dBmToWatts(double dBm)
        {
            if (dBm <= 0)
            {
                return 0;
            }
            double Watts_Final =((Math.Pow(10, ((dBm - 30) / 10))));
            return Math.Round(Watts_Final,1);
        }

        /// <summary>
        /// NameValueCollection.Add appends rather than replaces. If several channels write into one
        /// collection, each key gathers every channel's value.
        /// </summary>
        public void GetValues(ref System.Collections.Specialized.NameValueCollection values)
        {
            values.Add("Packet Type", "APM Channel Status");
            values.Add("Transmission Type", this.TransmissionType.ToString());
            values.Add("APM Channel Bank Position", this.ChannelNumber.ToString());
            values.Add("APM Channel Alias", this.ChannelName);
            values.Add("Frequency", this.Frequency.ToString());
            values.Add("Power", this.Power.ToString());
            values.Add("Power Threshold", this.PowerThreshold.ToString());
            values.Add("Loss", this.Loss.ToString());
            values.Add("Loss Threshold", this.LossThreshold.ToString());
            values.Add("Vswr", this.Vswr.ToString());
            values.Add("Vswr Threshold", this.VswrThreshold.ToString());
        }

        /// <summary>
        /// Inverse-video escape codes wrapped around FAIL, removed at the start of
        /// CreateChannelStats.
        /// </summary>
        private static String FANCY_FAIL = (char)27 + "[7mFAIL" + (char)27 + "[0m";

        /// <summary>
        /// Each start is the previous start plus its length: type 0, number 3, name 8, frequency
        /// 26, power 39, power threshold 46, loss 52.
        /// </summary>
        private const int TRANSMISSIONTYPE_START = 0;
        private const int TRANSMISSIONTYPE_LENGTH = 3;

        private const int CHANNELNUMBER_START = TRANSMISSIONTYPE_START + TRANSMISSIONTYPE_LENGTH;
        private const int CHANNELNUMBER_LENGTH = 5;

        private const int CHANNELNAME_START = CHANNELNUMBER_START + CHANNELNUMBER_LENGTH;
        private const int CHANNELNAME_LENGTH = 18;

        private const int FREQUENCY_START = CHANNELNAME_START + CHANNELNAME_LENGTH;
        private const int FREQUENCY_LENGTH = 13;

        private const int POWER_START = FREQUENCY_START + FREQUENCY_LENGTH;
        private const int POWER_LENGTH = 7;

        private const int POWERTHRESHOLD_START = POWER_START + POWER_LENGTH;
        private const int POWERTHRESHOLD_LENGTH = 6;

        private const int LOSS_START = POWERTHRESHOLD_START + POWERTHRESHOLD_LENGTH;
        private const int LOSS_LENGTH = 5;

        /// <summary>
        /// One extra character is skipped after the loss value, putting its threshold at 58, VSWR
        /// at 64 and the VSWR threshold at 70 through the end of the line.
        /// </summary>
        private const int LOSSTHRESHOLD_START = LOSS_START + LOSS_LENGTH + 1;
        private const int LOSSTHRESHOLD_LENGTH = 6;

        private const int VSRW_START = LOSSTHRESHOLD_START + LOSSTHRESHOLD_LENGTH;
        private const int VSRW_LENGTH = 6;

        private const int VSRWTHRESHOLD_START = VSRW_START + VSRW_LENGTH;
    }
}
