/*
 * Lazily creates one shared instance that converts strings to and from Base64 text by XORing each
 * character with the key character at the same index, wrapping around the key. decode reverses
 * encode: decode goes Base64 to UTF-8 text and then XORs, while encode XORs first and then applies
 * UTF-8 and Base64.
 */
using UnityEngine;
using System;
using System.Text;

public class EncryptManager{
	public const string KEY = "ezYT62nC";
	private static EncryptManager instance;
	public static EncryptManager getInstance() {
		if (instance == null) {
			instance = new EncryptManager ();
		}
		return instance;
	}
	//Method to decode message.
	public string decode(string text) {
		byte[] b = System.Convert.FromBase64String (text);
		return xorMessage(System.Text.Encoding.UTF8.GetString (b));
	}
	//Method to encode message.
	public string encode(string text) {
		byte[] b = System.Text.Encoding.UTF8.GetBytes (xorMessage(text));
		return System.Convert.ToBase64String (b);
	}
	string xorMessage(string message)
	{
		try
		{
			if (message == null)
				return null;

			char[] keys = KEY.ToCharArray();
			char[] mess = message.ToCharArray();
			int ml = mess.Length;
			int kl = keys.Length;
			char[] newmess = new char[ml];
			for (int i = 0; i < ml; i++)
			{
				// With a key of length kl, message index kl wraps back to key index 0.
				newmess[i] = (char)(mess[i] ^ keys[i % kl]);
			}
			return new string(newmess);
		}
		catch (Exception)
		{
			return null;
		}
	}
}
