// Stand-in for SQL Server, used because a real SQL Server can't be had here.
// Starts a small TDS server on 127.0.0.1 that keeps its data in a SQLite file.
//
// Usage: SqlServer <dataFile> [port] [scriptPath]
//   port defaults to 1433.
//   scriptPath defaults to DirectoryGateDO/DirectoryGate.sql, looked for in the folders above the
//   program's own folder first, then in the current directory and the folders above it.
//   The script is run only when dataFile does not exist yet.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: SqlServer <dataFile> [port] [scriptPath]");
                return 2;
            }
            string dataFile = Path.GetFullPath(args[0]);
            int port = args.Length > 1 ? int.Parse(args[1]) : 1433;
            string script = args.Length > 2 ? args[2] : FindScript();

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            try
            {
                listener.Start();
            }
            catch (SocketException e)
            {
                Console.Error.WriteLine("cannot listen on 127.0.0.1:" + port + ": " + e.Message);
                return 1;
            }

            Database db;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(dataFile));
                db = new Database(dataFile, script);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("cannot open the data file: " + e.Message);
                return 1;
            }
            Console.WriteLine("SqlServer stand-in listening on 127.0.0.1:" + port + " data " + dataFile);
            Console.Out.Flush();

            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread t = new Thread(() => new TdsSession(client, db).Run());
                t.IsBackground = true;
                t.Start();
            }
        }

        static string FindScript()
        {
            string rel = Path.Combine("DirectoryGateDO", "DirectoryGate.sql");
            foreach (string start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
            {
                DirectoryInfo dir = new DirectoryInfo(start);
                while (dir != null)
                {
                    string candidate = Path.Combine(dir.FullName, rel);
                    if (File.Exists(candidate)) return candidate;
                    dir = dir.Parent;
                }
            }
            return null;
        }
    }
}
