/*
 * A radio (unit) ID of a system. The resource tree holds unit IDs under their system; deleting a
 * system deletes its IDs (SystemResource.DeleteChildIDs) through the Resources.Ids procedures.
 */
namespace GenWatchHelper.AliasHelper
{
    public class UnitIdResource : ResourceBase
    {
        public long Id;
        public SystemResource MySystem;

        public UnitIdResource(bool isModuleInstance, int uniq, long id, SystemResource mySystem)
            : base(isModuleInstance, ResourceTypes.UnitId, uniq)
        {
            Id = id;
            MySystem = mySystem;
        }

        public override bool Delete(string windowsPrincipal)
        {
            string sql = string.Empty;
            return Delete(ref sql, false, windowsPrincipal);
        }

        public override bool Delete(ref string sql, bool batchQuery, string windowsPrincipal)
        {
            if (IsModuleInstance)
            {
                string statement = GwDatabase.Procedures.Resources.Ids.Delete(Uniq);
                if (batchQuery)
                    sql = statement;
                else if (Database.ExecuteNonQueryAs(statement, windowsPrincipal) <= 0)
                    return false;
            }
            else
            {
                PendingState = PendingStates.PendingDelete;
            }

            if (!Silent && OnDeleted != null)
                OnDeleted(this, windowsPrincipal);
            return true;
        }

        public override string GetResourceKeyString()
        {
            return MySystem.MyWACN.WACNId + "-" + MySystem.SystemId + "-" + Id;
        }

        /// <summary>
        /// True when the packet behind the resource facts came from a radio.
        /// </summary>
        public static bool IsRadioSourcedPacket(ResourceObject resource)
        {
            return resource.RadioSourced;
        }
    }
}
