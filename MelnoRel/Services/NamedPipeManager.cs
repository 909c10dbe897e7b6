/*
 * Exchanges text lines over Windows named pipes in both directions. StartServer runs a background
 * loop that keeps creating server instances of the MELNOREL pipe and hands each connected client
 * to its own reader task. That task raises MessageReceived on the WPF UI thread for every line
 * received. SendAsync instead opens a short-lived client connection to another pipe, writes one
 * line and closes. Dispose cancels the shared token, which stops the accept loop and the readers
 * started from it.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace MelnoRel.Services
{
    // ── Pipe manager ─────────────────────────────────────────────────────────
    public sealed class NamedPipeManager : IDisposable
    {
        public const string OurPipeName = "MELNOREL";
        public const string SidekickPipeName = "SidekickPIPE";

        public event Action<string>? MessageReceived;

        private CancellationTokenSource? _cts;
        private bool _disposed;

        // ── Pipe exists check ─────────────────────────────────────────────────
        public static bool PipeExists(string pipeName)
        {
            // Named pipes appear as paths in the local pipe namespace, so File.Exists on that path
            // reports whether a server with that name currently exists.
            return File.Exists($@"\\.\pipe\{pipeName}");
        }

        // ── Server: waits for Sidekick to connect ─────────────────────────────
        public void StartServer()
        {
            ObjectDisposedException.ThrowIf(_disposed, this);
            // The accept loop and every client handler it starts share this token, so cancelling
            // it ends both.
            _cts = new CancellationTokenSource();
            _ = Task.Run(() => ServerLoopAsync(_cts.Token));
        }

        private async Task ServerLoopAsync(CancellationToken ct)
        {
            while (!ct.IsCancellationRequested)
            {
                NamedPipeServerStream? server = null;
                try
                {
                    // A maximum instance count of -1 allows unlimited instances, so a new instance
                    // can wait for the next client while earlier ones are still being read.
                    server = new NamedPipeServerStream(
                        OurPipeName, PipeDirection.InOut, -1,
                        PipeTransmissionMode.Byte, PipeOptions.Asynchronous);

                    await server.WaitForConnectionAsync(ct).ConfigureAwait(false);

                    // Clearing server passes ownership to the handler, so the catch blocks below
                    // never dispose a stream that is already connected.
                    var capturedServer = server;
                    server = null;
                    _ = Task.Run(() => HandleClientAsync(capturedServer, ct), ct);
                }
                catch (OperationCanceledException) { server?.Dispose(); break; }
                catch (Exception ex)
                {
                    server?.Dispose();
                    LOGGER.LogData(ex, "ServerLoop error – retrying in 500 ms");
                    // The pause keeps a repeated creation failure from spinning the loop.
                    await Task.Delay(500, ct).ConfigureAwait(false);
                }
            }
        }

        private async Task HandleClientAsync(NamedPipeServerStream server, CancellationToken ct)
        {
            // The reader leaves the stream open, and the outer using disposes the pipe once, after
            // the reader.
            using (server)
            using (var reader = new StreamReader(server, Encoding.UTF8,
                                                  detectEncodingFromByteOrderMarks: false,
                                                  bufferSize: 4096, leaveOpen: true))
            {
                try
                {
                    while (!ct.IsCancellationRequested && server.IsConnected)
                    {
                        string? line = await reader.ReadLineAsync(ct).ConfigureAwait(false);
                        // A null line means the client closed its end of the pipe.
                        if (line is null) break;

                        var app = System.Windows.Application.Current;
                        // Invoke blocks this reader until subscribers finish on the UI thread;
                        // with no current Application, the line is dropped.
                        app?.Dispatcher.Invoke(() => MessageReceived?.Invoke(line));
                    }
                }
                catch (OperationCanceledException) { }
                catch (Exception ex) { LOGGER.LogData(ex, "HandleClient error"); }
            }
        }

        // ── Client: connect to Sidekick and send one message ──────────────────
        // Returns Task so callers can await; opens/writes/closes in one shot.
        public async Task SendAsync(string message,
                                    string pipeName = SidekickPipeName,
                                    int connectTimeoutMs = 2000)
        {
            ObjectDisposedException.ThrowIf(_disposed, this);

            using var client = new NamedPipeClientStream(
                ".", pipeName,
                PipeDirection.Out,
                PipeOptions.Asynchronous);

            // If no server accepts within the timeout, ConnectAsync throws TimeoutException to the
            // caller.
            await client.ConnectAsync(connectTimeoutMs).ConfigureAwait(false);

            // AutoFlush = true: message is pushed the moment WriteLine is called,
            // no manual Flush needed.
            using var writer = new StreamWriter(client, Encoding.UTF8, bufferSize: 4096, leaveOpen: true)
            { AutoFlush = true };

            await writer.WriteLineAsync(message).ConfigureAwait(false);
        }

        public void Dispose()
        {
            // Calls after the first do nothing.
            if (_disposed) return;
            _disposed = true;
            _cts?.Cancel();
            _cts?.Dispose();
            _cts = null;
        }
    }
}
