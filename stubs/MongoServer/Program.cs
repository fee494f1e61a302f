// Stand-in for a MongoDB server, for the contacts module's (CalneLia.Service.MongoDB) local runs: listens on 127.0.0.1 and speaks the wire protocol of MongoDB.Driver 2.30.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Bson.IO;
using MongoDB.Bson.Serialization;

namespace MongoServer
{
    /// <summary>Usage: MongoServer.exe [port (27017)] [folder to keep the data in] [-v (log each command whole)].</summary>
    public static class Program
    {
        const int OpReply = 1, OpQuery = 2004, OpMsg = 2013;
        static int requestIds;
        static int connectionIds;
        public static bool Verbose;

        public static int Main(string[] args)
        {
            var positional = new List<string>();
            foreach (var a in args) { if (a == "-v") Verbose = true; else positional.Add(a); }
            int port = positional.Count > 0 ? int.Parse(positional[0]) : 27017;
            var server = new Server(positional.Count > 1 ? positional[1] : null);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("MongoServer listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                int id = Interlocked.Increment(ref connectionIds);
                new Thread(() => Serve(server, client, id)) { IsBackground = true }.Start();
            }
        }

        static void Serve(Server server, TcpClient client, int connectionId)
        {
            client.NoDelay = true;
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    while (true)
                    {
                        byte[] header = ReadExactly(stream, 16);
                        if (header == null) return;
                        int length = BitConverter.ToInt32(header, 0);
                        int requestId = BitConverter.ToInt32(header, 4);
                        int opCode = BitConverter.ToInt32(header, 12);
                        byte[] body = ReadExactly(stream, length - 16);
                        if (body == null) return;
                        // Only OP_MSG and OP_QUERY are read: any other opcode, OP_COMPRESSED among
                        // them, ends the connection. A MongoDB server instead decompresses
                        // OP_COMPRESSED messages once the client has negotiated compression.
                        if (opCode == OpMsg) HandleMsg(server, stream, requestId, body, connectionId);
                        else if (opCode == OpQuery) HandleQuery(server, stream, requestId, body, connectionId);
                        else { Console.Error.WriteLine("unsupported opCode " + opCode); return; }
                    }
                }
                catch (IOException) { }
                catch (Exception e) { Console.Error.WriteLine("connection " + connectionId + ": " + e); }
            }
        }

        // OP_MSG: flag bits, then sections: kind 0 the command body, kind 1 a document sequence (insert's documents, update's updates, ...).
        static void HandleMsg(Server server, Stream stream, int requestId, byte[] body, int connectionId)
        {
            uint flags = BitConverter.ToUInt32(body, 0);
            // When the checksumPresent bit (1) is set, the trailing four-byte CRC-32C is only cut
            // off from the sections and is never checked here. A MongoDB server verifies that
            // checksum.
            int end = body.Length - ((flags & 1) != 0 ? 4 : 0);
            int pos = 4;
            BsonDocument command = null;
            var sequences = new List<KeyValuePair<string, BsonArray>>();
            while (pos < end)
            {
                byte kind = body[pos++];
                if (kind == 0)
                {
                    int size = BitConverter.ToInt32(body, pos);
                    command = ReadDocument(body, pos, size);
                    pos += size;
                }
                else
                {
                    int size = BitConverter.ToInt32(body, pos);
                    int stop = pos + size;
                    pos += 4;
                    int nameEnd = Array.IndexOf(body, (byte)0, pos);
                    string identifier = System.Text.Encoding.UTF8.GetString(body, pos, nameEnd - pos);
                    pos = nameEnd + 1;
                    var docs = new BsonArray();
                    while (pos < stop)
                    {
                        int docSize = BitConverter.ToInt32(body, pos);
                        docs.Add(ReadDocument(body, pos, docSize));
                        pos += docSize;
                    }
                    sequences.Add(new KeyValuePair<string, BsonArray>(identifier, docs));
                }
            }
            foreach (var s in sequences) command[s.Key] = s.Value;
            string db = command.GetValue("$db", "admin").AsString;
            BsonDocument reply = server.Run(db, command, connectionId);
            if ((flags & 2) != 0) return; // moreToCome: the client waits for no answer (w:0)
            byte[] doc = reply.ToBson();
            var output = new MemoryStream();
            WriteHeader(output, 16 + 4 + 1 + doc.Length, requestId, OpMsg);
            output.Write(BitConverter.GetBytes(0), 0, 4);
            output.WriteByte(0);
            output.Write(doc, 0, doc.Length);
            stream.Write(output.GetBuffer(), 0, (int)output.Length);
        }

        // Legacy OP_QUERY: the driver's first handshake (isMaster/hello on admin.$cmd); answered with OP_REPLY.
        static void HandleQuery(Server server, Stream stream, int requestId, byte[] body, int connectionId)
        {
            int pos = 4;
            int nameEnd = Array.IndexOf(body, (byte)0, pos);
            string fullName = System.Text.Encoding.UTF8.GetString(body, pos, nameEnd - pos);
            pos = nameEnd + 1 + 8;
            int size = BitConverter.ToInt32(body, pos);
            BsonDocument query = ReadDocument(body, pos, size);
            if (query.Contains("$query")) query = query["$query"].AsBsonDocument;
            BsonDocument reply;
            if (fullName.EndsWith(".$cmd"))
                reply = server.Run(fullName.Substring(0, fullName.Length - 5), query, connectionId);
            else
                reply = Server.Error(2, "BadValue", "legacy OP_QUERY on a collection is not supported: " + fullName);
            byte[] doc = reply.ToBson();
            var output = new MemoryStream();
            WriteHeader(output, 16 + 20 + doc.Length, requestId, OpReply);
            output.Write(BitConverter.GetBytes(0), 0, 4);      // responseFlags
            output.Write(BitConverter.GetBytes(0L), 0, 8);     // cursorID
            output.Write(BitConverter.GetBytes(0), 0, 4);      // startingFrom
            output.Write(BitConverter.GetBytes(1), 0, 4);      // numberReturned
            output.Write(doc, 0, doc.Length);
            stream.Write(output.GetBuffer(), 0, (int)output.Length);
        }

        static void WriteHeader(Stream output, int length, int responseTo, int opCode)
        {
            output.Write(BitConverter.GetBytes(length), 0, 4);
            output.Write(BitConverter.GetBytes(Interlocked.Increment(ref requestIds)), 0, 4);
            output.Write(BitConverter.GetBytes(responseTo), 0, 4);
            output.Write(BitConverter.GetBytes(opCode), 0, 4);
        }

        static BsonDocument ReadDocument(byte[] buffer, int offset, int size)
        {
            using (var reader = new BsonBinaryReader(new MemoryStream(buffer, offset, size)))
                return BsonSerializer.Deserialize<BsonDocument>(reader);
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) return null;
                read += n;
            }
            return buffer;
        }
    }
}
