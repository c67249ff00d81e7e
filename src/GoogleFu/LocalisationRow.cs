/*
 * Holds one row of translated text with seven language columns, and lets callers read a cell
 * either by position or by column code. The indexer and Length are for positional loops,
 * GetStringData is for name lookups, and ToString prints every cell. Both lookups return an empty
 * string when nothing matches.
 */
using System.Collections.Generic;
using System;

namespace GoogleFu{
  [Serializable]
  public class LocalisationRow : IGoogleFuRow{
    public string _fr;
    public string _en;
    public string _pt;
    public string _es;
    public string _it;
    public string _de;
    public string _pl;

    private static Dictionary<string, int> hl;


    public LocalisationRow(string __fr, string __en, string __pt, string __es, string __it, string __de, string __pl){
      _fr = __fr;
      _en = __en;
      _pt = __pt;
      _es = __es;
      _it = __it;
      _de = __de;
      _pl = __pl;
    }
    /// <summary>
    /// Fixed at 7 to match the cases 0 to 6 in GetStringDataByIndex, so a loop from 0 to Length-1
    /// reads every column.
    /// </summary>
    public int Length { get { return 7; } }
    public string this[int i] { get { return GetStringDataByIndex(i); } }
    /// <summary>
    /// Index order is fr, en, pt, es, it, de, pl. For example, 3 returns _es, while -1 or 7 falls
    /// through the switch and returns an empty string.
    /// </summary>
    public string GetStringDataByIndex(int index){
      string str = string.Empty;
      switch (index){
        case 0:
          str = _fr.ToString();
          break;
        case 1:
          str = _en.ToString();
          break;
        case 2:
          str = _pt.ToString();
          break;
        case 3:
          str = _es.ToString();
          break;
        case 4:
          str = _it.ToString();
          break;
        case 5:
          str = _de.ToString();
          break;
        case 6:
          str = _pl.ToString();
          break;
      }
      return str;
    }
    /// <summary>
    /// colID is lowercased before matching, so "DE" and "de" both return _de, and any unknown code
    /// returns an empty string.
    /// </summary>
    public string GetStringData(string colID){
      string str = string.Empty;
      switch (colID.ToLower()){
        case "fr":
          str = _fr.ToString();
          break;
        case "en":
          str = _en.ToString();
          break;
        case "pt":
          str = _pt.ToString();
          break;
        case "es":
          str = _es.ToString();
          break;
        case "it":
          str = _it.ToString();
          break;
        case "de":
          str = _de.ToString();
          break;
        case "pl":
          str = _pl.ToString();
          break;
        default:
          break;
      }

      return str;
    }
    /// <summary>
    /// Output reads "{fr : x} {en : y} ...", with a trailing space after each pair.
    /// </summary>
    override public string ToString(){
      string str = string.Empty;
      str += "{fr : " + _fr.ToString() + "} ";
      str += "{en : " + _en.ToString() + "} ";
      str += "{pt : " + _pt.ToString() + "} ";
      str += "{es : " + _es.ToString() + "} ";
      str += "{it : " + _it.ToString() + "} ";
      str += "{de : " + _de.ToString() + "} ";
      str += "{pl : " + _pl.ToString() + "} ";
      return str;
    }
  }
}
