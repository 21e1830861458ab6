// Stand-in for the Telnet client package (PrimS.Telnet), which the registry does not serve. A plain TCP client with
// only the members DravoVia.Laser calls: it connects, logs in by answering the user and password prompts, writes
// lines and reads what the server sent.
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PrimS.Telnet
{
    public class Client : IDisposable
    {
        private readonly TcpClient tcp;
        private readonly NetworkStream stream;
        private readonly CancellationToken token;
        private string linefeed = "\n";

        public Client(string hostname, int port, CancellationToken token)
        {
            this.token = token;
            tcp = new TcpClient();
            tcp.Connect(hostname, port);
            stream = tcp.GetStream();
        }

        /// <summary>
        /// Answers the first prompt ending in ':' with the user name and the next with the password, then waits for
        /// the terminator. False when a step takes longer than the timeout.
        /// </summary>
        public async Task<bool> TryLoginAsync(string username, string password, int loginTimeoutMs, string terminator = ">", string linefeed = "\n")
        {
            this.linefeed = linefeed;
            try
            {
                if (!await WaitForAsync(s => s.TrimEnd().EndsWith(":"), loginTimeoutMs)) return false;
                await WriteLineAsync(username);
                if (!await WaitForAsync(s => s.TrimEnd().EndsWith(":"), loginTimeoutMs)) return false;
                await WriteLineAsync(password);
                return await WaitForAsync(s => s.Contains(terminator), loginTimeoutMs);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public async Task WriteLineAsync(string command)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(command + linefeed);
            await stream.WriteAsync(bytes, 0, bytes.Length, token);
            await stream.FlushAsync(token);
        }

        /// <summary>Returns what arrives within 100 ms (empty when nothing does).</summary>
        public Task<string> ReadAsync()
        {
            return ReadAsync(100);
        }

        private async Task<string> ReadAsync(int timeoutMs)
        {
            StringBuilder text = new StringBuilder();
            byte[] buffer = new byte[4096];
            using CancellationTokenSource timeout = CancellationTokenSource.CreateLinkedTokenSource(token);
            timeout.CancelAfter(timeoutMs);
            try
            {
                do
                {
                    int read = await stream.ReadAsync(buffer, 0, buffer.Length, timeout.Token);
                    if (read == 0) break;
                    text.Append(Encoding.ASCII.GetString(buffer, 0, read));
                } while (stream.DataAvailable);
            }
            catch (OperationCanceledException) when (!token.IsCancellationRequested)
            {
            }
            return text.ToString();
        }

        private async Task<bool> WaitForAsync(Func<string, bool> done, int timeoutMs)
        {
            string received = string.Empty;
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (DateTime.UtcNow < end)
            {
                received += await ReadAsync(Math.Max(1, (int)(end - DateTime.UtcNow).TotalMilliseconds));
                if (done(received)) return true;
            }
            return false;
        }

        public void Dispose()
        {
            stream.Dispose();
            tcp.Dispose();
        }
    }
}
