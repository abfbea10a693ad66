/*
 * Radio unit record that decides whether its id belongs to another system and writes that id into
 * a name-value field collection. SetIsIdFromForeignSystem must run first. GetIdString,
 * GetForeignDisplayId and SetIdFields then use IsForeign to choose between the operating id and
 * the packed fixed id.
 */
using System;
using GenWatchTools;
using System.Collections.Specialized;

namespace GenWatchPacketClasses.Atia
{
	public class Radio
	{
		public bool IsForeign;
		public WorkingUnitId OperatingId;
		public FixedId FixedId;
		public int UniversalResourceId;
		public WorkingUnitId AdditionalId;
		public Group AffiliatedGroup = new Group();
		public Location Location;
		public Protocol Protocol;
		public DeviceType Device;
        /// <summary>
        /// Only the Console and VortexIIConsole device types count as consoles.
        /// </summary>
        public bool IsConsole 
        { 
            get 
            {
                if ((Device == DeviceType.Console) || (Device == DeviceType.VortexIIConsole))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            } 
        }
		public Affiliation AffiliationType;
		public bool AllowMultipleTalkgroupAffiliation;
		public RegistrationType RegistrationType;
		public bool CallProcessingId;
		public bool Forwarded;
		public AccessMethodType AccessMethodType;
		public bool eTETRACapability;
		public void SetIsIdFromForeignSystem()
		{
			if (IdHasAValue(FixedId.Id) && (FixedId.Id != OperatingId.Id))
			{
				IsForeign = true;
			}
		}
		private bool IdHasAValue(int id)
		{
			return ((id > 0) && (id != -1));
		}
		public string GetIdString()
		{
			if (IsForeign)
			{
				long foreignRadioNumber = 0;

				foreignRadioNumber = Convert.ToInt64(FixedId.Wacn.Id) << 36;
				foreignRadioNumber = Convert.ToInt64(FixedId.Lacn.Id) << 24 | foreignRadioNumber;
				foreignRadioNumber = foreignRadioNumber | Convert.ToInt64(FixedId.Id);

				return foreignRadioNumber.ToString();
			}

			return OperatingId.Id.ToString();
		}
		public string GetForeignDisplayId()
		{
			string temp;

			// Formats five hex digits of Wacn, three hex digits of Lacn and eight decimal digits
			// of the id, all zero padded, so 1, 2 and 3 give "0000100200000003".
			temp = String.Format("{0:X5}{1:X3}{2:D8}", FixedId.Wacn.Id, FixedId.Lacn.Id, FixedId.Id);

			return temp;
		}
		/// <summary>
		/// Always writes the id. Only foreign radios also get a display id and a field set to "1",
		/// whose name is the id field name prefixed with "IsForeign ".
		/// </summary>
		public void SetIdFields(string idFieldName, string displayIdFieldName, ref NameValueCollection fields)
		{
			RawDataDecoder.SetField(fields, idFieldName, GetIdString(), true);

			if (IsForeign)
			{
				RawDataDecoder.SetField(fields, displayIdFieldName, GetForeignDisplayId(), true);
				RawDataDecoder.SetField(fields, "IsForeign " + idFieldName, "1", true);
			}
		}
	}
}
