/*
 * Reads one named column from the current row of a SqlDataReader. It returns the caller's default
 * when the value is DBNull or when anything throws, such as an unknown column name or a failed
 * conversion.
 */
using System;
using System.Data.SqlClient;

namespace Genesis.Utility
{
    public class SqlHelper
    {
        public static int ReadInt(SqlDataReader dr, String field, int defVal)
        {
            try
            {
                object o = dr[field];
                if (o == System.DBNull.Value)
                {
                    return defVal;
                }
                else
                {
                    // Convert.ToInt32 rounds to even, so a decimal 2.5 reads as 2 and 3.5 reads as
                    // 4.
                    return Convert.ToInt32(o);
                }

            }
            catch
            {
                return defVal;
            }
        }

        public static byte ReadByte(SqlDataReader dr, String field, byte defVal)
        {
            try
            {
                object o = dr[field];
                if (o == System.DBNull.Value)
                {
                    return defVal;
                }
                else
                {
                    // A value outside 0 to 255, such as 300, throws OverflowException and yields
                    // defVal.
                    return Convert.ToByte(o);
                }

            }
            catch
            {
                return defVal;
            }
        }


        public static String ReadString(SqlDataReader dr, String field, String defVal)
        {
            try
            {
                object o = dr[field];
                if (o == System.DBNull.Value)
                {
                    return defVal;
                }
                else
                {
                    // Non-string values come back through ToString, so an int 5 reads as "5".
                    return o.ToString();
                }

            }
            catch
            {
                return defVal;
            }
        }

        public static bool ReadBool(SqlDataReader dr, string field, bool defVal)
        {
            try
            {
                object o = dr[field];
                if (o == System.DBNull.Value)
                {
                    return defVal;
                }
                else
                {
                    // Numbers map 0 to false and any other value to true. A string must read true
                    // or false in any case, so "1" throws FormatException and yields defVal.
                    return Convert.ToBoolean(o);
                }

            }
            catch
            {
                return defVal;
            }
        }
     }
}
