namespace DrasaRex.Collections
{
    public delegate void ListEventHandler<T>(object sender, ListEventArgs<T> e);

    /// <summary>
    /// Carries the item that was added to or removed from an event list.
    /// </summary>
    public class ListEventArgs<T> : System.EventArgs
    {
        private T fObject;

        public ListEventArgs(T obj)
        {
            fObject = obj;
        }

        public T Object
        {
            get { return fObject; }
        }
    }

}
