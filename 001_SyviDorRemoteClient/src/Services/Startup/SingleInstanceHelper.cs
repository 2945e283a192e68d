/*
 * One primary process per UniqueName: the first process owns a named mutex and listens on a named
 * pipe; later processes send their command line (Environment.GetCommandLineArgs) to it and end.
 */
using System.IO;
using System.IO.Pipes;
using System.Text.Json;

namespace SyviDor.Remote.Client.Services.Startup;

public static class SingleInstanceHelper
{
    public static class ApplicationActivator
    {
        private static Mutex? _mutex;

        public static string UniqueName { get; set; } = string.Empty;

        /// <summary>
        /// True in the primary process, whose callback then gets every later process's arguments;
        /// false in a later process after it has handed its arguments over.
        /// </summary>
        public static bool LaunchOrReturn(Action<string[]> onNewInstance)
        {
            _mutex = new Mutex(true, UniqueName, out var createdNew);
            if (!createdNew)
            {
                using var client = new NamedPipeClientStream(".", UniqueName, PipeDirection.Out);
                client.Connect(5000);
                JsonSerializer.Serialize(client, Environment.GetCommandLineArgs());
                return false;
            }
            _ = Task.Run(async () =>
            {
                while (true)
                {
                    await using var server = new NamedPipeServerStream(UniqueName, PipeDirection.In, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
                    await server.WaitForConnectionAsync();
                    using var reader = new StreamReader(server);
                    onNewInstance(JsonSerializer.Deserialize<string[]>(await reader.ReadToEndAsync()) ?? []);
                }
            });
            return true;
        }
    }
}
