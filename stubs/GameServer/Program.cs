// A stand-in for the game's server: `dotnet run --project stubs/GameServer -- --port 8080 [--key K]`.
using GameServer;

int port = 8080;
string key = "YOUR_CRYPTO_KEY";
for (int i = 0; i + 1 < args.Length; i++)
{
    if (args[i] == "--port") port = int.Parse(args[++i]);
    else if (args[i] == "--key") key = args[++i];
}

using var server = new Server(port, key);
server.Start();
Console.WriteLine("listening on " + server.Url);

// Runs until Ctrl+C.
var done = new TaskCompletionSource();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; done.TrySetResult(); };
await done.Task;
server.Stop();
