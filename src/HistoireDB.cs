/*
 * Stores story rows in a dictionary keyed by each row's _KEY, with arrKeys keeping the keys in
 * load order and nbChapitre holding the highest chapter seen. LoadResources reads a Resources
 * TextAsset, keeps its MD5 and passes the text to LoadJSON, which turns the HistoireDB array into
 * rows through AddRow.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SimpleJSON;

public class HistoireDB {
    public Dictionary<string, HistoireDBRow> Rows;
    public List<string> arrKeys;
    public string md5;
    /// <summary>
    /// Stays -1 until a row is loaded.
    /// </summary>
    public int nbChapitre = -1;
    public HistoireDB() {
        this.Rows = new Dictionary<string, HistoireDBRow>();
		this.arrKeys = new List<string>();
    }
    public bool LoadResources(string file) {
        TextAsset textAsset = Resources.Load(file) as TextAsset;
        if (textAsset == null) {
            return false;
        }
        string str = textAsset.ToString();
        this.md5 = MD5.Md5Sum(str);
        this.LoadJSON(str);
        return true;
    }
    public void LoadJSON(string str) {
        JSONNode J = JSON.Parse(str);
        int count = J["HistoireDB"].Count;

        // Rows, their keys and the chapter count are cleared for any payload other than "{}".
        if (str != "{}") {
            this.Rows.Clear();
            this.arrKeys.Clear();
            nbChapitre = -1;
        }
        for (int i = 0; i < count; i++) {
            HistoireDBRow R = new HistoireDBRow(J["HistoireDB"][i]);
            this.AddRow(R);
            // Rows with chapters 1, 3 and 2 leave nbChapitre at 3.
            nbChapitre = Mathf.Max(nbChapitre, R._CHAPITRE);
        }
    }
    public void AddRow(HistoireDBRow R) {
        // A duplicate key makes Rows.Add throw before arrKeys is touched, so the first row with
        // that key is kept and the duplicate is only logged.
        try {
            this.Rows.Add(R._KEY, R);
            this.arrKeys.Add(R._KEY);
        } catch (Exception e) {
            Debug.LogError(e);
            Debug.LogError(R._KEY + " TWICE");
        }
    }
    public HistoireDBRow GetRow(string s) {
        if (this.Rows.ContainsKey(s)) {
            return this.Rows[s];
        } else {
            // An unknown key starts loading the Main scene and the caller gets null.
            Application.LoadLevelAsync("Main");
            return null;
        }
    }
}
