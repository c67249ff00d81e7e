// A stand-in for the game's server: the gateway.php actions on the per-player state.
using System.Collections.Specialized;
using System.Text.Json;

namespace GameServer;

public partial class Server
{
    static readonly int[] WheelValues = { 40, 50, 60, 70, 80, 90, 100, 110, 150 };
    int lastPartie;

    // version_ok=0, with the store page to update from, for an app older than MinVersion.
    Reply VersionCheck(Dictionary<string, string> q, Reply r)
    {
        bool ok = Version.TryParse(q.GetValueOrDefault("version"), out Version? v) && v >= Version.Parse(MinVersion);
        r.Set("version_ok", ok ? 1 : 0);
        return ok ? r : r.Set("version_url", VersionUrl);
    }

    void Handle(string action, NameValueCollection query, Dictionary<string, string> q, Player p, Reply r)
    {
        string F(string k) => q.GetValueOrDefault(k) ?? "";
        switch (action)
        {
            case "connect":
                p.Langue = F("langue") is "" ? p.Langue : F("langue");
                VersionCheck(q, r).Set("chapitre_max", Story.ChapitreMax);
                Bank(p, r);
                if (p.LastRefillDay != Today)
                {
                    p.LastRefillDay = Today;
                    int gift = Math.Max(0, MaxNrj - p.Energie);
                    p.Energie += gift;
                    if (gift > 0) r.Set("energieDuJour", gift);
                }
                Energy(p, r).Set("nbFilleuls", p.NbFilleuls);
                if (p.Tokens.Count > 0) r.Set("token", JsonSerializer.Serialize(p.Tokens, Json));
                Badges(p, r.Set("minigame", p.MiniGameDay == Today ? 0 : 1));
                r.Set("video_jour", p.VideoDuJourDay == Today ? 0 : 1);
                Promo(p, r, withTime: false);
                break;
            case "version":
                VersionCheck(q, r);
                break;
            case "histoire_progress":
                Position(p, r);
                break;
            case "histoire_spendenergie":
                Spend(p, q, r);
                break;
            case "imagegain_unlock":   // the reply must not echo `image`
                if (F("image") != "" && !p.Images.Contains(F("image"))) p.Images.Add(F("image"));
                r.Set("ok", 1);
                break;
            case "imagegain_get":      // `image` = the unlocked names, comma separated (Album reads it)
                r.Set("ok", 1).Set("image", string.Join(",", p.Images));
                break;
            case "token_save":         // the reply must not echo `token`
                if (F("token_name") != "") p.Tokens[F("token_name").Replace("$", "")] = F("token_value");
                r.Set("ok", 1);
                break;
            case "token_get":
                if (p.Tokens.TryGetValue(F("token_name"), out var value))
                    r.Set("token", JsonSerializer.Serialize(new Dictionary<string, string> { [F("token_name")] = value }, Json));
                r.Set("ok", 1);
                break;
            case "token_getall":
                if (p.Tokens.Count > 0) r.Set("token", JsonSerializer.Serialize(p.Tokens, Json));
                r.Set("ok", 1);
                break;
            case "checkMiniGame":
                r.Set("ok", p.MiniGameDay == Today ? 0 : 1);
                break;
            case "saveMiniGame":
                if (p.MiniGameDay == Today) { r.Set("ok", 0); break; }
                p.MiniGameDay = Today;
                int won = Math.Max(int.TryParse(F("nrj_win"), out int w) ? w : 0, 0);
                p.EnergieBonus += won;
                r.Set("ok", 1).Set("energie_minijeu", won).Set("minigame", 0);
                Energy(p, r);
                break;
            case "wheel_get":
                if (p.WheelPartie == 0) NewWheelRound(p, TimeSpan.Zero);
                r.Set("gain", p.WheelGain).Set("partieid", p.WheelPartie)
                 .Set("delai", Math.Max(0, (int)Math.Ceiling((p.WheelReadyAt - Now()).TotalSeconds)));
                break;
            case "wheel_play":
                if (p.WheelPartie == 0 || F("partieid") != p.WheelPartie.ToString() || Now() < p.WheelReadyAt) { r.Set("ok", 0); break; }
                p.EnergieBonus += p.WheelGain;
                p.WheelRounds++;
                NewWheelRound(p, WheelDelay);
                r.Set("ok", 1);
                Energy(p, r);
                break;
            case "videoEveryXHoursGet":
                VideoState(p, r);
                break;
            case "videoEveryXHours":
                VideoState(p, r);   // resets the day's count when needed
                if (p.VideoXCount < VideosPerDay && Now() >= p.VideoXNext)
                {
                    p.VideoXCount++;
                    p.VideoXNext = Now() + VideoInterval;
                    p.EnergieBonus += VideoGain;
                    VideoState(p, r);
                    Energy(p, r);
                }
                break;
            case "videodujour":
                if (p.VideoDuJourDay != Today) { p.VideoDuJourDay = Today; p.EnergieBonus += DailyVideoGain; r.Set("ok", 1); }
                else r.Set("ok", 0);
                Energy(p, r).Set("video_jour", 0);
                break;
            case "fblink":
                string fbid = F("fbid");
                bool free = fbid != "" && p.Fbid == null && !Players.Values.Any(o => o.Fbid == fbid);
                if (free) p.Fbid = fbid;
                r.Set("ok", free ? 1 : 0);
                break;
            case "viral_get":
                r.Set("ok", p.ViralActions.Count > 0 ? 1 : 0).Set("viralActions", string.Join(",", p.ViralActions));
                break;
            case "viral_credit":
                bool had = p.ViralActions.Remove(F("viralAct"));
                if (had) p.EnergieBonus += ViralGain;
                r.Set("ok", had ? 1 : 0);
                if (had) Energy(p, r);
                break;
            case "getfaq":
                r.Set("faq", JsonSerializer.Serialize(Faq.For(F("langue")), Json));
                break;
            case "addparrain":
                var sponsor = Players.Values.FirstOrDefault(o => o.ShortId == F("ParrainId"));
                bool linked = sponsor != null && sponsor != p && p.Parrain == null;
                if (linked) { p.Parrain = sponsor!.ShortId; sponsor.NbFilleuls++; }
                r.Set("ok", linked ? 1 : 0);
                break;
            case "getnbfilleul":
                r.Set("nb", p.NbFilleuls);
                break;
            case "push_register":      // the reply must not echo `token`
                p.PushToken = F("token");
                r.Set("ok", 1);
                break;
            case "ts_nrj":
                Promo(p, r, withTime: true);
                Badges(p, Energy(p, r).Set("minigame", p.MiniGameDay == Today ? 0 : 1));
                break;
            case "free_buy":
                r.Set("ok", p.FreeBuyAvailable ? 1 : 0);
                if (p.FreeBuyAvailable) { p.FreeBuyAvailable = false; p.EnergieBonus += Paliers[0]; Energy(p, r); }
                break;
            case "ab_get":
                if (query["ab_key"] == "bank") Bank(p, r);
                else if (p.Cohorte != 1) r.Set("cohorte", p.Cohorte);   // replaces the secret product id's last character
                r.Set("ok", 1);
                break;
            case "web_purchase_secret_check":
                string here = Story.Key(p.Chapitre, p.Scene, p.Phrase);
                bool bought = F("chapitre") + "_" + F("scene") + "_" + F("phrase") == here && p.PendingSecrets.Remove(here);
                if (bought) p.SecretsUnlocked.Add(here);
                r.Set("ok", bought ? 1 : 0);
                break;
            case "bank_error":
                p.BankErrors.Add(F("error"));
                r.Set("ok", 1);
                break;
            case "playerStats":
                p.Churn = F("churn");
                r.Set("ok", 1);
                break;
            case "pastille_clear":
                p.Pastille = 0;
                r.Set("ok", 1);
                break;
            case "moreApps":
                if (Apps().FirstOrDefault(a => a.Bundle != F("apps")) is { } app) r.Set("url", app.url).Set("img", app.icone);
                break;
            case "language":
                if (F("langue") != "") p.Langue = F("langue");
                r.Set("ok", 1);
                break;
            case "adtrial":
                r.Set("ok", 1);
                break;
            default:
                throw new HttpError(404, "unknown action " + action);
        }
    }

    /// <summary>The pastille, after the published news (actu_id: the text's md5, actu) when there is one.</summary>
    void Badges(Player p, Reply r)
    {
        if (News != null) r.Set("actu_id", Md5(News)[..8]).Set("actu", News);
        r.Set("pastille", p.Pastille);
    }

    Reply Energy(Player p, Reply r) => r.Set("energie", p.Energie).Set("energie_bonus", p.EnergieBonus);

    /// <summary>The bank block (Config.CallbackGetAbBanque): cohorte, freebuy, max_nrj, palier0..7, palier_early, bv.</summary>
    void Bank(Player p, Reply r)
    {
        r.Set("cohorte", p.Cohorte).Set("freebuy", p.FreeBuyAvailable ? 0 : 1).Set("max_nrj", MaxNrj);
        for (int i = 0; i < Paliers.Length; i++) r.Set("palier" + i, Paliers[i]);
        r.Set("palier_early", PalierEarly).Set("bv", "v1");
    }

    /// <summary>promo only for a player given a PromoEnd; while it runs, `timestamp` and never `time`.</summary>
    void Promo(Player p, Reply r, bool withTime)
    {
        bool running = p.PromoEnd > UnixNow && !p.EarlybirdBought;
        if (p.PromoEnd != 0) r.Set("promo", running);
        if (running) r.Set("fin", p.PromoEnd).Set("timestamp", UnixNow);
        else if (withTime) r.Set("time", UnixNow);
    }

    void NewWheelRound(Player p, TimeSpan delay)
    {
        p.WheelPartie = ++lastPartie;
        p.WheelGain = WheelValues[Rng.Next(WheelValues.Length)];
        p.WheelReadyAt = Now() + delay;
    }

    void VideoState(Player p, Reply r)
    {
        if (p.VideoXDay != Today) { p.VideoXDay = Today; p.VideoXCount = 0; }
        r.Set("availableToday", p.VideoXCount < VideosPerDay)
         .Set("sec", Math.Max(0, (int)Math.Ceiling((p.VideoXNext - Now()).TotalSeconds)));
    }

    /// <summary>The position block: chapitre, scene, phrase, phrase2, influence, info, [alternative], [secret].</summary>
    void Position(Player p, Reply r)
    {
        var row = Story.Row(p.Chapitre, p.Scene, p.Phrase) ?? throw new HttpError(500, "no row at " + Story.Key(p.Chapitre, p.Scene, p.Phrase));
        r.Set("chapitre", p.Chapitre).Set("scene", p.Scene).Set("phrase", p.Phrase).Set("phrase2", p.Phrase2)
         .Set("influence", p.Influence).Set("info", Story.RowJson(row));
        if (p.Phrase2 != 0) r.Set("alternative", Story.RowJson(Story.Row(p.Chapitre, p.Scene, p.Phrase2)!));
        if (Story.Secret(row) is { } s && Story.Row(p.Chapitre, p.Scene, s.target) is { } secret) r.Set("secret", Story.RowJson(secret));
    }

    /// <summary>histoire_spendenergie: checks the posted position and next, spends 1 energy (daily first),
    /// adds the influence of the row left, moves the player and answers the new screen.
    /// A position or next the story does not allow → HTTP 409 (the client alerts and reloads, then resyncs).</summary>
    void Spend(Player p, Dictionary<string, string> q, Reply r)
    {
        int.TryParse(q.GetValueOrDefault("phrase"), out int phrase);
        if (q.GetValueOrDefault("chapitre") != p.Chapitre.ToString() || q.GetValueOrDefault("scene") != p.Scene.ToString()
            || (phrase != p.Phrase && (p.Phrase2 == 0 || phrase != p.Phrase2)))
            throw new HttpError(409, "position mismatch: player at " + Story.Key(p.Chapitre, p.Scene, p.Phrase));
        var row = Story.Row(p.Chapitre, p.Scene, phrase)!;
        string next = q.GetValueOrDefault("next") ?? "";
        if (!Story.AllowedNext(row).Contains(next)) throw new HttpError(409, "next " + next + " not allowed here");
        if (Story.Secret(row) is { } s && next == s.target.ToString() && next != Story.Get(row, "next")
            && !Story.ConditionMet(s.op, p.Influence, s.value) && !p.SecretsUnlocked.Contains(Story.Key(p.Chapitre, p.Scene, phrase)))
            throw new HttpError(409, "secret step not unlocked");
        var to = Story.Target(p.Chapitre, p.Scene, next);
        if (to == null || Story.Row(to.Value.c, to.Value.s, to.Value.p) == null) throw new HttpError(409, "no row after next " + next);

        if (p.Energie + p.EnergieBonus <= 0) { r.Set("ok", 0); Energy(p, r); return; }
        if (p.Energie > 0) p.Energie--; else p.EnergieBonus--;
        int.TryParse(Story.Get(row, "influence"), out int influence);
        p.Influence += influence;
        (p.Chapitre, p.Scene, p.Phrase) = to.Value;
        p.Phrase2 = Story.Phrase2(p.Chapitre, p.Scene, p.Phrase);
        r.Set("ok", 1);
        Position(p, r);
        Energy(p, r);
    }
}
