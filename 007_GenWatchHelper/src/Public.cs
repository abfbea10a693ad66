/*
 * Declares two structs made only of fields: one holds a namespace string, an argument array and a
 * run flag, and the other pairs a value with a result string.
 */
using System.Data.SqlClient;
using GenWatchHelper.Core;
using GenWatchHelper.AliasHelper;
using GenWatchPacketClasses;
using GenLicense;
using GenEnum = GenEnumerationLib;

namespace GenWatchHelper
{
    public struct MainStruct
    {
        public string ns;
        public string[] args;
        public bool CanRun;
    } ;

    public struct SqlResult
    {
        public object Value;
        public string Result;
    }
}
