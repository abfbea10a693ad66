/*
 * Stores decoder settings and decoded fields as name/value strings, and turns a frequency into a
 * logical channel number according to band and mode settings. All accessors go through GetField
 * and SetField, which return true on failure and false on success. GetFrequencyNumber follows the
 * same convention and reads Splinter, International, Reband, Shuffle and Band from Settings, plus
 * per-block values for OBT, so these must be stored before it is called.
 */
using System;
using System.Text;
using System.Collections.Specialized;

namespace GenWatchTools
{
    /// <summary>
    /// A class that will receive the RawData and decode to
    /// the point where the RawData is in human readable form.
    /// </summary>
    [Serializable()]
    public class RawDataDecoder
    {
        /// <summary>
        /// Holds the basic name value pairs for information dealing with the
        /// actual communications.  Basically specifics to data rather than a setting.
        /// </summary>
        public System.Collections.Specialized.NameValueCollection Fields;
        /// <summary>
        /// Holds the name value pairs for the settings and such of the communications
        /// being tested.  Basically specifics to settings rather than the raw data.
        /// </summary>
        public System.Collections.Specialized.NameValueCollection Settings;

        /// <summary>
        /// Constructs internal objects upon creation, such as the name value pair collection objects.
        /// </summary>
        public RawDataDecoder()
        {
            // Both collections are created here and this class never replaces them, though callers
            // can, because the fields are public.
            this.Fields = new NameValueCollection();
            this.Settings = new NameValueCollection();
        }

        /// <summary>
        /// Cleans up any internal objects on destruction.
        /// </summary>
        public void Destructor()
        {
        }

        /// <summary>
        /// Attempts to extract a value from the provided name value pair collection.  If an issue
        /// arises in retrieving the value in the collection, return true.
        /// </summary>
        /// <param name="alist">The name value pair collection to search.</param>
        /// <param name="aname">The name of the value to retrieve.</param>
        /// <param name="avalue">Where to store the retrieved value.</param>
        /// <returns></returns>
        public static bool GetField(System.Collections.Specialized.NameValueCollection alist, string aname, ref string avalue)
        {
            // Returns true (failure) for a null collection, an empty name, a collection with no
            // non-null keys, or a missing name; avalue changes only on success.
            if (alist == null)
                return true;
            if ((string.IsNullOrEmpty(aname)))
                return true;
            //if the settings or fields have any keys lets go ahead and try to find the one asked for.
            if (alist.HasKeys())
            {
                // Get gives null for an absent name; SetField stores null or empty values as an
                // empty string, so names it wrote are found even when blank.
                if (alist.Get(aname) == null)
                    return true;
                else
                    avalue = alist[aname];
                return false;
            }
            return true;
        }
        
        public static bool SetField(System.Collections.Specialized.NameValueCollection alist, string aname, string avalue)
        {
            return SetField(alist, aname, avalue, true);
        }

        /// <summary>
        /// Attempts to insert or set a value in the collection.  If the value already
        /// exists in the collection, the value is overwritten with the value supplied.
        /// </summary>
        /// <param name="alist">The collection to reference.</param>
        /// <param name="aname">The name of the value to overwrite or add to the collection.</param>
        /// <param name="avalue">The value to store.</param>
        /// <returns></returns>
        public static bool SetField(System.Collections.Specialized.NameValueCollection alist, string aname, string avalue, bool baddtolist)
        {
            // Returns true on failure (null collection, empty name, or absent name with baddtolist
            // false) and false once the value is stored.
            if (alist == null)
                return true;

            if (string.IsNullOrEmpty(aname))
                return true;

            // A null value is stored as an empty string, which GetFrequencyNumber later reads as
            // false for its flag settings.
            if (string.IsNullOrEmpty(avalue))
                avalue = string.Empty;

            //if the settings or fields have any keys lets go ahead and try to find the one to update.
            if (alist.HasKeys())
            {
                // An existing name has its value replaced in place rather than a second value
                // appended under the same name.
                if (alist.Get(aname) != null)
                    alist[aname] = avalue;
                else
                {
                    if (baddtolist)  //Add to list will allow us to add a field and value to the NVC.
                        alist.Add(aname, avalue);
                    else
                        return true;
                }
                return false;
            }
            else
            {
                // With no keys yet the name cannot be present, so this branch only adds or fails.
                if (baddtolist)
                    alist.Add(aname, avalue);
                else
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Attempt to acquire a setting from the decode class name value collection.
        /// </summary>
        /// <param name="settingname">The name of the setting.</param>
        /// <param name="settingvalue">The output value of the setting.</param>
        /// <returns></returns>
        public bool GetSettingByName(string settingname, ref string settingvalue)
        {
            // On failure settingvalue keeps whatever the caller passed in.
            return GetField(this.Settings, settingname, ref settingvalue);
        }

        /// <summary>
        /// Attempts to add a setting to the name value pair collection of the decoder.
        /// If the setting already exists then it is overwritten.
        /// </summary>
        /// <param name="settingname">The name of the setting to save.</param>
        /// <param name="settingvalue">The value of the setting to save.</param>
        /// <returns></returns>
        public bool SetSettingByName(string settingname, string settingvalue)
        {
            // Always adds when the name is absent, so it fails only for a null Settings or an
            // empty name.
            return SetField(this.Settings, settingname, settingvalue, true);
        }

        /// <summary>
        /// Attempts to save the date and time received with the raw data, as a packet.
        /// </summary>
        /// <param name="datetime">The date and time as a double, aka, HEthernet.</param>
        /// <returns></returns>
        public bool SetPacketDateTime(double datetime)
        {
            // The double is formatted with the current culture's default format, so the stored
            // text can differ between machines.
            return SetField(this.Fields, "Timestamp", datetime.ToString(), true);
        }

        /// <summary>
        /// Attempts to acquire a value from the Field name value pair collection based on the name.
        /// </summary>
        /// <param name="fieldname">The name of the field to retrieve.</param>
        /// <param name="fieldvalue">The output value from the name value pair collection.</param>
        /// <returns></returns>
        public bool GetFieldValue(string fieldname, ref string fieldvalue)
        {
            // Starts empty, so a failed lookup overwrites the caller's fieldvalue with an empty
            // string, unlike GetSettingByName, which leaves it alone.
            string tmpval = string.Empty;
            bool ret = GenWatchTools.RawDataDecoder.GetField(this.Fields, fieldname, ref tmpval);
            fieldvalue = tmpval;
            return ret;
        }

        /// <summary>
        /// This function will return all of the field names and all of the field values as strings.
        /// </summary>
        /// <param name="fieldnames"></param>
        /// <param name="fieldvalues"></param>
        /// <returns></returns>
        public bool GetAllFieldValues(ref string fieldnames, ref string fieldvalues)
        {
            string tmpval = string.Empty;
            StringBuilder akeyname = new StringBuilder();
            StringBuilder avalue = new StringBuilder();

            // Names and values come out as two parallel newline-terminated lists, Fields first and
            // then Settings; e.g. Fields {Timestamp=1.5} and Settings {Band=800MHz} give
            // "Timestamp\nBand\n" and "1.5\n800MHz\n".
            for (int i = 0; i < this.Fields.Count; i++)
            {
                akeyname.Append(this.Fields.GetKey(i) + "\n");
                GenWatchTools.RawDataDecoder.GetField(this.Fields, this.Fields.GetKey(i), ref tmpval);
                avalue.Append(tmpval + "\n");
            }
            for (int i = 0; i < this.Settings.Count; i++)
            {
                akeyname.Append(this.Settings.GetKey(i) + "\n");
                GenWatchTools.RawDataDecoder.GetField(this.Settings, this.Settings.GetKey(i), ref tmpval);
                avalue.Append(tmpval + "\n");
            }
            fieldnames = akeyname.ToString();
            fieldvalues = avalue.ToString();
            // Always reports success, even when both collections are empty and both strings come
            // back empty.
            return false;
        }

        /// <summary>
        /// Calculates the frequency to the hframe number based on the band and the splinter setting.  This
        /// function is generic enough to get the frequency to hframe number, as well as the logical channel
        /// to hframe number.  Basically, if the input is a logical channel number, then set the format of the
        /// logical channel number to XXXYYY where XXX = channel number and YYY = frame offset for static long
        /// self shifting super techno hyper drive, and input as the double.
        /// </summary>
        /// <param name="dfreq"></param>
        /// <param name="hfreq"></param>
        public bool GetFrequencyNumber(double dfreq, ref int hfreq)
        {
            // hfreq is written only on success paths; a missing or malformed setting returns true
            // with hfreq unchanged, and an unrecognized Band returns false, also leaving it
            // unchanged.
            string tmpvalue = string.Empty;
            // tmpchannel is the step between channels, offset is the frequency of the matched
            // range's first channel, and channeladj is the number added to the index within that
            // range; for 800MHz the result is (dfreq - offset) / tmpchannel, truncated, plus
            // channeladj.
            int tmpchannel = 12500;
            int channeladj = 0;
            int offset = 0;
            bool splinter;
            bool reband = false;
            bool shuffle = false;
            bool international = false;

            // Each mode flag must be present in Settings, else the method fails. An empty value
            // means off, "1" means on, "0" means off, and anything else fails. International,
            // Reband and Shuffle follow the same rule below.
            if (!GenWatchTools.RawDataDecoder.GetField(this.Settings, "Splinter", ref tmpvalue))
            {
                if (string.IsNullOrEmpty(tmpvalue))
                    splinter = false;
                else
                {
                    if (string.Compare(tmpvalue, "1", true) == 0)
                        splinter = true;
                    else if (string.Compare(tmpvalue, "0", true) == 0)
                        splinter = false;
                    else
                        return true;
                }
            }
            else
                return true;
            if (!GenWatchTools.RawDataDecoder.GetField(this.Settings, "International", ref tmpvalue))
            {
                if (string.IsNullOrEmpty(tmpvalue))
                    international = false;
                else
                {
                    if (string.Compare(tmpvalue, "1", true) == 0)
                        international = true;
                    else if (string.Compare(tmpvalue, "0", true) == 0)
                        international = false;
                    else
                        return true;
                }
            }
            else
                return true;
            if (!GenWatchTools.RawDataDecoder.GetField(this.Settings, "Reband", ref tmpvalue))
            {
                if (string.IsNullOrEmpty(tmpvalue))
                    reband = false;
                else
                {
                    if (string.Compare(tmpvalue, "1", true) == 0)
                        reband = true;
                    else if (string.Compare(tmpvalue, "0", true) == 0)
                        reband = false;
                    else
                        return true;
                }
            }
            else
                return true;
            if (!GenWatchTools.RawDataDecoder.GetField(this.Settings, "Shuffle", ref tmpvalue))
            {
                if (string.IsNullOrEmpty(tmpvalue))
                    shuffle = false;
                else
                {
                    if (string.Compare(tmpvalue, "1", true) == 0)
                        shuffle = true;
                    else if (string.Compare(tmpvalue, "0", true) == 0)
                        shuffle = false;
                    else
                        return true;
                }
            }
            else
                return true;

            // Band must be present, and its text is matched without regard to case against 800MHz,
            // 900MHz, 1.5GHz and OBT.
            if (!GenWatchTools.RawDataDecoder.GetField(this.Settings, "Band", ref tmpvalue))
            {
                // For 800MHz the input is first lowered by 45 MHz, so 851037500 becomes 806037500
                // and is looked up in the 806-824 MHz ranges below; the final result is then made
                // non-negative.
                if (string.Compare(tmpvalue, "800MHz", true) == 0)
                {
                    /*
                     * 806.0125 - 824
                     * Base 806.0125, 25kHz step, standard
                     * Base 821, 12.5kHz step, splinter
                     * 
                     * 866 - 869
                     * Base 806.0125, 12.5kHz step, international
                    */
                    dfreq -= 45000000;

                    //this section deals with the conversion of the receive frequency for UHF
                    //to the respective channel number.
                    if (reband || shuffle)
                    {
                        //new 25 kHz channels with shuffle
                        if ((reband) && !shuffle && !international && !splinter)
                        {
                            // Reband alone steps by 25 kHz in every range. Whether the frequency
                            // sits on the 25 kHz grid chooses between the new ranges and the old
                            // ranges offset by 12.5 kHz. If nothing matches, offset 0 leaves the
                            // result at dfreq / 25000.
                            tmpchannel = 25000; //new step size

                            if ((dfreq % 25000) == 0)
                            {
                                //new band one 
                                if ((dfreq >= 806025000d) && (dfreq <= 809000000d))
                                {
                                    // E.g. 806025000 gives 0 + 440 = 440, and 809000000 gives 119
                                    // + 440 = 559.
                                    channeladj = 440;
                                    offset = 806025000;
                                }
                                //new band 2 splinter
                                else if ((dfreq >= 821000000d) && (dfreq <= 821875000d))
                                {
                                    // 821000000 gives 720, and 821875000 gives 35 + 720 = 755.
                                    channeladj = 720;
                                    offset = 821000000;
                                }
                                //new band 3 splinter
                                else if ((dfreq >= 822000000d) && (dfreq <= 822400000d))
                                {
                                    // 822000000 gives 815, and 822400000 gives 16 + 815 = 831.
                                    channeladj = 815;
                                    offset = 822000000;
                                }
                                //new band 4 splinter
                                else if ((dfreq >= 822425000d) && (dfreq <= 823950000d))
                                {
                                    // 822425000 gives 961, and 823950000 gives 61 + 961 = 1022.
                                    channeladj = 961;
                                    offset = 822425000;
                                }
                                //band 5 splinter
                                else if (dfreq == 823975000d)
                                {
                                    // A single frequency that is mapped straight to 958.
                                    channeladj = 958;
                                    offset = 823975000;
                                }
                            }
                            else
                            {
                                //old band one on old step size
                                if ((dfreq >= 806012500d) && (dfreq <= 816987500d))
                                {
                                    // Off-grid frequencies keep the old numbering: 806012500 gives
                                    // 0 and 816987500 gives 439.
                                    channeladj = 0;
                                    offset = 806012500;
                                }
                                //old band on old step size
								else if ((dfreq >= 821012500d) && (dfreq <= 823987500d))
                                {
                                    // 821012500 gives 600, and 823987500 gives 119 + 600 = 719.
                                    channeladj = 600;
                                    offset = 821012500;
                                }
                            }
                        }
                        //new and old 12.5kHz channels with shuffle
                        else if ((reband) && (shuffle != false) && !international && !splinter)
                        {
                            //non-uhf band one channels + spillover
                            if ((dfreq >= 806012500d) && (dfreq <= 809000000d))
                            {
                                // Reband with shuffle uses negative adjustments that are flipped
                                // positive at the end, so numbers fall as frequency rises:
                                // 806012500 gives |0 - 559| = 559 and 809000000 gives |239 - 559|
                                // = 320.
                                channeladj = -559;  //-559
                                offset = 806012500;
                                tmpchannel = 12500;
                            }
                            //non-uhf band one channels
                            else if ((dfreq >= 809012500d) && (dfreq <= 816987500d))
                            {
                                // Continues the descent in 25 kHz steps: 809012500 gives 319, and
                                // 816987500 gives |319 - 319| = 0.
                                channeladj = -319;  //-319
                                offset = 809012500;
                                tmpchannel = 25000;
                            }
                            //uhf second band
                            else if ((dfreq >= 821000000d) && (dfreq <= 821762500d))
                            {
                                // 821000000 gives 1022, and 821762500 gives |61 - 1022| = 961.
                                channeladj = -1022; //-1022
                                offset = 821000000;
                                tmpchannel = 12500;
                            }
                                //fifth band 25kHz
                            else if ((dfreq == 821775000d))
                            {
                                channeladj = 958;	//958
                                offset = 821775000;
                                tmpchannel = 25000;
                            }
                                //second uhf band upper
                            else if ((dfreq >= 821787500d) && (dfreq <= 821987500d))
                            {
                                // 821787500 gives 831, and 821987500 gives |16 - 831| = 815.
                                channeladj = -831;  //-831
                                offset = 821787500;
                                tmpchannel = 12500;
                            }
                            //third uhf band
                            else if ((dfreq >= 822000000d) && (dfreq <= 823987500d))
                            {
                                // 822000000 gives 759, and 823987500 gives |159 - 759| = 600.
                                channeladj = -759;  //-759
                                offset = 822000000;
                                tmpchannel = 12500;
                            }
                        }
                        //12.5kHz channels, standard, no international, no reband, yes shuffle
                        else if ((reband == false) && shuffle && !international && !splinter)
                        {
                            // Shuffle without reband: 806012500 gives 759 and 820987500 gives |599
                            // - 759| = 160. The following 12.5 kHz ranges continue with 159 down
                            // to 0, then 1022 down to 961, then 831 down to 815, and 958 for the
                            // last single frequency.
                            if ((dfreq >= 806012500d) && (dfreq <= 820987500d))
                            {
                                channeladj = -759;  //699, but we need -759
                                offset = 806012500;
                                tmpchannel = 25000;
                            }
                            //second uhf band
                            else if ((dfreq >= 821000000d) && (dfreq <= 822987500d))
                            {
                                channeladj = -159;  //-159
                                offset = 821000000;
                                tmpchannel = 12500;
                            }
                            //third uhf band
                            else if ((dfreq >= 823000000d) && (dfreq <= 823762500d))
                            {
                                channeladj = -1022; //-1022
                                offset = 823000000;
                                tmpchannel = 12500;
                            }
                            //fourth uhf band
                            else if ((dfreq >= 823775000d) && (dfreq <= 823975000d))
                            {
                                channeladj = -831;  //-831
                                offset = 823775000;
                                tmpchannel = 12500;
                            }
                            else if (dfreq == 823987500d)
                            {
                                channeladj = 958; //958
                                tmpchannel = 12500;
                                offset = 823987500;
                            }
                        }
                        //12.5kHz channels, splinter, no international, no reband, yes shuffle
                        else if ((reband == false) && shuffle && !international && splinter)
                        {
                            // Same table as the standard shuffle case, except that the first range
                            // starts on the 25 kHz grid at 806025000, which gives 759.
                            if ((dfreq >= 806025000d) && (dfreq <= 820975000d))
                            {
                                channeladj = -759;   //699, but we need -759
                                offset = 806025000;
                                tmpchannel = 25000;
                            }
                            //second uhf band
                            else if ((dfreq >= 821000000d) && (dfreq <= 822987500d))
                            {
                                channeladj = -159;  //-159
                                offset = 821000000;
                                tmpchannel = 12500;
                            }
                            //third uhf band
                            else if ((dfreq >= 823000000d) && (dfreq <= 823762500d))
                            {
                                channeladj = -1022; //-1022
                                offset = 823000000;
                                tmpchannel = 12500;
                            }
                            //fourth uhf band
                            else if ((dfreq >= 823775000d) && (dfreq <= 823975000d))
                            {
                                channeladj = -831;  //-831
                                offset = 823775000;
                                tmpchannel = 12500;
                            }
                            else if (dfreq == 823987500d)
                            {
                                channeladj = 958; //958
                                tmpchannel = 12500;
                                offset = 823987500;
                            }
                        }

                        //12.5kHz channels, international, no reband, yes shuffle
                        else if ((!reband) && shuffle && international && !splinter)
                        {
                            // International with shuffle applies no range test: any frequency is
                            // counted in 25 kHz steps from 806012500, so 806037500 gives |1 - 759|
                            // = 758.
                            channeladj = -759;  //-759
                            offset = 806012500;
                            tmpchannel = 25000;
                        }
                        //12.5kHz channels, international, splinter, no reband, yes shuffle
                        else if (!reband)
                        {
                            // Only the case with shuffle, international and splinter all set
                            // assigns values here. Other combinations in this group, such as
                            // reband with international, keep the defaults of offset 0, step 12500
                            // and adjustment 0.
                            if (shuffle)
                            {
                                if (international)
                                {
                                    if (splinter)
                                    {
                                        channeladj = -759;  //-759
                                        offset = 806000000;
                                        tmpchannel = 25000;
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        //this should be standard mode, because the above two scenarios didn't turn up true.
                        if ((!international) && (!splinter))
                        {
                            //band 1
                            if ((dfreq >= 806012500d) && (dfreq <= 820987500d) && (dfreq % 25000 != 0))
                            {
                                // Standard numbering uses a 25 kHz step, and the remainder test
                                // separates the off-grid ranges (offsets 806012500 and 821012500)
                                // from the on-grid ones. E.g. 806037500 gives 1, 821012500 gives
                                // 600, and 821025000 falls to the on-grid range below and gives 1
                                // + 720 = 721.
                                offset = 806012500;
                                channeladj = 0;
                                tmpchannel = 25000;
                            }
                            else if ((dfreq >= 821012500d) && (dfreq <= 823987500d) && (dfreq % 25000 != 0))
                            {
                                offset = 821012500;
                                channeladj = 600;
                                tmpchannel = 25000;
                            }
                            else if ((dfreq >= 821000000d) && (dfreq <= 821975000d) && (dfreq % 25000 == 0))
                            {
                                // On-grid ranges: 821975000 gives 39 + 720 = 759, 822400000 gives
                                // 16 + 815 = 831, 823950000 gives 61 + 961 = 1022, and 823975000
                                // is mapped alone to 958.
                                offset = 821000000;
                                channeladj = 720;
                                tmpchannel = 25000;
                            }
                            else if ((dfreq >= 822000000d) && (dfreq <= 822400000d) && (dfreq % 25000 == 0))
                            {
                                offset = 822000000;
                                channeladj = 815;
                                tmpchannel = 25000;
                            }
                            else if ((dfreq >= 822425000d) && (dfreq <= 823950000d) && (dfreq % 25000 == 0))
                            {
                                offset = 822425000;
                                channeladj = 961;
                                tmpchannel = 25000;
                            }
                            else if (dfreq == 823975000d)
                            {
                                offset = 823975000;
                                channeladj = 958;
                                tmpchannel = 25000;
                            }
                        }
                        //splinter standard scenario, no international
                        if ((!international) && (splinter))
                        {
                            // Splinter numbering differs only in its first range, which sits on
                            // the 25 kHz grid and starts at channel 1; e.g. 806025000 gives 1 and
                            // 806050000 gives 2.
                            if ((dfreq >= 806025000) && (dfreq <= 820975000) && ((dfreq % 25000) == 0))
                            {
                                offset = 806025000;
                                channeladj = 1;
                                tmpchannel = 25000;
                            }
                            else if ((dfreq >= 821012500) && (dfreq <= 823987500) && ((dfreq % 25000) != 0))
                            {
                                offset = 821012500;
                                channeladj = 600;
                                tmpchannel = 25000;
                            }
                            else if ((dfreq >= 821000000) && (dfreq <= 821975000) && ((dfreq % 25000) == 0))
                            {
                                offset = 821000000;
                                channeladj = 720;
                                tmpchannel = 25000;
                            }
                            else if ((dfreq >= 822000000) && (dfreq <= 822400000) && ((dfreq % 25000) == 0))
                            {
                                offset = 822000000;
                                channeladj = 815;
                                tmpchannel = 25000;
                            }
                            else if ((dfreq >= 822425000) && (dfreq <= 823950000) && ((dfreq % 25000) == 0))
                            {
                                offset = 822425000;
                                channeladj = 961;
                                tmpchannel = 25000;
                            }
                            else if (dfreq == 823975000)
                            {
                                offset = 823975000;
                                channeladj = 958;
                                tmpchannel = 25000;
                            }
                        }
                        //international standard scenario, no splinter
                        if ((international) && (!splinter))
                        {
                            // International numbering counts off-grid frequencies in 25 kHz steps
                            // from 806012500 up to 824987500, which gives 759.
                            if ((dfreq >= 806012500) && (dfreq <= 824987500) && ((dfreq % 25000) != 0))
                            {
                                offset = 806012500;
                                channeladj = 0;
                                tmpchannel = 25000;
                            }
                        }
                        //international standard scenario, with splinter
                        if ((international) && (splinter))
                        {
                            // With splinter, the international grid starts at 806000000 on 25 kHz
                            // multiples, so 806025000 gives 1.
                            if ((dfreq >= 806000000) && (dfreq <= 824975000) && ((dfreq % 25000) == 0))
                            {
                                offset = 806000000;
                                channeladj = 0;
                                tmpchannel = 25000;
                            }
                        }
                    }
                    //end of the logical channel assignment
                    hfreq = (int)((dfreq - offset) / tmpchannel) + channeladj;
                    // Flips the negative results that the shuffle tables' adjustments produce, so
                    // -559 becomes 559.
                    if( hfreq <0)
                        hfreq = hfreq * -1;
                    return false;
                }
                else if (string.Compare(tmpvalue, "900MHz", true) == 0)
                {
                    // 900MHz has no 45 MHz shift and no sign flip. It counts 12.5 kHz steps from
                    // 935012500, so 935037500 gives 2, while a frequency below the base gives zero
                    // or a negative number.
                    tmpchannel = 12500;
                    offset = 935012500;
                    hfreq = (int)((dfreq - offset) / tmpchannel);
                    return false;
                }
                else if (string.Compare(tmpvalue, "1.5GHz", true) == 0)
                {
                    hfreq = 0;  //by instruction, set this to zero.
                    return false;
                }
                else if (string.Compare(tmpvalue, "OBT", true) == 0)
                {
                    int fartxbase, fbrxbase, fcrxbase, farxoffset, fbrxoffset, fcrxoffset, farxspacing, fbrxspacing, fcrxspacing, hframeoffset;

                    // OBT reads three transmit blocks from Settings. Each of these twelve values
                    // is expected to be present and to parse as an integer, since a non-integer
                    // text makes int.Parse throw.
                    GenWatchTools.RawDataDecoder.GetField(this.Settings, "txBlockEnable1", ref tmpvalue);
                    int txactive1 = int.Parse(tmpvalue);
                    GenWatchTools.RawDataDecoder.GetField(this.Settings, "txBlockEnable2", ref tmpvalue);
                    int txactive2 = int.Parse(tmpvalue);
                    GenWatchTools.RawDataDecoder.GetField(this.Settings, "txBlockEnable3", ref tmpvalue);
                    int txactive3 = int.Parse(tmpvalue);

                    GenWatchTools.RawDataDecoder.GetField(this.Settings, "txBase1", ref tmpvalue);
                    fartxbase = int.Parse(tmpvalue);
                    GenWatchTools.RawDataDecoder.GetField(this.Settings, "txOffset1", ref tmpvalue);
                    farxoffset = int.Parse(tmpvalue);
                    GenWatchTools.RawDataDecoder.GetField(this.Settings, "txSpacing1", ref tmpvalue);
                    farxspacing = int.Parse(tmpvalue);

                    GenWatchTools.RawDataDecoder.GetField(this.Settings, "txBase2", ref tmpvalue);
                    fbrxbase = int.Parse(tmpvalue);
                    GenWatchTools.RawDataDecoder.GetField(this.Settings, "txOffset2", ref tmpvalue);
                    fbrxoffset = int.Parse(tmpvalue);
                    GenWatchTools.RawDataDecoder.GetField(this.Settings, "txSpacing2", ref tmpvalue);
                    fbrxspacing = int.Parse(tmpvalue);

                    GenWatchTools.RawDataDecoder.GetField(this.Settings, "txBase3", ref tmpvalue);
                    fcrxbase = int.Parse(tmpvalue);
                    GenWatchTools.RawDataDecoder.GetField(this.Settings, "txOffset3", ref tmpvalue);
                    fcrxoffset = int.Parse(tmpvalue);
                    GenWatchTools.RawDataDecoder.GetField(this.Settings, "txSpacing3", ref tmpvalue);
                    fcrxspacing = int.Parse(tmpvalue);

                    int temp;
                    int buga;
                    int bugb;
                    int bugc;

                    // A block is enabled when its enable value is positive; a disabled block's
                    // base becomes 0, which the search below treats as absent.
                    if (txactive1 > 0)
                        buga = fartxbase;
                    else
                        buga = 0;
                    if (txactive2 > 0)
                        bugb = fbrxbase;
                    else
                        bugb = 0;
                    if (txactive3 > 0)
                        bugc = fcrxbase;
                    else
                        bugc = 0;
                    // Three compare-and-swap steps sort the bases in ascending order, so buga <=
                    // bugb <= bugc, with disabled zeros first.
                    if (buga > bugb)
                    {
                        temp = bugb;
                        bugb = buga;
                        buga = temp;
                    }
                    if (bugb > bugc)
                    {
                        temp = bugc;
                        bugc = bugb;
                        bugb = temp;
                    }
                    if (buga > bugb)
                    {
                        temp = bugb;
                        bugb = buga;
                        buga = temp;
                    }

                    // temp is reused: from here it holds the chosen base, where 0 means that none
                    // was found.
                    temp = 0;

                    // Picks the highest enabled base that is not above dfreq; if dfreq is below
                    // every enabled base, temp stays 0.
                    if ((dfreq >= buga) && buga != 0)
                        temp = buga;
                    if ((dfreq >= bugb) && bugb != 0)
                        temp = bugb;
                    if ((dfreq >= bugc) && bugc != 0)
                        temp = bugc;

                    // The chosen base is matched back to its block, checking block 3 first, so two
                    // blocks sharing a base resolve to the higher-numbered one; if no block
                    // matches, the method fails.
                    if (temp == fcrxbase)
                    {
                        offset = fcrxbase;
                        hframeoffset = fcrxoffset;
                        tmpchannel = fcrxspacing;
                    }
                    else if (temp == fbrxbase)
                    {
                        offset = fbrxbase;
                        hframeoffset = fbrxoffset;
                        tmpchannel = fbrxspacing;
                    }
                    else if (temp == fartxbase)
                    {
                        offset = fartxbase;
                        hframeoffset = farxoffset;
                        tmpchannel = farxspacing;
                    }
                    else
                        return true;

                    // E.g. with block 1 based at 851000000, block 2 at 852000000 with spacing
                    // 12500 and offset 80, and block 3 disabled, 852025000 picks block 2 and gives
                    // 25000 / 12500 + 80 = 82.
                    hfreq = (int)((dfreq - offset) / tmpchannel + hframeoffset);
                    return false;
                }
                else
                    return false; //setting unknown - so do nothing now
            }
            else
            {
                //setting not found - return unknown, therefore tell people the settings are invalid.
                return true;
            }
        }
    }
}
