/*
 * Holds one mobility update reason. Writing with false translates the raw number, and writing with
 * true stores it as is. The translation rotates the first 21 values: raw 0 to 10 move up by 7, and
 * raw values above 10 move down by 10. Reading through either index returns the stored reason.
 */
using System;
using System.ComponentModel;

namespace GenWatchPacketClasses.Atia
{
	public struct MobilityUpdateReason
	{
		/// <summary>
		/// Member values run from 0 to 20 in declaration order. The indexer arithmetic depends on
		/// that order, so inserting or reordering members changes how raw numbers are mapped.
		/// </summary>
		public enum MobilityUpdateGenericReason : byte
		{
            [Description( "No Reason" )]
			NoReason,
            [Description("Deregistered Due To ISP Reject")]
            DeregisteredDueToISPReject,
            [Description("De-registered By Site Update" )]
			DeregisteredBySiteUpdate,
			[Description("Associated By Site Update" )]
			AssociatedBySiteUpdate,
			[Description("Associated By Site Upload" )]
			AssociatedBySiteUpload,
            [Description("Deregistered Due To Authentication Failure")]
            DeregisteredDueToAuthenticationFailure,
            [Description("Deaffiliated By ISP")]
            DeaffiliatedByISP,
            [Description("De-Registered By Console Site Update")]
			DeregisteredByConsoleSiteUpdate,
			[Description("De-Registered By ISP" )]
			DeregisteredByISP,
			[Description("Deregistered By Deletion" )]
			DeregisteredByDeletion,
			[Description("Deregistered By Timer" )]
			DeregisteredByTimer,
            [Description("Deregistered Due To Device Mismatch")]
            DeregisteredDueToDeviceMismatch,
            [Description("Deregistered due to Illegal Roam")]
            DeregisteredDueToIllegalRoam,
            [Description("Deregistered due to Default Access Prohibited")]
            DeregisteredDueToDefaultAccessProhibited,
            [Description("Deregistered due to Update Location Reject")]
            DeregisteredDueToUpdateLocationReject,
            [Description("Deregistered due to Multiple Zone Duplicate ID")]
            DeregisteredDueToMultipleZoneDuplicateID,
            [Description("Deregistered due to Wrong Zone")]
            DeregisteredDueToWrongZone,
            [Description("Deregistered due to Cancel Location")]
            DeregisteredDueToCancelLocation,
            [Description("Permanently Disabled")]
            DeregisteredDueToPermanentDisable,
            [Description("Deregistered due to Access Type Mismatch")]
            DeregisteredByAccessTypeMismatch,
            [Description("Deregistered due to Home System")]
            DeregisteredDueToHomeSystem
		}

		private MobilityUpdateGenericReason Value;

         //Since both ATIA and DRCI have common reasons but different packet values, we must accommodate the differential.
        public MobilityUpdateGenericReason this[bool flex]
        {
            get
            {
                return Value;
            }
            set
            {
                // Raw 0 becomes 7 (DeregisteredByConsoleSiteUpdate) and raw 10 becomes 17
                // (DeregisteredDueToCancelLocation).
                if (flex == false && value <= MobilityUpdateGenericReason.DeregisteredByTimer)
                {
                    Value = (MobilityUpdateGenericReason)(value + 7);
                }
                else if (flex == false && value > MobilityUpdateGenericReason.DeregisteredByTimer)
                {
                    // Raw 11 becomes 1 (DeregisteredDueToISPReject) and raw 20 becomes 10
                    // (DeregisteredByTimer).
                    Value = (MobilityUpdateGenericReason)(value - 10);
                }
                else
                {
                    Value = value;
                }
            }
        }

		/// <summary>
		/// Returns the member name of the stored value, or its number when no member matches.
		/// </summary>
		public override string ToString()
		{
			return Value.ToString();
		}
	}
}
