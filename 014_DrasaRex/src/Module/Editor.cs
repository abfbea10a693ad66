/*
 * Declares an empty class whose parameterless constructor does nothing.
 */
namespace DrasaRex.Module
{
    public class Editor
    {
        public Editor()
        {

        }
    }
}
