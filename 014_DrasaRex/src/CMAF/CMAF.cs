using System;
using System.Collections.Generic;
using DrasaRex.Net.Poly;

namespace DrasaRex.CMAF
{

   /// <summary>
   /// Distributes queued data to every registered queue.
   /// </summary>
   /// <typeparam name="T">Type of the queued data.</typeparam>
   public class CMAF<T>
   {
      private PolyLibrary fLibrary;
      private string fTitle;
      private Dictionary<string, CMAFQueue<T>> fPersistantQ = new Dictionary<string, CMAFQueue<T>>();
      private List<CMAFQueue<T>> fVolatileQ = new List<CMAFQueue<T>>();
      private Dictionary<string, ICMAFFilter> fVolitaleUsers = new Dictionary<string, ICMAFFilter>();

      /// <summary>
      /// Creates the dispatcher for a library.
      /// </summary>
      /// <param name="library">The owning library.</param>
      /// <param name="title">Title of this dispatcher.</param>
      /// <param name="userfilters">Filters of the users.</param>
      public CMAF(PolyLibrary library, string title, Dictionary<string, ICMAFFilter> userfilters)
      {
         fLibrary = library;
         fTitle = title;
         if (userfilters != null)
            fVolitaleUsers = userfilters;
      }

      /// <summary>
      /// Adds the data to every persistant and volatile queue.
      /// </summary>
      /// <param name="data">The data to queue.</param>
      public void Enqueue(T data)
      {
         lock (fPersistantQ)
         {
            foreach (CMAFQueue<T> queue in fPersistantQ.Values)
            {
               queue.Enqueue(data);
            }
         }

         lock (fVolatileQ)
         {
            foreach (CMAFQueue<T> queue in fVolatileQ)
            {
               queue.Enqueue(data);
            }
         }
      }
   }
}
