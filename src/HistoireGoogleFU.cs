/*
 * Runs a visual-novel story screen. It asks a server for the player's position and stitches the
 * response pieces into a JSON array. That array is loaded into an HistoireDB, and the current row
 * is drawn as background, character and foreground layers plus one interface panel chosen by
 * screen type. A tap goes through next(), which checks end-of-story, connection and version flags
 * before spending energy. The energy callback returns the next server position, and the same
 * JSON-building path redraws the screen. Update runs the typewriter reveal every frame, and during
 * cutscenes a countdown with timed QTE buttons; the current and previous rows, the position
 * numbers, the token table and the layer objects are shared by all of these.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using SimpleJSON;
using System;
using System.Globalization;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;

/// <summary>
/// Awake stores the instance in a static field. Other scripts then reach the live component through
/// GetInstance rather than a scene lookup.
/// </summary>
public class HistoireGoogleFU : MonoBehaviour
{
    // Public
    private static HistoireGoogleFU Instance;
    /// <summary>
    /// Used as part of the analytics progress string and of the influence preference keys, e.g.
    /// "influence_Otome-histoire1_chapitre_3".
    /// </summary>
    public string histoire = "Otome-histoire1";
    public string histoireFallback = "Otome-histoire1";
    /// <summary>
    /// Replaced by a new HistoireDB in Start and refilled from each server response by LoadJSON.
    /// Rows are looked up by keys of the form "PHRASE_chapitre_scene_phrase".
    /// </summary>
    public HistoireDB H;
    /// <summary>
    /// chapitre, scene and phrase together name the current row. They are overwritten from the
    /// server reply in both LoadAndPlayScreen and nextCallback.
    /// </summary>
    [HideInInspector]
    public int chapitre = 1;
    [HideInInspector]
    public int scene = 1;
    [HideInInspector]
    public int phrase = 1;
    /// <summary>
    /// On a choice screen this holds the phrase number of option B. ClickOnChoix copies it into
    /// phrase when the second option is picked.
    /// </summary>
    [HideInInspector]
    public int phrase2 = 0;
    /// <summary>
    /// One of "dialogue", "choix", "input", "viral", "time" or "cutscene". It decides which panel
    /// DisplayInterfaceGUI shows.
    /// </summary>
    [HideInInspector]
    public string ecranType = "dialogue";
    /// <summary>
    /// The row on screen, with tokens substituted by ReplaceTokens. Calques and several click
    /// handlers read and write its fields directly.
    /// </summary>
    [HideInInspector]
    public HistoireDBRow ecran = null;
    /// <summary>
    /// The row shown before ecran. Calques compares against it to keep unchanged layers. While it
    /// is null, every layer is created fresh.
    /// </summary>
    [HideInInspector]
    public HistoireDBRow previousEcran = null;
    /// <summary>
    /// Posted with the current language. The reply must carry chapitre, scene, phrase, phrase2,
    /// influence and info, and may add alternative and secret.
    /// </summary>
    public string urlGetProgressAndInfo = "gateway.php?action=histoire_progress";
    /// <summary>
    /// Blocks re-entry into next while an energy decrease is pending. Every early return in next
    /// clears it, and so does the energy callback.
    /// </summary>
    public bool nextInProgress = false;
    public GameObject MainCamera;
    public GameObject Backgrounds;
    public GameObject Foregrounds;
    public GameObject Characters;
    /// <summary>
    /// While true, Update neither advances the typewriter nor writes the dialogue label. Choice and
    /// QTE clicks set it; nextCallback clears it for the new screen.
    /// </summary>
    private bool tw_off = false; // Mute next
    /// <summary>
    /// Set only by DisplayInterfaceGUI for cutscene rows. It switches on the countdown and QTE
    /// block in Update.
    /// </summary>
    public bool inCutScene = false;
    /// <summary>
    /// These objects are hidden when a cutscene screen is drawn and shown again when its duration
    /// runs out.
    /// </summary>
    public GameObject[] cutSceneHideGO;
    /// <summary>
    /// At 20, a 60-character line takes 3 seconds to reveal fully.
    /// </summary>
    public float tw_charsPerSecond = 20f; // in second
	
    // Private
    private string textOnScreen = string.Empty;
    /// <summary>
    /// Seconds since the current screen was drawn. Setting it to 1000000 makes the next
    /// TypeWriterEffect show the whole text at once.
    /// </summary>
    private float effect_timeElapsed = 0; // en s
    /// <summary>
    /// Set by TypeWriterEffect once the full text is shown. ClickOnPnjTexte uses it to choose
    /// between advancing and skipping the reveal.
    /// </summary>
    public bool tw_finish;
    /// <summary>
    /// The influence total from the last server reply, returned unchanged by GetInfluence.
    /// </summary>
    private int influenceServer;
    /// <summary>
    /// BG_tmp is the extra copy used for the blur crossfade of one background slot. It is destroyed
    /// at the start of every Calques call.
    /// </summary>
    private GameObject BG1, BG2, BG3, BG4, BG_tmp;
    private GameObject FG1, FG2, FG3, FG4;
    private GameObject CH1, CH2, CH3, CH4;
    /// <summary>
    /// Each flag marks that the previous screen crossfaded that slot. The flag forces the slot to
    /// be rebuilt on the next screen and clears the fade left on the previous row.
    /// </summary>
    private bool BG1Transition = false, BG2Transition = false, BG3Transition = false, BG4Transition = false;
    public GameObject GainImagePopup;
    public GameObject InterfaceGUI;
    /// <summary>
    /// Looked up once in GetReferenceGUI from paths under InterfaceGUI.
    /// </summary>
    private GameObject PnjChoixGO, PnjTexteGO, PnjInputGO, PnjViralGO, PnjTimeGO;
    public GameObject PopupSecretGO;
    public GameObject PopupLongueGO;
    public GameObject PopupLongueConfirmGO;
    public GameObject PopupNewChapitre;
    public GameObject BtnPopupLongStoryGO;
    /// <summary>
    /// PnjTexteUILabel and PnjTexteText both resolve to "PnjTexte/Text". Update writes the
    /// typewriter text through PnjTexteText.
    /// </summary>
    private Text PnjNameUILabel, PnjTexteChoix1UILabel, PnjTexteChoix2UILabel, PnjTexteUILabel, PnjViralUILabel, PnjTimeUILabel, PnjTexteText;
    public Energie EnergieScript;
    public GameObject AlertTextPopup;
    // Les var qui servent à lui faire spamer moins de 5 amis
    [HideInInspector]
    public int TimeConsumingNbFilleulObjective;
    /// <summary>
    /// Zero means unset. The first "time" screen sets it to server time plus
    /// TimeConsumingTimeInHours * 3600; at 20 hours that adds 72000 seconds.
    /// </summary>
    [HideInInspector]
    public int TimeConsumingTimeStamp;
    /// <summary>
    /// When the objective is 0, a time screen sets it to this count plus the step. For example, 3 +
    /// 5 gives an objective of 8.
    /// </summary>
    public int TimeConsumingNbFilleul;
    public int TimeConsumingNbFilleulStep = 5;
    public int TimeConsumingTimeInHours = 20;
    /// <summary>
    /// True until the first server load of the session, which runs the FadeOut display exactly
    /// once.
    /// </summary>
    private bool firstPhraseSession = true;
    /// <summary>
    /// Maps a variable name, stored without its "$", to the text substituted wherever "$name"
    /// appears.
    /// </summary>
    private Dictionary<string, string> hashTokens;
    [HideInInspector]
    public Dictionary<string, int> hashImagesGains;
    [HideInInspector]
    public Dictionary<string, string> hashImagesGainsCondition;
    [HideInInspector]
    public Dictionary<string, string> hashImagesGainsConditionDesc;
    [HideInInspector]
    public List<string> arrImagesGains;
    /// <summary>
    /// Posted with the field "image" holding the gained image's name. The reply is ignored.
    /// </summary>
    public string urlUnlockImage = "gateway.php?action=imagegain_unlock";
    public string urlGetUnlockedImage = "gateway.php?action=imagegain_get";
    /// <summary>
    /// Handed to ObscuredPrefs in Awake, before any Start method reads stored values.
    /// </summary>
    public string cryptokey = "YOUR_CRYPTO_KEY";
    /// <summary>
    /// Set at a chapter end in nextCallback. CallbackLoadAndPlayScreen reads it to show the chapter
    /// popup instead of the scene fade. DisplayNewChapitre clears it.
    /// </summary>
    public bool MustDisplayNewChapter = false;
    /// <summary>
    /// Each holds the sound name last played on its channel, so a row naming the same sound does
    /// not restart it.
    /// </summary>
    private string Sound1, Sound2, Sound3, Sound4;
    /// <summary>
    /// Channel 1 alternates between GOSound1 and GOSound1b. A new track starts on one source while
    /// the other is stopped.
    /// </summary>
    private bool Sound1b = false;
    public GameObject GOSound1, GOSound1b, GOSound2, GOSound3, GOSound4;
    // CutScene system
    private float CutSceneDuration = -1;
    /// <summary>
    /// Seconds since the cutscene screen started. It is compared against each QTE's delay and
    /// duration window.
    /// </summary>
    private float timeInScreen = 0;
    // Liste des QTE lors d'une cutscene
    private List<QTE> QTEList = null;
    /// <summary>
    /// The phrase id jumped to when every QTE was tapped. QTEList stays null until the first
    /// cutscene; Update reads it only while inCutScene is true.
    /// </summary>
    private int QTEPid = 0;
    /// <summary>
    /// Two black bars built from "FG/noir" at the top and bottom of a cutscene. They slide in when
    /// it starts and out in its last 2 seconds.
    /// </summary>
    private GameObject CUTSCENE_HAUT, CUTSCENE_BAS;
    /// <summary>
    /// Makes the bars' slide-out start only once per cutscene. Calques resets it when a cutscene
    /// screen is drawn.
    /// </summary>
    private bool outCutscene = false;

    /// <summary>
    /// Runs before any Start. Preference keys and the crypto key are therefore in place before
    /// other scripts read stored values.
    /// </summary>
    void Awake()
    {
        Instance = this;
        MyPlayerPrefs.LoadKeys();
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetNewCryptoKey(cryptokey);
    }

    /// <summary>
    /// Returns the component that last ran Awake, or null before any has.
    /// </summary>
    public static HistoireGoogleFU GetInstance()
    {
        return Instance;
    }

    // Use this for initialization
    void Start()
    {
        // GUI references must exist before anything is drawn. H is created before LoadTokens
        // because LoadTokens_local walks H.Rows.
        GetReferenceGUI();
        hashTokens = new Dictionary<string, string>();
        hashImagesGains = new Dictionary<string, int>();
        hashImagesGainsCondition = new Dictionary<string, string>();
        hashImagesGainsConditionDesc = new Dictionary<string, string>();
        arrImagesGains = new List<string>();
        H = new HistoireDB();
        LoadTokens();
    }

    /// <summary>
    /// Coroutine that waits the given seconds, then asks the server for the position again and
    /// redraws.
    /// </summary>
    IEnumerator WaitAndLoadNextScreen(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        LoadAndPlayScreen();
    }

    /// <summary>
    /// Posts the language and turns the reply into one JSON document. For example, info {A} plus
    /// alternative {B} becomes {"HistoireDB":[{A},{B}]}. On failure, an alert is shown and its
    /// dismissal loads the "Main" scene.
    /// </summary>
    public void LoadAndPlayScreen()
    {
        GetWWWCrypt W = GetWWWCrypt.GetInstance(); // Get Componnent
        SortedDictionary<string, string> SD = new SortedDictionary<string, string>();
        SD.Add("langue", i18n.GetInstance().GetLangue());
        W.POST(urlGetProgressAndInfo, SD, (SD2) =>
        {
            this.chapitre = int.Parse(SD2["chapitre"]);
            this.scene = int.Parse(SD2["scene"]);
            this.phrase = int.Parse(SD2["phrase"]);
            this.phrase2 = int.Parse(SD2["phrase2"]);
            influenceServer = int.Parse(SD2["influence"]);
            string json = "{\"HistoireDB\":[";
            json += SD2["info"];
            bool choix = false;
            // The presence of an alternative row is what marks this screen as a choice. The secret
            // row is only appended to the data.
            if (SD2.ContainsKey("alternative"))
            {
                choix = true;
                json += ",";
                json += SD2["alternative"];
            }
            if (SD2.ContainsKey("secret"))
            {
                json += ",";
                json += SD2["secret"];
            }
            json += "]}";
            CallbackLoadAndPlayScreen(choix, json);
        }, () =>
        {
            Alert.GetInstance().Display(() =>
            {
                Application.LoadLevelAsync("Main");
            }, i18n.GetInstance().getTranslation("ERROR_CONNEXION_SERVER"));
        });
    }

    /// <summary>
    /// The order matters here. LoadJSON must run first so GetRow finds the new rows. Tokens are
    /// replaced before Calques so the labels show substituted text. The typewriter is reset so the
    /// new line starts from its first character.
    /// </summary>
    private void CallbackLoadAndPlayScreen(bool choix, string str)
    {
        // Get the array of Histoire, je le charge ici au lieu du lancement de l'appli,
        // Sinon avec NewHistory(), il y a un bug...
        H.LoadJSON(str);
        bool doFadeOut = false;
        if (firstPhraseSession == true)
        {
            firstPhraseSession = false;
            doFadeOut = true;
            // Runs on the first load of the session only. The later fade at phrase 1 is skipped by
            // the doFadeOut check, so the fade never runs twice.
            StartCoroutine(FadeOut.GetInstance().Display());
        }
        if (choix)
        {
            ecranType = "choix";
        }
        else
        {
            ecranType = EcranType(chapitre, scene, phrase);
        }
        // Load & display the first screen
        ecran = H.GetRow("PHRASE_" + chapitre + "_" + scene + "_" + phrase);
        ecran = ReplaceTokens(ecran);
        // Init the animation system
        effect_timeElapsed = 0f;
        tw_finish = false;

        Calques(ecran);

        // A later scene's phrase 1 fades in normally, unless the new-chapter popup is about to be
        // shown.
        if (phrase == 1 && doFadeOut == false && MustDisplayNewChapter == false)
        {
            StartCoroutine(FadeOut.GetInstance().Display());
        }
        if (MustDisplayNewChapter == true)
        {
            DisplayNewChapitre();
        }
    }

    // Label I have been Tapped ! :p
    private void next(HistoireDBRow e)
    {
        if (nextInProgress == true)
        {
            return;
        }
        nextInProgress = true;
        if (ecran == null)
        {
            nextInProgress = false;
            return;
        }
        if (ecran._NEXT == "-5")
        {
            Alert.GetInstance().Display(() =>
            {
            }, i18n.GetInstance().getTranslation("FIN_ACTUELLE_HISTOIRE"));
            nextInProgress = false;
            return;
        }
        if (ecran._NEXT == "-2" && chapitre >= Config.GetInstance().ChapitreMax)
        {
            Alert.GetInstance().Display(() =>
            {
            }, i18n.GetInstance().getTranslation("FIN_ACTUELLE_HISTOIRE"));
            nextInProgress = false;
            return;
        }
        if (!Config.GetInstance().Connected)
        {
            Alert.GetInstance().Display(() => { }, i18n.GetInstance().getTranslation("CONNEXION_EN_COURS"));
            nextInProgress = false;
            return;
        }
        if (!Config.GetInstance().VersionOK)
        {
            Confirm.GetInstance().Display(() =>
            {
                Application.OpenURL(Config.GetInstance().versionDLUrl);
            }, i18n.GetInstance().getTranslation("VERSION_OUT_OF_DATE"));
            nextInProgress = false;
            return;
        }
        MyGameAnalytics.GetInstance().LogScreen("Story");
        // The callback receives the server's next position, in the same fields as
        // LoadAndPlayScreen, and hands it to nextCallback.
        EnergieScript.Decrease((SD2) =>
        {
            nextInProgress = false;
            StartCoroutine(nextCallback(SD2));
        });
    }

    // Called from *.cs
    IEnumerator nextCallback(SortedDictionary<string, string> SD2)
    {
        if (SD2.ContainsKey("ok") && SD2["ok"] == "0")
        {
            yield return 1;
        }
        tw_off = false;
        EndEffectNOW();
        FBCaller.GetInstance().TrackLevel(chapitre);
        MyGameAnalytics.GetInstance().TrackProgress("Progress:" + histoire + ":" + chapitre.ToString("00") + ":" + scene.ToString("00") + ":" + phrase.ToString("00"));
        if (ecran._NEXT == "-2") // Fin de chapitre, preup d'un nouveau chapitre
        {
            FadeOut.GetInstance().RestoreFader();
            MustDisplayNewChapter = true;
            // The fader fades in and back out while the coroutine waits 2 seconds. The new
            // chapter's first screen therefore loads while the screen is covered.
            Fader.Instance.FadeIn(2f).FadeOut(2f);
            yield return new WaitForSeconds(2f);
        }
        else if (ecran._NEXT == "-1") // Last Screeen
        {
            FadeOut.GetInstance().RestoreFader();
            Fader.Instance.FadeIn(2f);
            yield return new WaitForSeconds(2f);
        }
        // Must be saved before CallbackLoadAndPlayScreen replaces ecran. Calques needs the old row
        // to decide which layers to keep.
        previousEcran = ecran;
        this.chapitre = int.Parse(SD2["chapitre"]);
        this.scene = int.Parse(SD2["scene"]);
        this.phrase = int.Parse(SD2["phrase"]);
        this.phrase2 = int.Parse(SD2["phrase2"]);
        influenceServer = int.Parse(SD2["influence"]);
        string json = "{\"HistoireDB\":[";
        json += SD2["info"];
        bool choix = false;
        if (SD2.ContainsKey("alternative"))
        {
            choix = true;
            json += ",";
            json += SD2["alternative"];
        }
        if (SD2.ContainsKey("secret"))
        {
            json += ",";
            json += SD2["secret"];
        }
        json += "]}";
        CallbackLoadAndPlayScreen(choix, json);
        // Update influence
        if (ecran._INFLUENCE != 0)
        {
            int influence = MyPlayerPrefs.GetInt("influence_" + histoire + "_chapitre_" + ecran._CHAPITRE, 0);
            influence += ecran._INFLUENCE;
            MyPlayerPrefs.SetInt("influence_" + histoire + "_chapitre_" + ecran._CHAPITRE, influence);
        }
        StartCoroutine(GainImage(ecran));
    }

    // Click on .....
    public void ClickOnPnjTexte()
    {
        if (this.tw_finish == true)
        {
            this.next(ecran);
        }
        else
        {
            this.effect_timeElapsed = 1000000f;
        }
    }

    /// <summary>
    /// Writes the chosen phrase id into the current row's _NEXT before advancing.
    /// </summary>
    public void ClickOnLongStory(int phraseId)
    {
        ecran._NEXT = phraseId.ToString();
        this.next(ecran);
    }

    /// <summary>
    /// pid 1 selects option B by copying phrase2 into phrase; any other value keeps option A. The
    /// row fetched here is not passed through ReplaceTokens, and tw_off freezes the text until
    /// nextCallback.
    /// </summary>
    public void ClickOnChoix(int pid)
    {
        tw_off = true;
        if (pid == 1)
        {
            phrase = phrase2;
        }
        ecran = H.GetRow("PHRASE_" + chapitre + "_" + scene + "_" + phrase);
        this.next(ecran);
    }

    /// <summary>
    /// Like ClickOnLongStory, but it also mutes the typewriter. Update calls it with QTEPid when
    /// every QTE of a cutscene was tapped.
    /// </summary>
    public void ClickOnQTE(int phraseId)
    {
        tw_off = true;
        ecran._NEXT = phraseId.ToString();
        this.next(ecran);
    }

    /// <summary>
    /// Stores the typed value under the current row's _VAR. It clears both the Text component and
    /// the InputField value so the next input screen starts empty.
    /// </summary>
    public void SubmitInputPnjTexte()
    {
        Text text = InterfaceGUI.transform.Find("PnjInput/InputField/Text").GetComponent<Text>();
        this.SaveInput(ecran._VAR, text.text);
        text.text = string.Empty;
        InterfaceGUI.transform.Find("PnjInput/InputField").GetComponent<InputField>().text = string.Empty;
        this.next(ecran);
    }

    void Update()
    {
        // The typewriter runs before the cutscene block. A forced full reveal below is therefore
        // only picked up by TypeWriterEffect on the following frame.
        if (ecran != null && tw_off == false)
        {
            effect_timeElapsed = effect_timeElapsed + Time.deltaTime;
            TypeWriterEffect();
            PnjTexteText.text = textOnScreen;
        }
        if (inCutScene == true)
        {
            CutSceneDuration -= Time.deltaTime;
            if (CutSceneDuration <= 0)
            {
                // tw_finish is set only by TypeWriterEffect. On the frame the duration expires,
                // ClickOnPnjTexte may only complete the text, and a later frame with the duration
                // still at or below 0 then advances.
                effect_timeElapsed = 1000000f;
                for (int i = 0; i < cutSceneHideGO.Length; i++)
                {
                    cutSceneHideGO[i].SetActive(true);
                }
                bool completed = true;
                // An empty QTE list never counts as completed. Only a non-empty list with every
                // entry tapped jumps to QTEPid.
                if (QTEList.Count <= 0)
                {
                    completed = false;
                }
                for (int i = 0; i < QTEList.Count; i++)
                {
                    if (QTEList[i].tapped == false)
                    {
                        completed = false;
                        break;
                    }
                }
                // Si QTE vide, on lance la suite tout simplement !
                if (completed == true)
                {
                    this.ClickOnQTE(QTEPid);
                }
                else
                {
                    this.ClickOnPnjTexte();
                }
            }
            else if (CutSceneDuration <= 2 && outCutscene == false)
            {
                outCutscene = true;
                LaunchEffects(CUTSCENE_HAUT, "out|4", "verticalout|8|9", 0, 11, false, string.Empty);
                LaunchEffects(CUTSCENE_BAS, "out|4", "verticalout|-8|9", 0, -11, false, string.Empty);
            }
            timeInScreen += Time.deltaTime;
            bool displayBtn = false;
            // Only the first untapped QTE whose window [_DELAY, _DELAY + _DURATION] contains the
            // current time is shown. The label gives the whole seconds left; for example, delay 2,
            // duration 3 at 3.4 s shows round(1.6) = 2.
            for (int i = 0; i < QTEList.Count; i++)
            {
                QTE qte = QTEList[i];
                if (qte.tapped == false && qte._DELAY <= timeInScreen && (qte._DELAY + qte._DURATION) >= timeInScreen)
                {
                    displayBtn = true;
                    GameObject btn = Config.GetInstance().QTEBtn;
                    btn.SetActive(true);
                    btn.GetComponent<RectTransform>().localPosition = new Vector2(qte._X, qte._Y);
                    btn.transform.Find("Text").GetComponent<Text>().text = Mathf.Round((qte._DELAY + qte._DURATION) - timeInScreen).ToString();
                    break;
                }
            }
            if (displayBtn == false)
            {
                Config.GetInstance().QTEBtn.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Marks as tapped the QTE whose window is open and hides the shared button. Taps with no open
    /// window change nothing.
    /// </summary>
    public void TapOnQTE()
    {
        for (int i = 0; i < QTEList.Count; i++)
        {
            QTE qte = QTEList[i];
            // Like the display loop, this skips taps already marked, so a tap marks the window shown.
            if (qte.tapped == false && qte._DELAY <= timeInScreen && (qte._DELAY + qte._DURATION) >= timeInScreen)
            {
                qte.tapped = true;
                Config.GetInstance().QTEBtn.SetActive(false);
                break;
            }
        }
    }

    /// <summary>
    /// Reveals elapsed × rate characters; at 20 per second, 1.3 seconds shows 26. Substring only
    /// runs while that count is at most the text length, because a larger count marks the reveal
    /// finished. A null text finishes at once and leaves textOnScreen null.
    /// </summary>
    void TypeWriterEffect()
    {

        if (ecran._TEXT == null)
        {
            tw_finish = true;
        }
        else if ((effect_timeElapsed * tw_charsPerSecond) > ecran._TEXT.Length)
        {
            tw_finish = true;
        }
        if (tw_finish == true)
        {
            textOnScreen = ecran._TEXT;
        }
        else
        {
            textOnScreen = ecran._TEXT.Substring(0, (int)(effect_timeElapsed * tw_charsPerSecond));
        }
    }

    /// <summary>
    /// The "$" is stripped from both name and value, so "$prenom" is stored under "prenom". The
    /// value is kept in local preferences, in the token table for immediate substitution, and sent
    /// through Token.Save.
    /// </summary>
    private void SaveInput(string varName, string varValue)
    {
        varValue = varValue.Replace("$", string.Empty).Trim();
        varName = varName.Replace("$", string.Empty);
        MyPlayerPrefs.SetString(varName, varValue); // Save locally
        hashTokens[varName] = varValue;
        Token.Save(varName, varValue);
    }

    /// <summary>
    /// Null or empty input is returned unchanged. Otherwise each "$key" is replaced by its value
    /// through plain substring replacement, in dictionary enumeration order.
    /// </summary>
    public string ReplaceTokensInString(string str)
    {
        string ret = str;
        if (ret == null || ret == string.Empty)
        {
            return ret;
        }
        foreach (string varName in hashTokens.Keys)
        {
            ret = ret.Replace(string.Concat("$", varName), hashTokens[varName]);
        }
        return ret;
    }

    /// <summary>
    /// Stops all running iTween tweens so the next screen's effects start from a still scene. A
    /// UnityException is logged rather than rethrown.
    /// </summary>
    void EndEffectNOW()
    {
        try
        {
            iTween.Stop();
        }
        catch (UnityException e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// Does nothing for an empty _IMAGEGAIN. Otherwise it records the unlock locally, loads the
    /// sprite from Resources "GAIN/&lt;name&gt;", slides the popup in and selects its share button.
    /// After a zero-second wait it starts the fill, then reports the unlock to the server and
    /// ignores the reply.
    /// </summary>
    IEnumerator GainImage(HistoireDBRow e)
    {
        if (e._IMAGEGAIN != null && e._IMAGEGAIN != string.Empty)
        {
            string name = e._IMAGEGAIN;
            MyPlayerPrefs.SetInt("imagegain_" + name, 1); // Save locally
            hashImagesGains[name] = 1;
            GameObject go = GainImagePopup.transform.Find("Image").gameObject;
            Sprite tex = Resources.Load("GAIN/" + name, typeof(Sprite)) as Sprite;
            go.GetComponent<UnityEngine.UI.Image>().sprite = tex;
            GainImagePopup.SetActive(true);
            GainImagePopup.GetComponent<TweenUIPosition>().PlayForward();
            EventSystem.current.SetSelectedGameObject(GainImagePopup.transform.Find("ShareBtn").gameObject);
            yield return new WaitForSeconds(0f);
            go.GetComponent<ImageFill>().FillItStart();
            GetWWWCrypt W = GetWWWCrypt.GetInstance(); // Get Componnent
            SortedDictionary<string, string> SD = new SortedDictionary<string, string>();
            SD.Add("image", name);
            W.POST(urlUnlockImage, SD, (SD2) =>
            {
            }, () =>
            {
            });
        }
    }

    /// <summary>
    /// Clears the flag first so the popup is shown once per chapter end. The connect popup opens
    /// only if it is available, the chapter is past 1 and no user id is known. Then the chapter is
    /// unlocked and stored under "chapitre".
    /// </summary>
    private void DisplayNewChapitre()
    {
        MustDisplayNewChapter = false;
        PopupNewChapitre.SetActive(true);
        PopupNewChapitre.transform.Find("Text").GetComponent<Text>().text = ChangeChapitre.ChapitreTitre(chapitre);
        EventSystem.current.SetSelectedGameObject(PopupNewChapitre);
        if (Config.GetInstance().FBConnectAvailable == true && chapitre > 1 && FBCaller.GetFBUserId() == null)
        {
            FBConnectPopup.GetInstance().Open();
        }
        MyGPGS.GetInstance().UnlockChapter(chapitre);
        MyPlayerPrefs.SetInt("chapitre", chapitre);
    }

    public void HideNewChapitre()
    {
        PopupNewChapitre.SetActive(false);
    }

    /// <summary>
    /// Fills only names that are not yet present, reading each from local preferences with an empty
    /// default. It seeds firstname, name and blanchette, then every row's _VAR without its "$".
    /// </summary>
    private void LoadTokens_local()
    {
        string varName = string.Empty;
        // default here
        if (hashTokens.ContainsKey("firstname") == false)
        {
            hashTokens["firstname"] = MyPlayerPrefs.GetString("firstname", string.Empty);
        }
        if (hashTokens.ContainsKey("name") == false)
        {
            hashTokens["name"] = MyPlayerPrefs.GetString("name", string.Empty);
        }
        if (hashTokens.ContainsKey("blanchette") == false)
        {
            hashTokens["blanchette"] = MyPlayerPrefs.GetString("blanchette", string.Empty);
        }
        foreach (string code in H.Rows.Keys)
        {
            varName = H.Rows[code]._VAR.Replace("$", string.Empty);
            if (varName != string.Empty && varName != null && hashTokens.ContainsKey(varName) == false)
            {
                hashTokens[varName] = MyPlayerPrefs.GetString(varName, string.Empty);
            }
        }
    }

    private void LoadTokens()
    {
        LoadTokens_local();
    }

    /// <summary>
    /// Local values are loaded first and then overwritten by the server's keys, so server values
    /// win.
    /// </summary>
    public void CallbackLoadTokens(SortedDictionary<string, string> SD)
    {
        LoadTokens_local();
        foreach (string key in SD.Keys)
        {
            hashTokens[key] = SD[key];
        }
    }

    /// <summary>
    /// The same as the dictionary overload, for a JSON object reply.
    /// </summary>
    public void CallbackLoadTokens(JSONNode T)
    {
        LoadTokens_local();
        foreach (string key in T.Keys)
        {
            hashTokens[key] = T[key].Value.ToString();
        }
    }

    /// <summary>
    /// Sums the stored influence for chapters 0 through chapitre inclusive. At chapitre 2 it adds
    /// three keys: those for chapters 0, 1 and 2.
    /// </summary>
    public int GetInfluence_local()
    {
        int influence = 0;
        for (int i = 0; i <= chapitre; i++)
        {
            influence += MyPlayerPrefs.GetInt("influence_" + histoire + "_chapitre_" + i, 0);
        }
        return influence;
    }

    public int GetInfluence()
    {
        return influenceServer;
    }

    // @param horizontalZoom = |8|9
    void LaunchEffects(GameObject go, string fade, string translation, float x, float y, bool ch, string img)
    {
        // A null layer, such as a destroyed or never-created slot, is skipped. Otherwise x and y
        // are appended to a non-empty translation. For example, "vertical|11|4" with x 0 and y 8
        // sends ["vertical","11","4","0","8"] to Translation.
        if (go == null)
        {
            return;
        }
        float characterOffsetY = 0;
        // Character layers are shifted down 2.5 units; images ending in "_zoom" are shifted 6 and
        // those ending in "_dezoom" 1. For example, y 0 with a "_zoom" image sends -6.
        if (ch)
        {
            characterOffsetY = -2.5f;
            if (img.EndsWith("_zoom"))
            {
                characterOffsetY = -6f;
            }
            if (img.EndsWith("_dezoom"))
            {
                characterOffsetY = -1f;
            }
            y += characterOffsetY;
        }

        if (translation != string.Empty)
        {
            translation = translation + "|" + x + "|" + y;
        }
        // An empty translation stays empty, so t[0] is empty and no Translation message is sent.
        string[] t = translation.Split("|".ToCharArray());
        if (t[0] != null && t[0] != string.Empty)
        {
            go.SendMessage("Translation", t);
        }
        // "in|2" sends FadeIn(2) and "out|4" sends FadeOut(4). Any other prefix, including an
        // empty fade, sends nothing.
        t = fade.Split("|".ToCharArray());
        if (t[0] == "in")
        {
            go.SendMessage("FadeIn", float.Parse(t[1], CultureInfo.InvariantCulture));
        }
        else if (t[0] == "out")
        {
            go.SendMessage("FadeOut", float.Parse(t[1], CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// Always substitutes from the _BASE fields. Replacing tokens again therefore starts from the
    /// raw text rather than from earlier output. The same row object is modified and returned.
    /// </summary>
    private HistoireDBRow ReplaceTokens(HistoireDBRow ecran)
    {
        ecran._PNJ = ReplaceTokensInString(ecran._PNJ_BASE);
        ecran._TEXT = ReplaceTokensInString(ecran._TEXT_BASE);
        return ecran;
    }

    private void GetReferenceGUI()
    {
        PnjChoixGO = InterfaceGUI.transform.Find("PnjChoix").gameObject;
        PnjTexteGO = InterfaceGUI.transform.Find("PnjTexte").gameObject;
        PnjInputGO = InterfaceGUI.transform.Find("PnjInput").gameObject;
        PnjViralGO = InterfaceGUI.transform.Find("PnjViral").gameObject;
        PnjTimeGO = InterfaceGUI.transform.Find("PnjTime").gameObject;
        PnjNameUILabel = InterfaceGUI.transform.Find("PnjName/Text").GetComponent<Text>();
        PnjTexteChoix1UILabel = InterfaceGUI.transform.Find("PnjChoix/PnjTexteChoix1/Text").GetComponent<Text>();
        PnjTexteChoix2UILabel = InterfaceGUI.transform.Find("PnjChoix/PnjTexteChoix2/Text").GetComponent<Text>();
        PnjTexteUILabel = InterfaceGUI.transform.Find("PnjTexte/Text").GetComponent<Text>();
        PnjViralUILabel = InterfaceGUI.transform.Find("PnjViral/Text").GetComponent<Text>();
        PnjTimeUILabel = InterfaceGUI.transform.Find("PnjTime/Text").GetComponent<Text>();
        PnjTexteText = InterfaceGUI.transform.Find("PnjTexte/Text").GetComponent<Text>();
    }

    /// <summary>
    /// Applies camera shake, phone vibration, zoom and translation, then rebuilds layers.
    /// Backgrounds use the "BG_flou" folder whenever a character is on the new screen. A slot is
    /// filled only if its image differs from the lower slots. It is rebuilt when there is no
    /// previous row, the image changed, character presence changed, or a crossfade ran last time.
    /// </summary>
    public void Calques(HistoireDBRow ecran)
    {
        if (ecran._VIBRATIONIMAGE)
        {
            MainCamera.SendMessage("Shake", 1f);
        }
        if (ecran._VIBRATIONTEL)
        {
            FX.Vibrate();
        }
        if (ecran._CAMERA_ZOOM != string.Empty)
        {
            CameraFX.GetInstance().orthographicSize = float.Parse(ecran._CAMERA_ZOOM, CultureInfo.InvariantCulture);
            CameraFX.GetInstance().MustZoom = true;
        }
        if (ecran._CAMERA_TRANSLATE != string.Empty)
        {
            string[] cameraTranslate = ecran._CAMERA_TRANSLATE.Split('|');
            CameraFX.GetInstance().TranslateFinish = new Vector3(float.Parse(cameraTranslate[0], CultureInfo.InvariantCulture), float.Parse(cameraTranslate[1], CultureInfo.InvariantCulture), 0);
            CameraFX.GetInstance().MustTranslate = true;
        }
        bool previousHasPNJ = PersonnageSurCetEcran(previousEcran);
        bool newHasPNJ = PersonnageSurCetEcran(ecran);
        string flou = string.Empty;
        if (newHasPNJ)
        {
            flou = "_flou";
        }
        Destroy(BG_tmp); // pour les fondu en symphonie
        if (ecran._BG1IMG != string.Empty)
        {
            if (BG1Transition == true)
            {
                previousEcran._BG1FADE = string.Empty;
            }
            if (previousEcran == null || ecran._BG1IMG != previousEcran._BG1IMG || previousHasPNJ != newHasPNJ || BG1Transition == true)
            {
                Destroy(BG1);
                BG1Transition = false;
                // Blur crossfade, used when only character presence changed. Example: a character
                // appears over the same image. BG1 is rebuilt with the old, unblurred variant, and
                // BG_tmp with the blurred one fades in over 2 s while BG1 fades out. On the next
                // screen BG_tmp is destroyed, the flag rebuilds BG1 plainly, and the fade left on
                // the previous row is cleared.
                if (previousEcran != null && previousHasPNJ != newHasPNJ && ecran._BG1IMG == previousEcran._BG1IMG && ecran._BG1FADE == string.Empty && ecran._BG1TRANSLATION == string.Empty)
                {
                    BG1Transition = true;
                    string flou2 = "_flou";
                    if (flou == "_flou")
                    {
                        flou2 = string.Empty;
                    }
                    BG1 = Calque.AddCalque(Backgrounds, "BG" + flou2 + "/" + ecran._BG1IMG, "BG", ecran._BG1X, ecran._BG1Y, 0);
                    BG_tmp = Calque.AddCalque(Backgrounds, "BG" + flou + "/" + ecran._BG1IMG, "BG", ecran._BG1X, ecran._BG1Y, 0);
                    LaunchEffects(BG_tmp, "in|2", string.Empty, ecran._BG1X, ecran._BG1Y, false, string.Empty);
                    ecran._BG1FADE = "out|2";
                }
                else
                {
                    BG1 = Calque.AddCalque(Backgrounds, "BG" + flou + "/" + ecran._BG1IMG, "BG", ecran._BG1X, ecran._BG1Y, 0);
                }
            }
            LaunchEffects(BG1, ecran._BG1FADE, ecran._BG1TRANSLATION, ecran._BG1X, ecran._BG1Y, false, string.Empty);
        }
        else
        {
            Destroy(BG1);
        }
        if (ecran._BG2IMG != string.Empty && ecran._BG2IMG != ecran._BG1IMG)
        {
            if (BG2Transition == true)
            {
                previousEcran._BG2FADE = string.Empty;
            }
            if (previousEcran == null || ecran._BG2IMG != previousEcran._BG2IMG || previousHasPNJ != newHasPNJ || BG2Transition == true)
            {
                Destroy(BG2);
                BG2Transition = false;
                if (previousEcran != null && previousHasPNJ != newHasPNJ && ecran._BG2IMG == previousEcran._BG2IMG && ecran._BG2FADE == string.Empty && ecran._BG2TRANSLATION == string.Empty)
                {
                    BG2Transition = true;
                    string flou2 = "_flou";
                    if (flou == "_flou")
                    {
                        flou2 = string.Empty;
                    }
                    BG2 = Calque.AddCalque(Backgrounds, "BG" + flou2 + "/" + ecran._BG2IMG, "BG", ecran._BG2X, ecran._BG2Y, 0);
                    BG_tmp = Calque.AddCalque(Backgrounds, "BG" + flou + "/" + ecran._BG2IMG, "BG", ecran._BG2X, ecran._BG2Y, 0);
                    BG_tmp.name = "BG 2 tmp";
                    LaunchEffects(BG_tmp, "in|2", string.Empty, ecran._BG2X, ecran._BG2Y, false, string.Empty);
                    ecran._BG2FADE = "out|2";
                }
                else
                {
                    BG2 = Calque.AddCalque(Backgrounds, "BG" + flou + "/" + ecran._BG2IMG, "BG", ecran._BG2X, ecran._BG2Y, 0);
                }
            }
            LaunchEffects(BG2, ecran._BG2FADE, ecran._BG2TRANSLATION, ecran._BG2X, ecran._BG2Y, false, string.Empty);
        }
        else
        {
            Destroy(BG2);
        }
        if (ecran._BG3IMG != string.Empty && ecran._BG3IMG != ecran._BG1IMG && ecran._BG3IMG != ecran._BG2IMG)
        {
            if (BG3Transition == true)
            {
                previousEcran._BG3FADE = string.Empty;
            }
            if (previousEcran == null || ecran._BG3IMG != previousEcran._BG3IMG || previousHasPNJ != newHasPNJ || BG3Transition == true)
            {
                Destroy(BG3);
                BG3Transition = false;
                if (previousEcran != null && previousHasPNJ != newHasPNJ && ecran._BG3IMG == previousEcran._BG3IMG && ecran._BG3FADE == string.Empty && ecran._BG3TRANSLATION == string.Empty)
                {
                    BG3Transition = true;
                    string flou2 = "_flou";
                    if (flou == "_flou")
                    {
                        flou2 = string.Empty;
                    }
                    BG3 = Calque.AddCalque(Backgrounds, "BG" + flou2 + "/" + ecran._BG3IMG, "BG", ecran._BG3X, ecran._BG3Y, 0);
                    BG_tmp = Calque.AddCalque(Backgrounds, "BG" + flou + "/" + ecran._BG3IMG, "BG", ecran._BG3X, ecran._BG3Y, 0);
                    BG_tmp.name = "BG 3 tmp";
                    LaunchEffects(BG_tmp, "in|2", string.Empty, ecran._BG3X, ecran._BG3Y, false, string.Empty);
                    ecran._BG3FADE = "out|2";
                }
                else
                {
                    BG3 = Calque.AddCalque(Backgrounds, "BG" + flou + "/" + ecran._BG3IMG, "BG", ecran._BG3X, ecran._BG3Y, 0);
                }
            }
            LaunchEffects(BG3, ecran._BG3FADE, ecran._BG3TRANSLATION, ecran._BG3X, ecran._BG3Y, false, string.Empty);
        }
        else
        {
            Destroy(BG3);
        }
        if (ecran._BG4IMG != string.Empty && ecran._BG4IMG != ecran._BG1IMG && ecran._BG4IMG != ecran._BG2IMG && ecran._BG4IMG != ecran._BG3IMG)
        {
            if (BG4Transition == true)
            {
                previousEcran._BG4FADE = string.Empty;
            }
            if (previousEcran == null || ecran._BG4IMG != previousEcran._BG4IMG || previousHasPNJ != newHasPNJ || BG4Transition == true)
            {
                Destroy(BG4);
                BG4Transition = false;
                if (previousEcran != null && previousHasPNJ != newHasPNJ && ecran._BG4IMG == previousEcran._BG4IMG && ecran._BG4FADE == string.Empty && ecran._BG4TRANSLATION == string.Empty)
                {
                    BG4Transition = true;
                    string flou2 = "_flou";
                    if (flou == "_flou")
                    {
                        flou2 = string.Empty;
                    }
                    BG4 = Calque.AddCalque(Backgrounds, "BG" + flou2 + "/" + ecran._BG4IMG, "BG", ecran._BG4X, ecran._BG4Y, 0);
                    BG_tmp = Calque.AddCalque(Backgrounds, "BG" + flou + "/" + ecran._BG4IMG, "BG", ecran._BG4X, ecran._BG4Y, 0);
                    BG_tmp.name = "BG 4 tmp";
                    LaunchEffects(BG_tmp, "in|2", string.Empty, ecran._BG4X, ecran._BG4Y, false, string.Empty);
                    ecran._BG4FADE = "out|2";
                }
                else
                {
                    BG4 = Calque.AddCalque(Backgrounds, "BG" + flou + "/" + ecran._BG4IMG, "BG", ecran._BG4X, ecran._BG4Y, 0);
                }
            }
            LaunchEffects(BG4, ecran._BG4FADE, ecran._BG4TRANSLATION, ecran._BG4X, ecran._BG4Y, false, string.Empty);
        }
        else
        {
            Destroy(BG4);
        }
        // Characters are rebuilt only when their image changes. Their translation is relaunched on
        // every screen with the character offset, and the last argument gives slots 0 to 3 their
        // order.
        if (ecran._PNJ1IMG != string.Empty)
        {
            if (previousEcran == null || ecran._PNJ1IMG != previousEcran._PNJ1IMG)
            {
                Destroy(CH1);
                CH1 = Calque.AddCalque(Characters, "CH/" + ecran._PNJ1IMG, "CH", ecran._PNJ1X, ecran._PNJ1Y, 0);
            }
            LaunchEffects(CH1, string.Empty, ecran._PNJ1TRANSLATION, ecran._PNJ1X, ecran._PNJ1Y, true, ecran._PNJ1IMG);
        }
        else
        {
            Destroy(CH1);
        }
        if (ecran._PNJ2IMG != string.Empty)
        {
            if (previousEcran == null || ecran._PNJ2IMG != previousEcran._PNJ2IMG)
            {
                Destroy(CH2);
                CH2 = Calque.AddCalque(Characters, "CH/" + ecran._PNJ2IMG, "CH", ecran._PNJ2X, ecran._PNJ2Y, 1);
            }
            LaunchEffects(CH2, string.Empty, ecran._PNJ2TRANSLATION, ecran._PNJ2X, ecran._PNJ2Y, true, ecran._PNJ2IMG);
        }
        else
        {
            Destroy(CH2);
        }
        if (ecran._PNJ3IMG != string.Empty)
        {
            if (previousEcran == null || ecran._PNJ3IMG != previousEcran._PNJ3IMG)
            {
                Destroy(CH3);
                CH3 = Calque.AddCalque(Characters, "CH/" + ecran._PNJ3IMG, "CH", ecran._PNJ3X, ecran._PNJ3Y, 2);
            }
            LaunchEffects(CH3, string.Empty, ecran._PNJ3TRANSLATION, ecran._PNJ3X, ecran._PNJ3Y, true, ecran._PNJ3IMG);
        }
        else
        {
            Destroy(CH3);
        }
        if (ecran._PNJ4IMG != string.Empty)
        {
            if (previousEcran == null || ecran._PNJ4IMG != previousEcran._PNJ4IMG)
            {
                Destroy(CH4);
                CH4 = Calque.AddCalque(Characters, "CH/" + ecran._PNJ4IMG, "CH", ecran._PNJ4X, ecran._PNJ4Y, 3);
            }
            LaunchEffects(CH4, string.Empty, ecran._PNJ4TRANSLATION, ecran._PNJ4X, ecran._PNJ4Y, true, ecran._PNJ4IMG);
        }
        else
        {
            Destroy(CH4);
        }

        // Foregrounds are rebuilt only when the image changes. Their fade and translation are
        // relaunched each screen, in order 1 to 4.
        if (ecran._FG1IMG != string.Empty)
        {
            if (previousEcran == null || ecran._FG1IMG != previousEcran._FG1IMG)
            {
                Destroy(FG1);
                FG1 = Calque.AddCalque(Foregrounds, "FG/" + ecran._FG1IMG, "FG", ecran._FG1X, ecran._FG1Y, 1);
            }
            LaunchEffects(FG1, ecran._FG1FADE, ecran._FG1TRANSLATION, ecran._FG1X, ecran._FG1Y, false, string.Empty);
        }
        else
        {
            Destroy(FG1);
        }
        if (ecran._FG2IMG != string.Empty)
        {
            if (previousEcran == null || ecran._FG2IMG != previousEcran._FG2IMG)
            {
                Destroy(FG2);
                FG2 = Calque.AddCalque(Foregrounds, "FG/" + ecran._FG2IMG, "FG", ecran._FG2X, ecran._FG2Y, 2);
            }
            LaunchEffects(FG2, ecran._FG2FADE, ecran._FG2TRANSLATION, ecran._FG2X, ecran._FG2Y, false, string.Empty);
        }
        else
        {
            Destroy(FG2);
        }
        if (ecran._FG3IMG != string.Empty)
        {
            if (previousEcran == null || ecran._FG3IMG != previousEcran._FG3IMG)
            {
                Destroy(FG3);
                FG3 = Calque.AddCalque(Foregrounds, "FG/" + ecran._FG3IMG, "FG", ecran._FG3X, ecran._FG3Y, 3);
            }
            LaunchEffects(FG3, ecran._FG3FADE, ecran._FG3TRANSLATION, ecran._FG3X, ecran._FG3Y, false, string.Empty);
        }
        else
        {
            Destroy(FG3);
        }
        if (ecran._FG4IMG != string.Empty)
        {
            if (previousEcran == null || ecran._FG4IMG != previousEcran._FG4IMG)
            {
                Destroy(FG4);
                FG4 = Calque.AddCalque(Foregrounds, "FG/" + ecran._FG4IMG, "FG", ecran._FG4X, ecran._FG4Y, 4);
            }
            LaunchEffects(FG4, ecran._FG4FADE, ecran._FG4TRANSLATION, ecran._FG4X, ecran._FG4Y, false, string.Empty);
        }
        else
        {
            Destroy(FG4);
        }
        // DisplayInterfaceGUI sets inCutScene. It must run before the check below so the cutscene
        // bars follow the new screen's type.
        DisplayInterfaceGUI(ecran);
        if (inCutScene == true)
        {
            outCutscene = false;
            for (int i = 0; i < cutSceneHideGO.Length; i++)
            {
                cutSceneHideGO[i].SetActive(false);
            }
            // Both bars start at the FG4 coordinates and slide vertically into place over the
            // scene.
            CUTSCENE_HAUT = Calque.AddCalque(Foregrounds, "FG/noir", "FG", ecran._FG4X, ecran._FG4Y, 4);
            CUTSCENE_BAS = Calque.AddCalque(Foregrounds, "FG/noir", "FG", ecran._FG4X, ecran._FG4Y, 4);
            LaunchEffects(CUTSCENE_HAUT, "in|3", "vertical|11|4", 0, 8, false, string.Empty);
            LaunchEffects(CUTSCENE_BAS, "in|3", "vertical|-11|4", 0, -8, false, string.Empty);
        }
        else
        {
            Destroy(CUTSCENE_HAUT);
            Destroy(CUTSCENE_BAS);
        }
        # region sounds
        if (ecran._SOUND1 != string.Empty)
        {
            // A changed track starts on whichever channel-1 source is idle and stops the other
            // one, then flips Sound1b. An empty name stops GOSound1 and forgets the name.
            if (ecran._SOUND1 != Sound1)
            {
                if (Sound1b == false)
                {
                    SoundManager.PlaySound(GOSound1, ecran._SOUND1, ecran._SOUND1_VOLUME);
                    SoundManager.StopSound(GOSound1b);
                }
                else
                {
                    SoundManager.PlaySound(GOSound1b, ecran._SOUND1, ecran._SOUND1_VOLUME);
                    SoundManager.StopSound(GOSound1);
                }
                Sound1 = ecran._SOUND1;
                Sound1b = !Sound1b;
            }
        }
        else
        {
            SoundManager.StopSound(GOSound1);
            Sound1 = string.Empty;
        }
        // Channels 2 to 4 pass the previously played name to LaunchSoundIfNeeded, then record the
        // new one.
        SoundManager.LaunchSoundIfNeeded(ecran._SOUND2, Sound2, GOSound2, ecran._SOUND2_VOLUME);
        Sound2 = ecran._SOUND2;
        SoundManager.LaunchSoundIfNeeded(ecran._SOUND3, Sound3, GOSound3, ecran._SOUND3_VOLUME);
        Sound3 = ecran._SOUND3;
        SoundManager.LaunchSoundIfNeeded(ecran._SOUND4, Sound4, GOSound4, ecran._SOUND4_VOLUME);
        Sound4 = ecran._SOUND4;
        #endregion
    }

    /// <summary>
    /// Shows the name label first and hides it at the end if its text is empty. Exactly one panel
    /// is then enabled according to ecranType, and inCutScene is reset to false unless the screen
    /// is a cutscene.
    /// </summary>
    private void DisplayInterfaceGUI(HistoireDBRow ecran)
    {
        PnjNameUILabel.transform.parent.gameObject.SetActive(true);
        PnjNameUILabel.text = ReplaceTokensInString(ecran._PNJ);
        BtnPopupLongStoryGO.SetActive(false);
        PnjChoixGO.transform.parent.gameObject.SetActive(true);
        inCutScene = false;
        if (ecranType == "cutscene")
        {
            PnjChoixGO.transform.parent.gameObject.SetActive(false);
            PnjChoixGO.SetActive(false);
            PnjTexteGO.SetActive(false);
            PnjInputGO.SetActive(false);
            PnjViralGO.SetActive(false);
            PnjTimeGO.SetActive(false);
            // CutScene
            inCutScene = true;
            // _TYPE has the form "cutscene,<seconds>". For example, "cutscene,12" gives 12
            // seconds.
            CutSceneDuration = float.Parse(ecran._TYPE.Split(","[0])[1], CultureInfo.InvariantCulture);
            // _QTE
            QTEList = new List<QTE>();
            QTEPid = 0;
            timeInScreen = 0;
            // _QTE is pipe-separated. Every field but the last builds a QTE, and the last is the
            // phrase id to jump to. For example, "a|b|42" gives two QTEs and QTEPid 42.
            if (ecran._QTE != string.Empty)
            {
                string[] qteFields = ecran._QTE.Split("|"[0]);
                for (int i = 0; i < qteFields.Length - 1; i++)
                {
                    QTEList.Add(new QTE(qteFields[i]));
                }
                QTEPid = int.Parse(qteFields[qteFields.Length - 1]);
            }
        }
        else if (ecranType == "choix")
        {
            PnjChoixGO.SetActive(true);
            PnjTexteGO.SetActive(false);
            PnjInputGO.SetActive(false);
            PnjViralGO.SetActive(false);
            PnjTimeGO.SetActive(false);
            // Option A is the row at phrase and option B the row at phrase2, both with tokens
            // substituted.
            PnjTexteChoix1UILabel.text = "A) " + ReplaceTokensInString(H.GetRow("PHRASE_" + chapitre + "_" + scene + "_" + phrase)._TEXT);
            PnjTexteChoix2UILabel.text = "B) " + ReplaceTokensInString(H.GetRow("PHRASE_" + chapitre + "_" + scene + "_" + phrase2)._TEXT);
        }
        else if (ecranType == "input")
        {
            PnjChoixGO.SetActive(false);
            PnjTexteGO.SetActive(false);
            PnjInputGO.SetActive(true);
            PnjViralGO.SetActive(false);
            PnjTimeGO.SetActive(false);
        }
        else if (ecranType == "viral")
        {
            PnjChoixGO.SetActive(false);
            PnjTexteGO.SetActive(false);
            PnjInputGO.SetActive(false);
            PnjViralGO.SetActive(true);
            PnjTimeGO.SetActive(false);
            PnjNameUILabel.text = string.Empty;
            PnjViralUILabel.text = ReplaceTokensInString(H.GetRow("PHRASE_" + chapitre + "_" + scene + "_" + phrase)._TEXT);
        }
        else if (ecranType == "time")
        {
            PnjChoixGO.SetActive(false);
            PnjTexteGO.SetActive(false);
            PnjInputGO.SetActive(false);
            PnjViralGO.SetActive(false);
            PnjTimeGO.SetActive(true);
            // The server time arrives later in a coroutine, so the callback checks for 0 again
            // before setting the deadline.
            if (TimeConsumingTimeStamp == 0)
                StartCoroutine(GetTimeStamp.GetInstance().GetServerTime((t) => { if (TimeConsumingTimeStamp == 0) TimeConsumingTimeStamp = t + TimeConsumingTimeInHours * 3600; }));
            if (TimeConsumingNbFilleulObjective == 0)
                TimeConsumingNbFilleulObjective = TimeConsumingNbFilleul + TimeConsumingNbFilleulStep;
            PnjNameUILabel.text = string.Empty;
            PnjTimeUILabel.text = ReplaceTokensInString(H.GetRow("PHRASE_" + chapitre + "_" + scene + "_" + phrase)._TEXT);
        }
        else
        {
            if (ecran._TYPE.StartsWith("histoiresecrete"))
            {
                string[] typeFields = ecran._TYPE.Split(","[0]);
                int isAlreadyUpdated = MyPlayerPrefs.GetInt("chapitre-" + typeFields[1], 0);
                if (isAlreadyUpdated == 0)
                {
                    PopupSecretGO.GetComponent<TweenUIPosition>().PlayForward();
                    PopupSecretGO.transform.Find("SecretStoryButton").GetComponent<SecretStoryBtn>().histoireFile = typeFields[1];
                }
            }
            if (ecran._TYPE.StartsWith("secret"))
            {
                string[] typeFields = ecran._TYPE.Split(","[0]);
                PopupLongueGO.GetComponent<LongStoryExpli>().Open();
                PopupLongueConfirmGO.GetComponent<LongStory>().Init(int.Parse(typeFields[1]), typeFields[3], int.Parse(typeFields[4]));
                BtnPopupLongStoryGO.SetActive(true);
            }
            PnjChoixGO.SetActive(false);
            PnjTexteGO.SetActive(true);
            PnjInputGO.SetActive(false);
            PnjViralGO.SetActive(false);
            PnjTimeGO.SetActive(false);
            // The label receives the current typewriter text. Update keeps overwriting it each
            // frame while the typewriter runs.
            PnjTexteUILabel.text = textOnScreen;
        }
        if (PnjNameUILabel.text == string.Empty)
        {
            PnjNameUILabel.transform.parent.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Checks in this order: "viral", "time", a non-empty _VAR (input), then a "cutscene" prefix;
    /// anything else is dialogue. Choice screens are never returned here, because the caller
    /// detects them from the server reply.
    /// </summary>
    public string EcranType(int chapitre, int scene, int phrase)
    {
        HistoireDBRow row = H.GetRow("PHRASE_" + chapitre + "_" + scene + "_" + phrase);
        if (row._TYPE == "viral")
        {
            return "viral";
        }
        else if (row._TYPE == "time")
        {
            return "time";
        }
        else if (row._VAR != string.Empty && row._VAR != null)
        {
            return "input";
        }
        else if (row._TYPE.StartsWith("cutscene"))
        {
            return "cutscene";
        }
        else
        {
            return "dialogue";
        }
    }

    /// <summary>
    /// Null gives false. A character slot counts when it has an image and its translation is not
    /// one of the three exit moves, so a character leaving the screen does not count as present.
    /// Any one counting slot is enough.
    /// </summary>
    public bool PersonnageSurCetEcran(HistoireDBRow ecran)
    {
        if (ecran == null)
        {
            return false;
        }
        bool persSurEcran = false;
        if (ecran._PNJ1IMG != string.Empty && ecran._PNJ1TRANSLATION != "horizontalout|-16|3" && ecran._PNJ1TRANSLATION != "horizontalout|16|3" && ecran._PNJ1TRANSLATION != "verticalout|16|3")
        {
            persSurEcran = true;
        }
        else if (ecran._PNJ2IMG != string.Empty && ecran._PNJ2TRANSLATION != "horizontalout|-16|3" && ecran._PNJ2TRANSLATION != "horizontalout|16|3" && ecran._PNJ2TRANSLATION != "verticalout|16|3")
        {
            persSurEcran = true;
        }
        else if (ecran._PNJ3IMG != string.Empty && ecran._PNJ3TRANSLATION != "horizontalout|-16|3" && ecran._PNJ3TRANSLATION != "horizontalout|16|3" && ecran._PNJ3TRANSLATION != "verticalout|16|3")
        {
            persSurEcran = true;
        }
        else if (ecran._PNJ4IMG != string.Empty && ecran._PNJ4TRANSLATION != "horizontalout|-16|3" && ecran._PNJ4TRANSLATION != "horizontalout|16|3" && ecran._PNJ4TRANSLATION != "verticalout|16|3")
        {
            persSurEcran = true;
        }
        return persSurEcran;
    }
}
