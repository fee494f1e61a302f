// Stand-in for a MongoDB server (none can be had here): a small replacement speaking the wire protocol the served driver uses, only the commands the contacts module sends.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Bson.IO;
using MongoDB.Bson.Serialization;

namespace MongoWire
{
    /// <summary>
    /// Listens on 127.0.0.1 and answers MongoDB wire protocol messages: the legacy OP_QUERY (the driver's first
    /// hello) with OP_REPLY, and OP_MSG commands with OP_MSG, each command run by the Commands of one shared Store.
    /// </summary>
    public class WireServer
    {
        private const int OpReply = 1, OpQuery = 2004, OpMsg = 2013;
        private readonly TcpListener listener;
        private readonly Commands commands = new Commands(new Store());
        private int nextRequestId;

        /// <summary>When set, each command received is written there (the driver's traffic).</summary>
        public TextWriter Trace { get; set; }

        public WireServer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = listener.AcceptTcpClient(); }
                    catch (Exception) { return; }
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                var reader = new BinaryReader(stream);
                try
                {
                    while (true)
                    {
                        int length = reader.ReadInt32();
                        int requestId = reader.ReadInt32();
                        reader.ReadInt32();
                        int opCode = reader.ReadInt32();
                        byte[] payload = reader.ReadBytes(length - 16);
                        byte[] answer = opCode == OpQuery ? AnswerQuery(payload, requestId) : opCode == OpMsg ? AnswerMsg(payload, requestId) : null;
                        if (answer == null) return;
                        if (answer.Length > 0) stream.Write(answer, 0, answer.Length);
                    }
                }
                catch (EndOfStreamException) { }
                catch (IOException) { }
            }
        }

        private BsonDocument Run(BsonDocument command, string database)
        {
            Trace?.WriteLine(database + " " + command.ToJson());
            BsonDocument result = commands.Run(command, database);
            Trace?.WriteLine("  -> " + result.ToJson());
            return result;
        }

        private byte[] AnswerQuery(byte[] payload, int requestId)
        {
            var input = new MemoryStream(payload);
            var reader = new BinaryReader(input);
            reader.ReadInt32();
            string collection = ReadCString(reader);
            reader.ReadInt32();
            reader.ReadInt32();
            BsonDocument query = ReadDocument(reader);
            if (query.Contains("$query")) query = query["$query"].AsBsonDocument;
            BsonDocument result = Run(query, collection.Substring(0, collection.IndexOf('.')));
            var body = new MemoryStream();
            var writer = new BinaryWriter(body);
            writer.Write(0);
            writer.Write(0L);
            writer.Write(0);
            writer.Write(1);
            writer.Write(result.ToBson());
            return Frame(body.ToArray(), requestId, OpReply);
        }

        private byte[] AnswerMsg(byte[] payload, int requestId)
        {
            var input = new MemoryStream(payload);
            var reader = new BinaryReader(input);
            uint flags = reader.ReadUInt32();
            long end = payload.Length - ((flags & 1) != 0 ? 4 : 0);
            BsonDocument command = null;
            var sequences = new BsonDocument();
            while (input.Position < end)
            {
                byte kind = reader.ReadByte();
                if (kind == 0)
                {
                    command = ReadDocument(reader);
                }
                else
                {
                    long start = input.Position;
                    int size = reader.ReadInt32();
                    string identifier = ReadCString(reader);
                    var documents = new BsonArray();
                    while (input.Position < start + size) documents.Add(ReadDocument(reader));
                    sequences[identifier] = documents;
                }
            }
            command.Merge(sequences, true);
            BsonDocument result = Run(command, command.GetValue("$db", "admin").AsString);
            if ((flags & 2) != 0) return new byte[0];
            var body = new MemoryStream();
            var writer = new BinaryWriter(body);
            writer.Write(0u);
            writer.Write((byte)0);
            writer.Write(result.ToBson());
            return Frame(body.ToArray(), requestId, OpMsg);
        }

        private byte[] Frame(byte[] body, int responseTo, int opCode)
        {
            var message = new MemoryStream();
            var writer = new BinaryWriter(message);
            writer.Write(16 + body.Length);
            writer.Write(Interlocked.Increment(ref nextRequestId));
            writer.Write(responseTo);
            writer.Write(opCode);
            writer.Write(body);
            return message.ToArray();
        }

        private static string ReadCString(BinaryReader reader)
        {
            var bytes = new MemoryStream();
            byte b;
            while ((b = reader.ReadByte()) != 0) bytes.WriteByte(b);
            return Encoding.UTF8.GetString(bytes.ToArray());
        }

        private static BsonDocument ReadDocument(BinaryReader reader)
        {
            int size = reader.ReadInt32();
            var bytes = new byte[size];
            BitConverter.GetBytes(size).CopyTo(bytes, 0);
            reader.Read(bytes, 4, size - 4);
            return BsonSerializer.Deserialize<BsonDocument>(bytes);
        }
    }
}
