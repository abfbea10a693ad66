/*
 * Groups a named title's versions by security group key, where "*" means anonymous access, and
 * routes traffic between them. Subscribe picks a version for a Windows principal by role and
 * raises Subscribed. Send fans each message out to every version, and SendToSource passes bytes
 * back through the Feedback event. Close unpublishes the title from its library before closing
 * every version, and every access to the version dictionary is made under a lock on it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Principal;
using System.Security.Cryptography.X509Certificates;
using System.Diagnostics;
using System.IO;

namespace DrasaRex.Net.Poly
{
    public class PolyTitle : IDisposable
    {
        private string fName;

        protected int fMaxSubscribers;
        protected bool fAvailable;
        private Dictionary<string, PolyVersion> fVersions = new Dictionary<string, PolyVersion>();
        protected List<PolySubscriber> fSubscribers = new List<PolySubscriber>();
        private PolyLibrary fpolyLibrary;


        public PolyTitle(string title, PolyLibrary polyLibrary)
        {
            // Upper-cased once here, so a title created as "news" appears as "NEWS" in logs and
            // storage paths.
            fName = title.ToUpper();
            fpolyLibrary = polyLibrary;
        }

        public string Name
        {
            get
            {
                return fName;
            }
        }

        public event EventHandler<DrasaRex.Module.ReceiveEventArgs> Feedback;

        public PolySubscriber Subscribe(WindowsPrincipal wp)
        {
            PolyVersion pv;
            StringBuilder sb = new StringBuilder();
            lock (fVersions)
            {

                // Role versions are tried first, in the dictionary's enumeration order, and the
                // first available one whose key is a role of the principal wins. A null principal
                // goes straight to the "*" fallback.
                if (wp != null)
                {
                    foreach (string key in fVersions.Keys)
                    {

                        if (key!="*")                        
                        {
                            pv = fVersions[key];
                            if (pv.Available && wp.IsInRole(key))
                            {

                                sb.Append(wp.Identity.Name);
                                sb.Append(" subscribed to ");
                                sb.Append(fName);
                                sb.Append(" as ");
                                sb.AppendLine(wp.Identity.Name);
                                Trace.WriteLine(sb.ToString());
                                return OnSubscribe(pv.Subscribe());

                            }
                        }
                    }
                }

                // Reached when no role matched. The "*" version's own Subscribe decides whether a
                // subscriber comes back, and a null result passes through OnSubscribe unchanged.
                if (fVersions.ContainsKey("*"))
                {
                    if (wp == null)
                    {
                        sb.Append("Anonymous");
                    }
                    else
                    {
                        sb.Append(wp.Identity.Name);
                    }
                    sb.Append(" subscribed to ");
                    sb.Append(fName);
                    sb.AppendLine(" as Anonymous");
                    Trace.WriteLine(sb.ToString());
                    return OnSubscribe(fVersions["*"].Subscribe());

                }

            }

            // Reached only when no role version matched and there is no "*" version, so the caller
            // gets null.
            if (wp == null)
            {
                sb.Append("Anonymous");
            }
            else
            {
                sb.Append(wp.Identity.Name);
            }
            sb.Append(" attempted to subscribe to ");
            sb.Append(fName);
            sb.Append(" but failed, lack of permission.");
            Trace.WriteLine(sb.ToString());

            return null;
        }

        public void Send(object data)
        {
            try
            {
                lock (fVersions)
                {
                    foreach (PolyVersion version in fVersions.Values)
                    {
                        // Each version gets its own try, so an exception from one version's filter
                        // or queue is logged and the other versions still receive the message.
                        try
                        {
                            version.Send(data);
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        public void Close()
        {
            fpolyLibrary.UnpublishTitle(this);
            string[] keys;
            PolyVersion pv;
            lock (fVersions)
            {
                // The keys are copied out first because removing entries from a Dictionary while
                // enumerating its Keys throws InvalidOperationException.
                keys = new string[fVersions.Count];
                fVersions.Keys.CopyTo(keys, 0);
                foreach (string key in keys)
                {
                    pv = fVersions[key];
                    fVersions.Remove(key);                    
                    pv.Close();
                }
            }
        }

        /// <summary>
        /// True when any available version is the "*" version or is keyed by a role the principal
        /// holds. Role keys call wp.IsInRole, so a null principal throws unless an available "*"
        /// version is reached first.
        /// </summary>
        internal virtual bool Authenticate(WindowsPrincipal wp)
        {
            lock (fVersions)
            {
                foreach (string key in fVersions.Keys)
                {
                    if (fVersions[key].Available)
                    {
                        if (key == "*" || wp.IsInRole(key))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public void AddVersion(string securitygroup, bool persistant, DrasaRex.CMAF.ICMAFFilter filter)
        {
            string path, dname;
            lock (fVersions)
            {
                // An existing key keeps its first version, so a repeat call for the same group is
                // ignored whatever persistant is.
                if (persistant)
                {
                    if (!fVersions.ContainsKey(securitygroup))
                    {
                        path = Path.Combine(fpolyLibrary.DataStoragePath, fName);
                        // A "*" group is stored in a directory named default, so title "news" with
                        // group "*" goes to DataStoragePath\NEWS\default.
                        dname = "*" == securitygroup ? "default" : securitygroup;
                        path = Path.Combine(path, dname);
                        fVersions[securitygroup] = new PolyPersistantVersion(this, path, filter);
                    }                    
                }
                else
                {
                    if (!fVersions.ContainsKey(securitygroup))
                    {
                        fVersions[securitygroup] = new PolyVolatileVersion(this, filter);
                    }
                }
            }
        }

        public void Dispose()
        {
            Close();
        }


        public event EventHandler<PolySubscribeEventArgs> Subscribed;

        private PolySubscriber OnSubscribe(PolySubscriber ps)
        {
            // The event is raised only for a real subscriber, so a failed subscription raises
            // nothing.
            if (Subscribed!=null && ps!=null)
            {
                Subscribed(this, new PolySubscribeEventArgs(ps));
            }
            
            return ps;
        }


        internal void SendToSource(byte[] data)
        {
            if(Feedback!=null)
            {
                // Feedback carries only the bytes, and both other ReceiveEventArgs arguments are
                // null.
                Feedback(this, new DrasaRex.Module.ReceiveEventArgs(null, null, data));
            }
        }
    }
}
