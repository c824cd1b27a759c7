// SQL Server stand-in for the tests: SQL Server can't be had on these machines. It listens on
// 127.0.0.1 at the port given on its command line and speaks the part of TDS that
// System.Data.SqlClient under Mono uses: PRELOGIN without encryption, LOGIN7 with SQL logins (any
// user name and password is taken; the database asked for must be served), and SQL batches. The databases it serves are the SQLite files (*.db) in the folder it is given, named
// after the file; a batch runs in SQLite, against the login's database, with a "sys" schema
// attached whose "databases" table lists the served names. Results come back as NVARCHAR columns.
//
// Usage: SqlServerStub --port N --data FOLDER
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

internal static class Program
{
    private static int Main(string[] args)
    {
        int port = 0;
        string folder = null;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--port":
                    port = int.Parse(args[i + 1]);
                    break;
                case "--data":
                    folder = args[i + 1];
                    break;
                default:
                    Console.Error.WriteLine("unknown option " + args[i]);
                    return 2;
            }
        }
        if (port <= 0 || folder == null || !Directory.Exists(folder))
        {
            Console.Error.WriteLine("usage: SqlServerStub --port N --data FOLDER");
            return 2;
        }

        var server = new DatabaseFolder(folder);
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("listening on 127.0.0.1:" + port + ", serving " + string.Join(", ", server.DatabaseNames()));
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            Task.Run(() =>
            {
                using (client)
                {
                    try
                    {
                        new TdsSession(client.GetStream(), server).Run();
                    }
                    catch (Exception ex) when (ex is IOException || ex is EndOfStreamException)
                    {
                        // The client went away.
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine(ex);
                    }
                }
            });
        }
    }
}
