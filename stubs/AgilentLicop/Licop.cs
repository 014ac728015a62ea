// Stands in for Agilent.Licop, the vendor's LAN library for talking to Agilent LC modules (here the
// binary pump), which cannot be had. Only the members AgilentDevice.cs calls are written.
// Wire format: a line protocol over TCP to "host" or "host:port" (port 9811 when absent). The
// client sends "IDENT?" and the instrument answers "IDENT <id1> <id2> ...". After that each line
// the client sends is "<channel> <text>" and each line the instrument sends is
// "<channel> <reply text>". A later unasked "IDENT ..." line reports a changed module set.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Agilent.Licop
{
    public enum ReadMode
    {
        Asynchronous,
        Synchronous
    }

    public class ConfigurationEventArgs : EventArgs
    {
        public string[] NewModuleIdentifiers { get; private set; }
        public string[] RemovedModuleIdentifiers { get; private set; }

        public ConfigurationEventArgs(string[] newIds, string[] removedIds)
        {
            NewModuleIdentifiers = newIds;
            RemovedModuleIdentifiers = removedIds;
        }
    }

    public class ErrorEventArgs : EventArgs
    {
        public string Message { get; private set; }

        public ErrorEventArgs(string message)
        {
            Message = message;
        }
    }

    public class DataEventArgs : EventArgs
    {
        public string AsciiData { get; private set; }

        public DataEventArgs(string asciiData)
        {
            AsciiData = asciiData;
        }
    }

    /// <summary>
    /// One LAN connection to an instrument; its modules' channels share it.
    /// </summary>
    public class Instrument
    {
        public const int DefaultPort = 9811;

        private readonly int sendTimeout;
        private readonly int receiveTimeout;
        private readonly object writeLock = new object();
        private readonly Dictionary<string, Channel> openChannels = new Dictionary<string, Channel>();
        private TcpClient client;
        private StreamReader reader;
        private Stream stream;
        private Thread readerThread;
        private string[] moduleIds = new string[0];
        private volatile bool disconnecting;

        public event EventHandler<ConfigurationEventArgs> ConfigurationChanged;
        public event EventHandler<ErrorEventArgs> ErrorOccurred;

        /// <param name="sendTimeout">milliseconds a write to the connection may take</param>
        /// <param name="receiveTimeout">milliseconds to wait for the identification reply</param>
        public Instrument(int sendTimeout, int receiveTimeout)
        {
            this.sendTimeout = sendTimeout;
            this.receiveTimeout = receiveTimeout;
        }

        public int NumModules
        {
            get { return moduleIds.Length; }
        }

        public string[] GetModuleIdentifiers()
        {
            return (string[])moduleIds.Clone();
        }

        /// <summary>
        /// Connects to "host" or "host:port" within timeoutMs and reads the module identifiers.
        /// </summary>
        public bool TryConnect(string address, int timeoutMs)
        {
            if (client != null || string.IsNullOrEmpty(address))
                return false;

            string host = address.Trim();
            int port = DefaultPort;
            int colon = host.LastIndexOf(':');
            if (colon >= 0)
            {
                if (!int.TryParse(host.Substring(colon + 1), out port))
                    return false;
                host = host.Substring(0, colon);
            }

            var tcp = new TcpClient();
            try
            {
                IAsyncResult ar = tcp.BeginConnect(host, port, null, null);
                if (!ar.AsyncWaitHandle.WaitOne(timeoutMs))
                {
                    tcp.Close();
                    return false;
                }
                tcp.EndConnect(ar);
                tcp.NoDelay = true;
                tcp.SendTimeout = sendTimeout;
                tcp.ReceiveTimeout = receiveTimeout;

                stream = tcp.GetStream();
                reader = new StreamReader(stream, Encoding.ASCII);
                client = tcp;
                Send("IDENT?");
                string reply = reader.ReadLine();
                if (reply == null || !reply.StartsWith("IDENT"))
                {
                    Close();
                    return false;
                }
                moduleIds = ParseIdent(reply);

                tcp.ReceiveTimeout = 0;
                disconnecting = false;
                readerThread = new Thread(ReadLoop) { IsBackground = true, Name = "Licop reader" };
                readerThread.Start();
                return true;
            }
            catch (Exception)
            {
                tcp.Close();
                client = null;
                return false;
            }
        }

        public Module CreateModule(string moduleId)
        {
            return new Module(this, moduleId);
        }

        public void Disconnect()
        {
            disconnecting = true;
            lock (openChannels)
            {
                foreach (Channel ch in openChannels.Values.ToList())
                    ch.Close();
            }
            Close();
            if (readerThread != null && readerThread != Thread.CurrentThread)
                readerThread.Join(1000);
            readerThread = null;
        }

        internal bool Connected
        {
            get { return client != null; }
        }

        internal bool Register(Channel channel)
        {
            lock (openChannels)
            {
                if (!Connected || openChannels.ContainsKey(channel.Name))
                    return false;
                openChannels[channel.Name] = channel;
                return true;
            }
        }

        internal void Unregister(Channel channel)
        {
            lock (openChannels)
            {
                Channel open;
                if (openChannels.TryGetValue(channel.Name, out open) && open == channel)
                    openChannels.Remove(channel.Name);
            }
        }

        internal bool TrySend(string line, int timeoutMs)
        {
            TcpClient tcp = client;
            if (tcp == null)
                return false;
            try
            {
                lock (writeLock)
                {
                    tcp.SendTimeout = timeoutMs;
                    Send(line);
                }
                return true;
            }
            catch (Exception ex)
            {
                RaiseError(ex.Message);
                return false;
            }
        }

        private void Send(string line)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(line + "\n");
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        private static string[] ParseIdent(string line)
        {
            return line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).ToArray();
        }

        private void ReadLoop()
        {
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int space = line.IndexOf(' ');
                    string name = space < 0 ? line : line.Substring(0, space);
                    string text = space < 0 ? "" : line.Substring(space + 1);

                    if (name == "IDENT")
                    {
                        string[] ids = ParseIdent(line);
                        string[] added = ids.Except(moduleIds).ToArray();
                        string[] removed = moduleIds.Except(ids).ToArray();
                        moduleIds = ids;
                        if (added.Length + removed.Length > 0 && ConfigurationChanged != null)
                            ConfigurationChanged(this, new ConfigurationEventArgs(added, removed));
                        continue;
                    }

                    Channel channel;
                    lock (openChannels)
                        openChannels.TryGetValue(name, out channel);
                    if (channel != null)
                        channel.Deliver(text);
                }
                if (!disconnecting)
                    RaiseError("Connection closed by the instrument.");
            }
            catch (Exception ex)
            {
                if (!disconnecting)
                    RaiseError(ex.Message);
            }
            finally
            {
                Close();
            }
        }

        private void RaiseError(string message)
        {
            EventHandler<ErrorEventArgs> handler = ErrorOccurred;
            if (handler != null)
                handler(this, new ErrorEventArgs(message));
        }

        private void Close()
        {
            TcpClient tcp = client;
            client = null;
            if (tcp != null)
                tcp.Close();
        }
    }

    public class Module
    {
        private readonly Instrument instrument;

        public string Identifier { get; private set; }

        internal Module(Instrument instrument, string identifier)
        {
            this.instrument = instrument;
            Identifier = identifier;
        }

        /// <summary>A named channel of the module, e.g. "EV" (events) or "IN" (instructions).</summary>
        public Channel CreateChannel(string name)
        {
            return new Channel(instrument, name);
        }
    }

    public class Channel
    {
        private readonly Instrument instrument;
        private readonly BlockingCollection<string> replies = new BlockingCollection<string>();
        private ReadMode mode;
        private bool isOpen;

        public string Name { get; private set; }

        /// <summary>Raised, on the connection's reader thread, for each line an asynchronous channel receives.</summary>
        public event EventHandler<DataEventArgs> DataReceived;

        internal Channel(Instrument instrument, string name)
        {
            this.instrument = instrument;
            Name = name;
        }

        public bool TryOpen(ReadMode readMode)
        {
            if (isOpen)
                return false;
            mode = readMode;
            isOpen = instrument.Register(this);
            return isOpen;
        }

        public bool TryWrite(string data, int timeoutMs)
        {
            return isOpen && instrument.TrySend(Name + " " + data, timeoutMs);
        }

        /// <summary>Takes the next reply of a synchronous channel, waiting up to timeoutMs.</summary>
        public bool TryRead(out string data, int timeoutMs)
        {
            data = null;
            return isOpen && mode == ReadMode.Synchronous && replies.TryTake(out data, timeoutMs);
        }

        public void Close()
        {
            if (!isOpen)
                return;
            isOpen = false;
            instrument.Unregister(this);
        }

        internal void Deliver(string text)
        {
            if (mode == ReadMode.Synchronous)
            {
                replies.Add(text);
                return;
            }
            EventHandler<DataEventArgs> handler = DataReceived;
            if (handler != null)
                handler(this, new DataEventArgs(text));
        }
    }
}
