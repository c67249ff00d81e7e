/*
 * Holds one story line parsed from a SimpleJSON node. It carries the chapter, scene and phrase
 * position, the text and speaker, the next entry, influence data, and four PNJ, four BG and four
 * FG image slots, each with position, fade and translation values. It also carries four sounds
 * with their volumes and the camera and qte strings. The constructor fills every field at once and
 * builds _KEY from the position; HistoireDB stores and looks up rows by that key. Numbers come
 * from SimpleJSON's AsInt, AsFloat and AsBool, so a missing value becomes 0 or false, except the
 * sound volumes, which fall back to 1.
 */
using UnityEngine;
using SimpleJSON;


public class HistoireDBRow {
    /// <summary>
    /// Built as PHRASE_&lt;chapitre&gt;_&lt;scene&gt;_&lt;phrase&gt;, so two rows with the same
    /// three numbers share a key.
    /// </summary>
    public string _KEY;
    public int _CHAPITRE;
    public int _SCENE;
    public int _PHRASE;
    /// <summary>
    /// Raw string from the next entry, kept unparsed.
    /// </summary>
    public string _NEXT;
    public string _TEXT;
    public string _PNJ;
    /// <summary>
    /// _TEXT_BASE and _PNJ_BASE receive the same JSON values as _TEXT and _PNJ. Because they are
    /// separate fields, assigning a new string to one pair leaves the other unchanged.
    /// </summary>
    public string _TEXT_BASE;
    public string _PNJ_BASE;
    public string _VAR;
    public string _TYPE;
    /// <summary>
    /// Integer read from influence; 0 when the key is absent.
    /// </summary>
    public int _INFLUENCE;
    /// <summary>
    /// Kept as the raw influencecondition string.
    /// </summary>
    public string _INFLUENCECONDITION;
    /// <summary>
    /// Both flags come from AsBool, so an absent key reads as false.
    /// </summary>
    public bool _VIBRATIONTEL;
    public bool _VIBRATIONIMAGE;
    public string _IMAGEGAIN;
    /// <summary>
    /// Each PNJ, BG and FG slot has the same five fields: an image name, float X and Y that read 0
    /// when absent, and fade and translation strings kept as raw text.
    /// </summary>
    public string _PNJ1IMG;
    public float _PNJ1X;
    public float _PNJ1Y;
    public string _PNJ1FADE;
    public string _PNJ1TRANSLATION;
    /// <summary>
    /// Second PNJ slot, with the same layout as the first.
    /// </summary>
    public string _PNJ2IMG;
    public float _PNJ2X;
    public float _PNJ2Y;
    public string _PNJ2FADE;
    public string _PNJ2TRANSLATION;
    public string _PNJ3IMG;
    public float _PNJ3X;
    public float _PNJ3Y;
    public string _PNJ3FADE;
    public string _PNJ3TRANSLATION;
    public string _PNJ4IMG;
    public float _PNJ4X;
    public float _PNJ4Y;
    public string _PNJ4FADE;
    public string _PNJ4TRANSLATION;
    /// <summary>
    /// BG slots 1 to 4, laid out like the PNJ slots.
    /// </summary>
    public string _BG1IMG;
    public float _BG1X;
    public float _BG1Y;
    public string _BG1FADE;
    public string _BG1TRANSLATION;
    public string _BG2IMG;
    public float _BG2X;
    public float _BG2Y;
    public string _BG2FADE;
    public string _BG2TRANSLATION;
    public string _BG3IMG;
    public float _BG3X;
    public float _BG3Y;
    public string _BG3FADE;
    public string _BG3TRANSLATION;
    public string _BG4IMG;
    public float _BG4X;
    public float _BG4Y;
    public string _BG4FADE;
    public string _BG4TRANSLATION;
    /// <summary>
    /// FG slots 1 to 4, with the same layout.
    /// </summary>
    public string _FG1IMG;
    public float _FG1X;
    public float _FG1Y;
    public string _FG1FADE;
    public string _FG1TRANSLATION;
    public string _FG2IMG;
    public float _FG2X;
    public float _FG2Y;
    public string _FG2FADE;
    public string _FG2TRANSLATION;
    public string _FG3IMG;
    public float _FG3X;
    public float _FG3Y;
    public string _FG3FADE;
    public string _FG3TRANSLATION;
    public string _FG4IMG;
    public float _FG4X;
    public float _FG4Y;
    public string _FG4FADE;
    public string _FG4TRANSLATION;
    /// <summary>
    /// Sound names; each pairs with the _SOUNDn_VOLUME of the same number.
    /// </summary>
    public string _SOUND1;
    public string _SOUND2;
    public string _SOUND3;
    public string _SOUND4;
    /// <summary>
    /// Camera and qte values stay strings and are empty when the key is absent.
    /// </summary>
    public string _CAMERA_ZOOM;
    public string _CAMERA_TRANSLATE;
    public string _QTE;

    /// <summary>
    /// These default to 1 rather than 0 when the JSON leaves the volume out or blank.
    /// </summary>
    public float _SOUND1_VOLUME;
    public float _SOUND2_VOLUME;
    public float _SOUND3_VOLUME;
    public float _SOUND4_VOLUME;

    public HistoireDBRow(JSONNode Node) {
        this._CHAPITRE = Node["chapitre"].AsInt;
        this._SCENE = Node["scene"].AsInt;
        this._PHRASE = Node["phrase"].AsInt;
        // Example: chapitre 2, scene 5 and phrase 7 give PHRASE_2_5_7. The key is built from the
        // already parsed ints, so a chapitre written as "02" still contributes 2.
        this._KEY = "PHRASE_" + this._CHAPITRE + "_" + this._SCENE + "_" + this._PHRASE;
        // .Value yields an empty string for an absent key, so these string fields end up empty
        // rather than null.
        this._NEXT = Node["next"].Value.ToString();
        this._TEXT = Node["text"].Value.ToString();
        this._PNJ = Node["pnj"].Value.ToString();
        this._TEXT_BASE = Node["text"].Value.ToString();
        this._PNJ_BASE = Node["pnj"].Value.ToString();
        this._TYPE = Node["type"].Value.ToString();
        this._VAR = Node["var"].Value.ToString();
        this._INFLUENCE = Node["influence"].AsInt;
        this._INFLUENCECONDITION = Node["influencecondition"].Value.ToString();
        this._VIBRATIONTEL = Node["vibrationtel"].AsBool;
        this._VIBRATIONIMAGE = Node["vibrationimage"].AsBool;
        this._IMAGEGAIN = Node["imagegain"].Value.ToString();
        this._PNJ1IMG = Node["pnj1img"].Value.ToString();
        // AsFloat gives 0 for an absent or unparsable value, so a slot without coordinates sits at
        // 0, 0.
        this._PNJ1X = Node["pnj1x"].AsFloat;
        this._PNJ1Y = Node["pnj1y"].AsFloat;
        this._PNJ1FADE = Node["pnj1fade"].Value.ToString();
        this._PNJ1TRANSLATION = Node["pnj1translation"].Value.ToString();
        this._PNJ2IMG = Node["pnj2img"].Value.ToString();
        this._PNJ2X = Node["pnj2x"].AsFloat;
        this._PNJ2Y = Node["pnj2y"].AsFloat;
        this._PNJ2FADE = Node["pnj2fade"].Value.ToString();
        this._PNJ2TRANSLATION = Node["pnj2translation"].Value.ToString();
        this._PNJ3IMG = Node["pnj3img"].Value.ToString();
        this._PNJ3X = Node["pnj3x"].AsFloat;
        this._PNJ3Y = Node["pnj3y"].AsFloat;
        this._PNJ3FADE = Node["pnj3fade"].Value.ToString();
        this._PNJ3TRANSLATION = Node["pnj3translation"].Value.ToString();
        this._PNJ4IMG = Node["pnj4img"].Value.ToString();
        this._PNJ4X = Node["pnj4x"].AsFloat;
        this._PNJ4Y = Node["pnj4y"].AsFloat;
        this._PNJ4FADE = Node["pnj4fade"].Value.ToString();
        this._PNJ4TRANSLATION = Node["pnj4translation"].Value.ToString();
        this._BG1IMG = Node["bg1img"].Value.ToString();
        this._BG1X = Node["bg1x"].AsFloat;
        this._BG1Y = Node["bg1y"].AsFloat;
        this._BG1FADE = Node["bg1fade"].Value.ToString();
        this._BG1TRANSLATION = Node["bg1translation"].Value.ToString();
        this._BG2IMG = Node["bg2img"].Value.ToString();
        this._BG2X = Node["bg2x"].AsFloat;
        this._BG2Y = Node["bg2y"].AsFloat;
        this._BG2FADE = Node["bg2fade"].Value.ToString();
        this._BG2TRANSLATION = Node["bg2translation"].Value.ToString();
        this._BG3IMG = Node["bg3img"].Value.ToString();
        this._BG3X = Node["bg3x"].AsFloat;
        this._BG3Y = Node["bg3y"].AsFloat;
        this._BG3FADE = Node["bg3fade"].Value.ToString();
        this._BG3TRANSLATION = Node["bg3translation"].Value.ToString();
        this._BG4IMG = Node["bg4img"].Value.ToString();
        this._BG4X = Node["bg4x"].AsFloat;
        this._BG4Y = Node["bg4y"].AsFloat;
        this._BG4FADE = Node["bg4fade"].Value.ToString();
        this._BG4TRANSLATION = Node["bg4translation"].Value.ToString();
        this._FG1IMG = Node["fg1img"].Value.ToString();
        this._FG1X = Node["fg1x"].AsFloat;
        this._FG1Y = Node["fg1y"].AsFloat;
        this._FG1FADE = Node["fg1fade"].Value.ToString();
        this._FG1TRANSLATION = Node["fg1translation"].Value.ToString();
        this._FG2IMG = Node["fg2img"].Value.ToString();
        this._FG2X = Node["fg2x"].AsFloat;
        this._FG2Y = Node["fg2y"].AsFloat;
        this._FG2FADE = Node["fg2fade"].Value.ToString();
        this._FG2TRANSLATION = Node["fg2translation"].Value.ToString();
        this._FG3IMG = Node["fg3img"].Value.ToString();
        this._FG3X = Node["fg3x"].AsFloat;
        this._FG3Y = Node["fg3y"].AsFloat;
        this._FG3FADE = Node["fg3fade"].Value.ToString();
        this._FG3TRANSLATION = Node["fg3translation"].Value.ToString();
        this._FG4IMG = Node["fg4img"].Value.ToString();
        this._FG4X = Node["fg4x"].AsFloat;
        this._FG4Y = Node["fg4y"].AsFloat;
        this._FG4FADE = Node["fg4fade"].Value.ToString();
        this._FG4TRANSLATION = Node["fg4translation"].Value.ToString();
        this._SOUND1 = Node["sound1"].Value.ToString();
        this._SOUND2 = Node["sound2"].Value.ToString();
        this._SOUND3 = Node["sound3"].Value.ToString();
        this._SOUND4 = Node["sound4"].Value.ToString();

        // Both a missing key and an empty value fall back to 1. Only a non-empty value is parsed,
        // so "0.5" gives 0.5 and an explicit 0 stays 0, while a blank cell gives 1.
        if (Node["sound1volume"] != null && Node["sound1volume"].Value != string.Empty) {
            this._SOUND1_VOLUME = Node["sound1volume"].AsFloat;
        } else {
            this._SOUND1_VOLUME = 1;
        }

        // Same fallback to 1 for the second sound.
        if (Node["sound2volume"] != null && Node["sound2volume"].Value != string.Empty) {
            this._SOUND2_VOLUME = Node["sound2volume"].AsFloat;
        } else {
            this._SOUND2_VOLUME = 1;
        }

        // Same fallback to 1 for the third sound.
        if (Node["sound3volume"] != null && Node["sound3volume"].Value != string.Empty) {
            this._SOUND3_VOLUME = Node["sound3volume"].AsFloat;
        } else {
            this._SOUND3_VOLUME = 1;
        }

        // Same fallback to 1 for the fourth sound.
        if (Node["sound4volume"] != null && Node["sound4volume"].Value != string.Empty) {
            this._SOUND4_VOLUME = Node["sound4volume"].AsFloat;
        } else {
            this._SOUND4_VOLUME = 1;
        }

        // Only a missing key is checked here; an empty value is kept as an empty string.
        if (Node["camerazoom"] != null) {
            this._CAMERA_ZOOM = Node["camerazoom"].Value.ToString();
        } else {
            this._CAMERA_ZOOM = string.Empty;
        }

        // Same absent-key check as camerazoom.
        if (Node["cameratranslate"] != null) {
            this._CAMERA_TRANSLATE = Node["cameratranslate"].Value.ToString();
        } else {
            this._CAMERA_TRANSLATE = string.Empty;
        }

        // qte follows the same pattern, so an absent key leaves _QTE empty.
        if (Node["qte"] != null) {
            this._QTE = Node["qte"].Value.ToString();
        } else {
            this._QTE = string.Empty;
        }
        
    }
}
