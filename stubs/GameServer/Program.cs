// A stand-in for the game's server:
// `dotnet run --project stubs/GameServer -- --port 8080 [--key K] [--promo-hours H] [--freebuy] [--min-version V] [--news TEXT]`.
using GameServer;

int port = 8080;
string key = "YOUR_CRYPTO_KEY";
double promoHours = 0;
bool freeBuy = false;
string minVersion = "1.0";
string? news = null;
for (int i = 0; i < args.Length; i++)
{
    if (args[i] == "--port") port = int.Parse(args[++i]);
    else if (args[i] == "--key") key = args[++i];
    else if (args[i] == "--promo-hours") promoHours = double.Parse(args[++i], System.Globalization.CultureInfo.InvariantCulture);
    else if (args[i] == "--freebuy") freeBuy = true;
    else if (args[i] == "--min-version") minVersion = args[++i];
    else if (args[i] == "--news") news = args[++i];
}

using var server = new Server(port, key) { WelcomePromoHours = promoHours, FreeBuyForNew = freeBuy, MinVersion = minVersion, News = news };
server.Start();
Console.WriteLine("listening on " + server.Url);

// Runs until Ctrl+C.
var done = new TaskCompletionSource();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; done.TrySetResult(); };
await done.Task;
server.Stop();
