using System;

namespace DrasaRex.DB
{
    /// <summary>
    /// A named parameter of a DBQCommand (serializable form of a SqlParameter).
    /// </summary>
    [Serializable]
    public class DBQParameter
    {
        private string fName;
        private object fValue;

        public DBQParameter(string name, object value)
        {
            fName = name;
            fValue = value;
        }

        public string Name { get { return fName; } }
        public object Value { get { return fValue; } }
    }
}
