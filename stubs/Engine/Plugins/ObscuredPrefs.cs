// Stand-in for the Anti-Cheat Toolkit's ObscuredPrefs (PlayerPrefs kept obscured): each value is
// XORed with the crypto key and stored as base64 in PlayerPrefs under a hashed key name.
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public static class ObscuredPrefs
    {
        const string DefaultKey = "obscured-prefs";
        static string cryptoKey = DefaultKey;

        public static void SetNewCryptoKey(string newKey)
        {
            cryptoKey = string.IsNullOrEmpty(newKey) ? DefaultKey : newKey;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, "i:" + value);
        }

        public static int GetInt(string key, int defaultValue)
        {
            string s = Get(key);
            int value;
            return s != null && s.StartsWith("i:") && int.TryParse(s.Substring(2), out value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Set(key, "s:" + value);
        }

        public static string GetString(string key, string defaultValue)
        {
            string s = Get(key);
            return s != null && s.StartsWith("s:") ? s.Substring(2) : defaultValue;
        }

        public static void DeleteKey(string key)
        {
            PlayerPrefs.DeleteKey(HashedName(key));
        }

        static void Set(string key, string plain)
        {
            PlayerPrefs.SetString(HashedName(key), Convert.ToBase64String(Xor(Encoding.UTF8.GetBytes(plain))));
        }

        // The plain text stored under key, or null when it is absent or not readable with this key.
        static string Get(string key)
        {
            string stored = PlayerPrefs.GetString(HashedName(key), string.Empty);
            if (stored == string.Empty)
                return null;
            try {
                return Encoding.UTF8.GetString(Xor(Convert.FromBase64String(stored)));
            } catch (FormatException) {
                return null;
            }
        }

        static byte[] Xor(byte[] data)
        {
            byte[] key = Encoding.UTF8.GetBytes(cryptoKey);
            byte[] result = new byte[data.Length];
            for (int i = 0; i < data.Length; i++)
                result[i] = (byte)(data[i] ^ key[i % key.Length]);
            return result;
        }

        static string HashedName(string key)
        {
            return "op_" + Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(key))).ToLowerInvariant();
        }

        internal static void Reset()
        {
            cryptoKey = DefaultKey;
        }
    }
}

// The scripts import this namespace but take nothing from it; a namespace exists in an assembly
// only through a type, hence the marker.
namespace CodeStage.AntiCheat.Storage
{
    static class NamespaceMarker { }
}
