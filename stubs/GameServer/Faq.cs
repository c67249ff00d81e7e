// A stand-in for the game's server: the support FAQ per language (getfaq), every answer kind at least once.
namespace GameServer;

public static class Faq
{
    public record Entry(string q, string r, string act);

    static readonly Dictionary<string, Entry[]> ByLanguage = new()
    {
        ["EN"] = new Entry[]
        {
            new("How do I get more energy?", "Your energy refills every day. You can also get some in the bank.", "banque"),
            new("How do I keep my progress on another device?", "Link your Facebook account, then log in with it on the other device.", "fbonly"),
            new("I lost my progress.", "Link your Facebook account. If that does not help, write to us.", "fb"),
            new("I paid but got nothing.", "Write to us with your receipt and we will check it.", "email"),
            new("Where can I follow the news?", "On our Facebook page.", "fbpage"),
            new("When does the next chapter come out?", "New chapters come out regularly. Stay tuned!", "none"),
        },
        ["FR"] = new Entry[]
        {
            new("Comment avoir plus d'énergie ?", "Ton énergie se recharge chaque jour. Tu peux aussi en obtenir dans la banque.", "banque"),
            new("Comment garder ma progression sur un autre appareil ?", "Lie ton compte Facebook, puis connecte-toi avec sur l'autre appareil.", "fbonly"),
            new("J'ai perdu ma progression.", "Lie ton compte Facebook. Si cela ne suffit pas, écris-nous.", "fb"),
            new("J'ai payé mais je n'ai rien reçu.", "Écris-nous avec ton reçu et nous vérifierons.", "email"),
            new("Où suivre les nouveautés ?", "Sur notre page Facebook.", "fbpage"),
            new("Quand sort le prochain chapitre ?", "De nouveaux chapitres sortent régulièrement. Reste connectée !", "none"),
        },
    };

    /// <summary>The entries of a language (FR, EN...), English when the language has none.</summary>
    public static Entry[] For(string langue) => ByLanguage.GetValueOrDefault(langue.ToUpperInvariant()) ?? ByLanguage["EN"];
}
