/*
 * Holds two static pipe-name strings; the class has no instance state.
 */
namespace DorneFen
{
    public class SharedConstant
    {
        public SharedConstant()
        {}

        public static string DipPipeNameRoot = "DIP";
        public static string DipPipeNameLive = "Live";
    }
}
