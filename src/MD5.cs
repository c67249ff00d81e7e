/*
 * Computes the MD5 of a string's UTF-8 bytes as lowercase hexadecimal.
 */
using UnityEngine;
using System;
using System.Text;
using System.Security.Cryptography;
  
public class MD5 : MonoBehaviour {
	
	public MD5()
	{
		
	}
	
	public static string Md5Sum(string strToEncrypt)
	{
		UTF8Encoding ue = new UTF8Encoding();
		byte[] bytes = ue.GetBytes(strToEncrypt);
	 
		// hash bytes
		MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
		byte[] hashBytes = md5.ComputeHash(bytes);
	 
		// Convert the hash bytes to a string (base 16)
		string hashString = "";
	 
		for (int i = 0; i < hashBytes.Length; i++)
		{
			// Each byte is padded to two digits, so 10 gives "a" and then "0a", and 16 bytes give
			// 32 characters.
			hashString += Convert.ToString(hashBytes[i], 16).PadLeft(2, '0');
		}
	 
		return hashString.PadLeft(32, '0');
	}
}
