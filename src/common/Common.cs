/*
 * Holds the connection string for the Jet database file beside the program, plus UserName.
 */
using System;
using System.IO;

namespace QuateVex.common
{
    public class Common
    {
        public static string cnAccess = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuateVex.mdb");
        public static string UserName = "";
    }
}
