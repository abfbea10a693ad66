/*
 * Stores one affiliation status byte, where writes go through a bool-keyed indexer that, for a
 * non-flex source, folds three registration codes into combined codes, while reads ignore the flag
 * and equality falls back to comparing the stored field.
 */
using System;

namespace GenWatchPacketClasses.Atia
{
    public struct Affiliation
    {
        public enum AffiliationType : byte
        {
            NoAffiliationType = 0,
            TalkgroupAffiliation = 1,
            MultigroupAffliation = 2,
            Deregistered = 3,
            RegistrationTimedOut = 4,
            UnknownRegistration = 5,
            AffiliationInvalid = 6,
            InvalidRequesterID = 7,
            RegisteredNotAffiliated = 8,
            ForeignGroupAffiliation = 9,
            DeaffiliatedOrDeregistered = 100,
            AffiliationOrRegistrationTimedOut = 101,
            UnknownRegistrationOrAffiliation = 102
        }

        private AffiliationType Value;

        /// <summary>
        /// The flag matters only on set: for example, setting Deregistered (3) with flex false
        /// stores DeaffiliatedOrDeregistered (100), so a later read returns 100 under either flag.
        /// </summary>
        public AffiliationType this[bool flex]
        {
            get { return Value; }
            set
            {
                if (!flex && value == AffiliationType.Deregistered)
                {
                    Value = AffiliationType.DeaffiliatedOrDeregistered;
                }
                else if (!flex && value == AffiliationType.RegistrationTimedOut)
                {
                    Value = AffiliationType.AffiliationOrRegistrationTimedOut;
                }
                else if (!flex && value == AffiliationType.UnknownRegistration)
                {
                    Value = AffiliationType.UnknownRegistrationOrAffiliation;
                }
                else
                {
                    // A byte with no named member is stored unchanged, and ToString then prints
                    // its number.
                    Value = value;
                }
            }
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static bool operator ==(Affiliation affiliation1, Affiliation affiliation2)
        {
            return affiliation1.Equals(affiliation2);
        }

        public static bool operator !=(Affiliation affiliation1, Affiliation affiliation2)
        {
            return !affiliation1.Equals(affiliation2);
        }

        /// <summary>
        /// Two instances are equal when their stored values match, because the value-type base
        /// compares fields.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
    }
}
