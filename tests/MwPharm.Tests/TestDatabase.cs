using System;
using System.IO;
using System.Threading;

namespace MwPharm.Tests
{
    // Starts the SQL Server stand-in in this process on a free loopback port with a fresh database
    // made from MwPharm.sql, and gives its connection string.
    public static class TestDatabase
    {
        public static string Start()
        {
            var server = new SqlServer.Server(0, Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db"), null);
            new Thread(server.Run) { IsBackground = true }.Start();
            return "Data Source=127.0.0.1," + server.Port + ";Initial Catalog=MwPharm;User ID=sa;Password=sa";
        }
    }
}
