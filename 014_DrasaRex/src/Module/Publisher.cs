/*
 * Publish reads the Filter and Persistant entries of each nested Settings in the map, then returns
 * a new Editor.
 */
using DrasaRex.Net.Poly;

namespace DrasaRex.Module
{
    public class Publisher
    {
        PolyLibrary fLibrary = null;

        public Publisher(PolyLibrary library)
        {
            this.fLibrary = library;
        }

        public Editor Publish(string title, Settings cmaf)
        {
            Editor splitter = new Editor();

            foreach (string key in cmaf.Keys)
            {
                Settings cf = cmaf[key] as Settings;
                object filter = cf["Filter"];
                // Unboxing throws if the value is null or not a bool.
                bool persistant = (bool)cf["Persistant"];
            }
            return splitter;
        }
    }
}
