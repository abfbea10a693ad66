/*
 * Builds a fixed query on Halcyon_CommandTypes_View for types 1 to 4. Each row gets an Enable bit
 * of 0, the type as Uniq and its description as [Radio Event], sorted by description.
 */
using System;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Modules.Halcyon
{
    public class CommandTypes
    {
        public static string ResSelector()
        {
            string commandText =
                @"SELECT 
                Convert(bit, 0) as 'Enable', 
                CT.CommandType as Uniq,      
                CT.[Desc] as [Radio Event]  
            FROM      
                Halcyon_CommandTypes_View as CT (nolock) 
            WHERE     
                CommandType IN (1,2,3,4) 
            ORDER BY
	            [Radio Event]";

            return (new ParamStatement() { CommandText = commandText }).ToString();
        }
    }
}
