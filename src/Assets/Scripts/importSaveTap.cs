/*
 * Restores a player's progress from a save code typed into an input field. The code is Base64
 * text, decrypted with AES in CBC mode with PKCS7 padding, using a key and IV built from fixed
 * strings. The plaintext holds money, money range and majols, separated by the letter 'e'. On
 * success these values replace those in startup and the labels are refreshed. On any failure the
 * field is cleared and its placeholder shows a red error.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.UI;

public class importSaveTap : MonoBehaviour {
	
	private Text moneyText;
	private Text majolsText;
	public InputField saveInputField;
	private const string _securityKey = "SECURITY_KEY_PLACEHOLDER";

	// Use this for initialization
	void Start () {
		
		moneyText = GameObject.Find("Canvas/moneyText").GetComponent<Text> ();
		majolsText = GameObject.Find("Canvas/majolsText").GetComponent<Text> ();

	}
	
	void OnMouseDown () {
		
		try {
				
			string savedInfoDecrypted = DecryptStringAES (saveInputField.text);
			
			// DecryptStringFromBytes returns "keyError" when decryption or reading fails, so that
			// value is handled as an invalid code rather than as save data.
			if (savedInfoDecrypted != "keyError") {
				
				print ("Decrypted successfully: "+savedInfoDecrypted);
				
				// For example, "5000e2e30" gives money 5000, range 2 and majols 30. Fewer than
				// three parts, or a part that is not a number, throws and ends in the catch below;
				// any extra parts are ignored.
				string[] splitSavedInfoDecrypted = savedInfoDecrypted.Split ('e');
				
				startup.money = Convert.ToInt64 (splitSavedInfoDecrypted [0]);
				startup.moneyRange = Convert.ToInt32 (splitSavedInfoDecrypted [1]);
				startup.majols = Convert.ToInt32 (splitSavedInfoDecrypted [2]);
			

				// This runs only after all three values are set, so the label and the range check
				// use the restored money.
				checkUnits.checkUnitChange (moneyText);
				moneyFunctions.checkMoneyRangeIncrease ();
				majolsText.text = startup.majols.ToString ();
				
				saveInputField.text = string.Empty;
				saveInputField.placeholder.GetComponent<Text> ().text = "Success!";	
				saveInputField.placeholder.GetComponent<Text> ().color = new Color (0, 0.6f, 0, 1);
				saveInputField.placeholder.GetComponent<Text> ().fontSize = 24;
				
			} else {
				saveInputField.text = string.Empty;
				saveInputField.placeholder.GetComponent<Text> ().text = "Invalid save code";	
				saveInputField.placeholder.GetComponent<Text> ().color = Color.red;	
				saveInputField.placeholder.GetComponent<Text> ().fontSize = 24;
			}
			
		} catch (Exception) {
			// Bad Base64, empty input (which throws on the empty byte array) and malformed
			// payloads all end here and get the same message as a wrong key.
			saveInputField.text = string.Empty;
			saveInputField.placeholder.GetComponent<Text> ().text = "Invalid save code";	
			saveInputField.placeholder.GetComponent<Text> ().color = Color.red;	
			saveInputField.placeholder.GetComponent<Text> ().fontSize = 24;
			
		}
	}
	
	/// <summary>
	/// Decodes the Base64 text and decrypts it with a key and IV taken as the UTF-8 bytes of fixed
	/// strings; a decode failure throws to the caller.
	/// </summary>
	public static string DecryptStringAES(string cipherText) {
		
		var keybytes = System.Text.Encoding.UTF8.GetBytes("KEYPLACEHOLDER16");
		var iv = System.Text.Encoding.UTF8.GetBytes("IVPLACEHOLDER016");
		var encrypted = Convert.FromBase64String(cipherText);
		var decriptedFromJavascript = DecryptStringFromBytes(encrypted, keybytes, iv);
		
		return string.Format(decriptedFromJavascript);
		
	}
	
	
	/// <summary>
	/// Throws on null or empty arguments, while any failure during decryption or reading returns
	/// "keyError" instead of throwing.
	/// </summary>
	private static string DecryptStringFromBytes(byte[] cipherText, byte[] key, byte[] iv) {
		
		// Check arguments.
		if (cipherText == null || cipherText.Length <= 0) {
			
			throw new ArgumentNullException("cipherText");
			
		}
		
		if (key == null || key.Length <= 0) {
			
			throw new ArgumentNullException("key");
			
		}
		
		if (iv == null || iv.Length <= 0) {
			
			throw new ArgumentNullException("key");
			
		}
		
		// Declare the string used to hold
		// the decrypted text.
		string plaintext = null;
		
		// Create an RijndaelManaged object
		// with the specified key and IV.
		using (var rijAlg = new RijndaelManaged { Mode = CipherMode.CBC, Padding = PaddingMode.PKCS7, FeedbackSize = 128, Key = key, IV = iv }) {
			
			// Create a decrytor to perform the stream transform.
			var decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);
			
			// Create the streams used for decryption.
			try {
				
				using (var msDecrypt = new MemoryStream(cipherText)) {
					
					using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read)) {;
						
						using (var srDecrypt = new StreamReader(csDecrypt)) {
							
							// Read the decrypted bytes from the decrypting stream
							// and place them in a string.
							plaintext = srDecrypt.ReadToEnd();
							
						}
					}
				}
				
			} catch {
				// A wrong key, corrupted data or bad padding all end here.
				plaintext = "keyError";
			}
			
		}
		
		return plaintext;
	}
}
