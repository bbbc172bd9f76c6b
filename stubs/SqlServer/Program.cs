// Stand-in for SQL Server as a console program: SqlServerStandIn.exe PORT DATAFOLDER SAPASSWORD
// listens on 127.0.0.1:PORT until Enter is pressed (or, without a console, until it is stopped).
using System;
using System.Threading;

namespace SqlServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: SqlServerStandIn.exe PORT DATAFOLDER SAPASSWORD");
                return 2;
            }
            using (var server = new SqlServerStandIn(args[1], args[2]))
            {
                int port = server.Start(int.Parse(args[0]));
                Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + port + " (data in " + args[1] + ")");
                if (Console.ReadLine() == null) Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
