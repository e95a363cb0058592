/*
 * Process-wide static settings that the database helpers read on every call, so changing one
 * affects all later calls.
 */
namespace User_Management_3_0
{
    public static class clsDeclaration
    {
        public static string Destination_Selected;
        public static string LoginName = string.Empty;
        public static int intOffset;
        public static string SQLiteConnectionString;
        public static string SQLConnectionString;
    }
}
