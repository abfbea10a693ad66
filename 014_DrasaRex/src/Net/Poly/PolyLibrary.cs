using System.Collections.Generic;
using System.Security.Principal;

namespace DrasaRex.Net.Poly
{
    /// <summary>
    /// The titles published in one process, by name (names are upper case, as PolyTitle makes
    /// them). A title stays until it is closed; persistent versions keep their data under
    /// DataStoragePath.
    /// </summary>
    public class PolyLibrary
    {
        private Dictionary<string, PolyTitle> fTitles = new Dictionary<string, PolyTitle>();
        private string fDataStoragePath = string.Empty;

        public string DataStoragePath
        {
            get { return fDataStoragePath; }
            set { fDataStoragePath = value; }
        }

        /// <summary>
        /// The title of that name, published now when it is not yet.
        /// </summary>
        public PolyTitle PublishTitle(string title)
        {
            lock (fTitles)
            {
                PolyTitle pt;
                if (!fTitles.TryGetValue(title.ToUpper(), out pt))
                {
                    pt = new PolyTitle(title, this);
                    fTitles[pt.Name] = pt;
                }
                return pt;
            }
        }

        public void UnpublishTitle(PolyTitle title)
        {
            lock (fTitles)
            {
                PolyTitle pt;
                if (fTitles.TryGetValue(title.Name, out pt) && pt == title)
                {
                    fTitles.Remove(title.Name);
                }
            }
        }

        /// <summary>
        /// Subscribes to a published title; null when the title is not published or none of its
        /// versions is open to the principal (null: anonymous).
        /// </summary>
        public PolySubscriber Subscribe(string title, WindowsPrincipal wp)
        {
            PolyTitle pt;
            lock (fTitles)
            {
                if (!fTitles.TryGetValue(title.ToUpper(), out pt)) return null;
            }
            return pt.Subscribe(wp);
        }
    }
}
