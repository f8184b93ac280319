using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using WelmeLio.Core.Architecture.Logging;

namespace WelmeLio.ApplicationCore.Forms
{
    /// <summary>
    /// The local channel between starts of the program: the running one listens on a loopback
    /// port of its own choosing and writes the port and a random token to a file in the user's
    /// data folder; a later start reads the file, sends its arguments and ends.
    /// </summary>
    internal sealed class InstanceChannel : IDisposable
    {
        private const int TimeoutMs = 10000;

        private readonly string _file;
        private readonly string _token = Guid.NewGuid().ToString("N");
        private readonly Func<string[], int> _receive;
        private readonly TcpListener _listener = new(IPAddress.Loopback, 0);

        private InstanceChannel(string file, Func<string[], int> receive)
        {
            _file = file;
            _receive = receive;
            _listener.Start();
            File.WriteAllText(_file, ((IPEndPoint)_listener.LocalEndpoint).Port + Environment.NewLine + _token);
            new Thread(Listen) { IsBackground = true, Name = "Instance channel" }.Start();
        }

        /// <summary>Starts listening; receive runs for each later start and returns its window count.</summary>
        public static InstanceChannel Open(string file, Func<string[], int> receive) => new(file, receive);

        /// <summary>Gives the arguments to a running start; false when none is listening.</summary>
        public static bool HandOver(string file, string[] args)
        {
            try
            {
                if (!File.Exists(file)) return false;
                var lines = File.ReadAllLines(file);
                if (lines.Length < 2 || !int.TryParse(lines[0], out var port)) return false;

                using var client = new TcpClient();
                client.Connect(IPAddress.Loopback, port);
                client.ReceiveTimeout = client.SendTimeout = TimeoutMs;
                using var stream = client.GetStream();
                var writer = new BinaryWriter(stream);
                writer.Write(lines[1]);
                writer.Write(args.Length);
                foreach (var arg in args) writer.Write(arg);
                writer.Flush();
                new BinaryReader(stream).ReadInt32();
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException || ex is UnauthorizedAccessException)
            {
                // Nobody listens (a file left by a program that ended): this start runs itself.
                return false;
            }
        }

        public void Dispose()
        {
            _listener.Stop();
            try
            {
                if (File.Exists(_file) && File.ReadAllText(_file).EndsWith(_token)) File.Delete(_file);
            }
            catch (IOException ex)
            {
                Logging.WriteError("Closing the instance channel", ex);
            }
        }

        private void Listen()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    return; // stopped
                }

                using (client)
                {
                    try
                    {
                        client.ReceiveTimeout = client.SendTimeout = TimeoutMs;
                        var stream = client.GetStream();
                        var reader = new BinaryReader(stream);
                        if (reader.ReadString() != _token) continue;
                        var args = new string[reader.ReadInt32()];
                        for (var i = 0; i < args.Length; i++) args[i] = reader.ReadString();
                        var writer = new BinaryWriter(stream);
                        writer.Write(_receive(args));
                        writer.Flush();
                    }
                    catch (Exception ex) when (ex is IOException || ex is SocketException)
                    {
                        Logging.WriteError("Receiving a start of the program", ex);
                    }
                }
            }
        }
    }
}
