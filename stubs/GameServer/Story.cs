// A stand-in for the game's server: the story rows (story.json) and how a spend moves a player.
using System.Text.Json;

namespace GameServer;

public class Story
{
    /// <summary>Rows by "c_s_p", each field as text (HistoireDBRow's names), in file order.</summary>
    public Dictionary<string, Dictionary<string, string>> Rows = new();
    /// <summary>Choice screens: "c_s_p" of row A → phrase of row B (sent as phrase2 and `alternative`).</summary>
    public Dictionary<string, int> Choices = new();
    public int ChapitreMax;

    public static string Key(int c, int s, int p) => c + "_" + s + "_" + p;

    public static Story Load(string path)
    {
        var story = new Story();
        using var doc = JsonDocument.Parse(File.ReadAllText(path));
        foreach (var row in doc.RootElement.GetProperty("rows").EnumerateArray())
        {
            var fields = new Dictionary<string, string>();
            foreach (var f in row.EnumerateObject())
                fields[f.Name] = f.Value.ValueKind switch
                {
                    JsonValueKind.String => f.Value.GetString()!,
                    JsonValueKind.True => "true",
                    JsonValueKind.False => "false",
                    _ => f.Value.GetRawText(),
                };
            int c = int.Parse(fields["chapitre"]);
            story.Rows.Add(Key(c, int.Parse(fields["scene"]), int.Parse(fields["phrase"])), fields);
            story.ChapitreMax = Math.Max(story.ChapitreMax, c);
        }
        foreach (var ch in doc.RootElement.GetProperty("choices").EnumerateObject())
            story.Choices[ch.Name] = ch.Value.GetInt32();
        return story;
    }

    public Dictionary<string, string>? Row(int c, int s, int p) => Rows.GetValueOrDefault(Key(c, s, p));

    public int Phrase2(int c, int s, int p) => Choices.GetValueOrDefault(Key(c, s, p));

    public static string Get(Dictionary<string, string> row, string field) => row.GetValueOrDefault(field) ?? "";

    /// <summary>A "secret,A,B,C,D" row: A = the secret phrase, C = comparison, D = influence value.</summary>
    public static (int target, string op, int value)? Secret(Dictionary<string, string> row)
    {
        var t = Get(row, "type").Split(',');
        if (t.Length < 5 || t[0] != "secret") return null;
        return (int.Parse(t[1]), t[3], int.Parse(t[4]));
    }

    public static bool ConditionMet(string op, int influence, int value) => op switch
    {
        "<" => influence < value,
        "<=" => influence <= value,
        ">" => influence > value,
        ">=" => influence >= value,
        _ => false,
    };

    /// <summary>The `next` values a spend may post from this row: its next, its QTE phrase, its secret phrase.</summary>
    public static List<string> AllowedNext(Dictionary<string, string> row)
    {
        var allowed = new List<string> { Get(row, "next") };
        var qte = Get(row, "qte");
        if (qte != "") allowed.Add(qte.Split('|')[^1]);
        if (Secret(row) is { } s) allowed.Add(s.target.ToString());
        return allowed;
    }

    /// <summary>Where `next` leads from (c, s): n>0 → phrase n; -1 → next scene; -2 → next chapter.</summary>
    public static (int c, int s, int p)? Target(int c, int s, string next)
    {
        if (!int.TryParse(next, out int n)) return null;
        if (n > 0) return (c, s, n);
        if (n == -1) return (c, s + 1, 1);
        if (n == -2) return (c + 1, 1, 1);
        return null;   // -5 (end of the written story) is never sent
    }

    /// <summary>A row as the client reads it: a flat JSON object, every value a string, empty fields left out.</summary>
    public static string RowJson(Dictionary<string, string> row) =>
        JsonSerializer.Serialize(row.Where(f => f.Value != "").ToDictionary(f => f.Key, f => f.Value), Server.Json);
}
