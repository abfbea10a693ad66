/*
 * A talkgroup (or multigroup) of a system. The resource tree holds talkgroups under their system;
 * deleting a system deletes its talkgroups (SystemResource.DeleteChildGroups) through
 * the Resources.Talkgroups procedures.
 */
using System;
using System.Text;

namespace GenWatchHelper.AliasHelper
{
    public class TalkgroupResource : ResourceBase
    {
        public enum GroupTypes
        {
            TALKGROUP,
            MULTIGROUP
        }

        /// <summary>Who acknowledges a group's emergencies.</summary>
        public enum EmergencyAckByTypes
        {
            None,
            RCM,
            CADI,
            RCMorCADI
        }

        /// <summary>Who acknowledges a group's status messages.</summary>
        public enum StatusMessageAckByTypes
        {
            None,
            RCM,
            CADI,
            RCMorCADI
        }

        public GroupTypes GroupType;
        public long Id;
        public SystemResource MySystem;

        public TalkgroupResource(GroupTypes groupType, bool isModuleInstance, int uniq, long id, SystemResource mySystem)
            : base(isModuleInstance, groupType == GroupTypes.MULTIGROUP ? ResourceTypes.Multigroup : ResourceTypes.Talkgroup, uniq)
        {
            GroupType = groupType;
            Id = id;
            MySystem = mySystem;
        }

        public override bool Delete(ref string sql, bool batchQuery, string windowsPrincipal)
        {
            return DeleteThrough(GwDatabase.Procedures.Resources.Talkgroups.Delete, ref sql, batchQuery, windowsPrincipal);
        }

        public override string GetResourceKeyString()
        {
            return MySystem.MyWACN.WACNId + "-" + MySystem.SystemId + "-" + Id;
        }

        /// <summary>
        /// A group ID as the system's ID format shows it (see SystemResource.GetSystemIdFormatOptionDescription).
        /// </summary>
        public static string FormatDisplayId(SystemResource.IdFormatOptions format, long id)
        {
            switch (format)
            {
                case SystemResource.IdFormatOptions.f_78:
                    return "8" + id.ToString("D5");
                case SystemResource.IdFormatOptions.f_I7T8:
                    return "T8" + id.ToString("D5");
                case SystemResource.IdFormatOptions.f_Hex:
                    return id.ToString("X");
                default:
                    return id.ToString();
            }
        }
    }
}
