using System;
using System.Threading;

namespace MongoWire.Server
{
    /// <summary>
    /// Runs the MongoDB server replacement (stubs/MongoWire) on 127.0.0.1, on the port given as argument (27017 by
    /// default), until the process is stopped; "-v" writes each command received and its answer to standard error.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 27017;
            bool verbose = false;
            foreach (string arg in args)
            {
                if (arg == "-v") verbose = true;
                else port = int.Parse(arg);
            }
            var server = new WireServer(port);
            if (verbose) server.Trace = Console.Error;
            server.Start();
            Console.WriteLine("MongoDB replacement listening on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
