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

        public override bool Delete(ref string sql, bool batchQuery, string windowsPrincipal)
        {
            return DeleteThrough(GwDatabase.Procedures.Resources.Ids.Delete, ref sql, batchQuery, windowsPrincipal);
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
