namespace DrasaRex.Collections
{
    public delegate void ListEventHandler<T>(object sender, ListEventArgs<T> e);

}
