/*
 * Base for stored P25 resources, which do no database work themselves. AddOrLoad and Delete raise
 * events synchronously, and the subscriber does the work and writes back Uniq or the delete
 * result. The caller then reads that value. With no subscriber, AddOrLoad returns the current Uniq
 * and Delete reports false.
 */
using System;
using System.Data;

namespace DorneFen.SystemResources
{
    /// <summary>
    /// A P25 system resource (WACN, system, RFSS, site, channel identifier, channel slot, group,
    /// subscriber) with the database row Uniq it is stored under. AddOrLoad and Delete raise events
    /// that the owning lists pass up to the module, which runs the SQL and sets Uniq or the result.
    /// </summary>
    [Serializable()]
    public abstract class P25BaseResource
    {
        /// <summary>
        /// The handler fields are not serialized, so a deserialized resource has no subscribers and
        /// its events do nothing until handlers are attached again.
        /// </summary>
        [NonSerialized()]
        private EventHandler<P25BaseResourceAutoAddOrLoadEventArgs> resourceOnAddOrLoadResource;
        [NonSerialized()]
        private EventHandler<P25BaseResourceDeleteEventArgs> resourceOnDeleteResource;

        /// <summary>
        /// Stays 0 until an AddOrLoad handler or Load sets it.
        /// </summary>
        public int Uniq;

        /// <summary>
        /// Explicit accessors let the event use the non-serialized field above.
        /// </summary>
        public event EventHandler<P25BaseResourceAutoAddOrLoadEventArgs> OnAddOrLoadResource
        {
            add { resourceOnAddOrLoadResource += value; }
            remove { resourceOnAddOrLoadResource -= value; }
        }

        public event EventHandler<P25BaseResourceDeleteEventArgs> OnDeleteResource
        {
            add { resourceOnDeleteResource += value; }
            remove { resourceOnDeleteResource -= value; }
        }

        /// <summary>
        /// Uniq is read after the handlers have run, so it holds whatever they set, or the old
        /// value if none ran.
        /// </summary>
        public virtual int AddOrLoad()
        {
            AddOrLoadResource(this);
            return Uniq;
        }

        /// <summary>
        /// Result starts as ResourceNotKnown, so a missing handler or one that never sets Deleted
        /// gives false.
        /// </summary>
        public virtual bool Delete()
        {
            P25BaseResourceDeleteEventArgs args = new P25BaseResourceDeleteEventArgs(this);
            DeleteResource(args);
            return args.Result == P25BaseResourceDeleteEventArgs.Results.Deleted;
        }

        /// <summary>
        /// Does nothing here; subclasses can override it to fill themselves from a row.
        /// </summary>
        public virtual void Load(IDataReader reader)
        {
        }

        /// <summary>
        /// The sender is always this object, while the resource passed in is what the handler acts
        /// on.
        /// </summary>
        protected void AddOrLoadResource(P25BaseResource resource)
        {
            if (resourceOnAddOrLoadResource != null)
                resourceOnAddOrLoadResource(this, new P25BaseResourceAutoAddOrLoadEventArgs(resource));
        }

        protected void DeleteResource(P25BaseResourceDeleteEventArgs args)
        {
            if (resourceOnDeleteResource != null)
                resourceOnDeleteResource(this, args);
        }
    }

    public class P25BaseResourceAutoAddOrLoadEventArgs : EventArgs
    {
        public P25BaseResource Resource;

        public P25BaseResourceAutoAddOrLoadEventArgs(P25BaseResource resource)
        {
            Resource = resource;
        }
    }

    public class P25BaseResourceDeleteEventArgs : EventArgs
    {
        public enum Results
        {
            Deleted,
            ResourceNotKnown,
            NoRowsAffectedByDelete
        }

        public P25BaseResource Resource;
        /// <summary>
        /// This default is what Delete sees when no handler changes it.
        /// </summary>
        public Results Result = Results.ResourceNotKnown;

        public P25BaseResourceDeleteEventArgs(P25BaseResource resource)
        {
            Resource = resource;
        }
    }
}
