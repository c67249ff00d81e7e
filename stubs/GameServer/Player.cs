// A stand-in for the game's server: the in-memory state of one player.
namespace GameServer;

public class Player
{
    public string LongId = "", ShortId = "";   // ShortId = first 7 hex chars of md5(LongId): referral code
    public string Langue = "EN";

    // Energy: daily part refilled to Server.MaxNrj once a (UTC) day by connect, bonus from purchases and gifts.
    public int Energie, EnergieBonus;
    public DateTime? LastRefillDay;

    // Story position and the influence total (sum of the influence of every row left by a spend).
    public int Chapitre = 1, Scene = 1, Phrase = 1, Phrase2;
    public int Influence;
    public HashSet<string> SecretsUnlocked = new();   // "c_s_p" of secret steps bought (receipt or web)
    public List<string> PendingSecrets = new();       // "c_s_p" of web secret purchases not yet checked

    public Dictionary<string, string> Tokens = new(); // token_save: firstname → Ann
    public List<string> Images = new();               // imagegain_unlock

    public string? Parrain;                            // sponsor's shortId
    public int NbFilleuls;

    public DateTime? MiniGameDay;                      // day the mini-game was played
    public int WheelPartie, WheelGain, WheelRounds;    // current round (0 = none yet), rounds played
    public DateTime WheelReadyAt;
    public DateTime? VideoXDay;                        // video every X hours: day, count that day, next time
    public int VideoXCount;
    public DateTime VideoXNext;
    public DateTime? VideoDuJourDay;                   // daily video claimed on that day

    public List<string> ViralActions = new() { "follow_fb", "share_tw", "dl_other|Other game" };

    public long PromoEnd;                              // unix seconds; 0 = no promo (the key is not sent)
    public bool EarlybirdBought;
    public bool FreeBuyAvailable;                      // sent as freebuy=0 (client: freeBuy = freebuy=="0")
    public int Cohorte = 1, Pastille;

    public List<string> Receipts = new();              // receipts credited
    public List<string> BankErrors = new();
    public string? PushToken, Fbid, Gpid, Churn;
}
