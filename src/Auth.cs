/*
 * Wraps one AesManaged instance to hand out random Base64 keys and IVs, and to turn UTF-8 strings
 * into Base64 ciphertext and back. Encrypt and Decrypt take the key and IV as Base64 arguments on
 * every call, so a string decrypts only with the same pair that was passed to Encrypt. Both use
 * AesManaged's default CBC mode with PKCS7 padding. Null or empty input gives an empty string,
 * while decoding or cryptographic errors are logged and rethrown.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace VN_D5_SwitchScreen {
/// <summary>
/// AES暗号化、復号化を行うクラス
/// </summary>
public class Auth  {
	private AesManaged am;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public Auth () {
		am = new AesManaged ();
	}

	/// <summary>
	/// 暗号化キーの作成
	/// </summary>
	/// <returns></returns>
	public string CreateKey () {
		// Regenerates the instance's key, but only the returned Base64 string matters, because
		// Encrypt and Decrypt build their transforms from explicit arguments.
		am.GenerateKey ();
		return Convert.ToBase64String ( am.Key );
	}

	/// <summary>
	/// 暗号化IVの作成
	/// </summary>
	/// <returns></returns>
	public string CreateIV () {
		am.GenerateIV ();
		return Convert.ToBase64String ( am.IV );
	}

	/// <summary>
	/// 暗号化する
	/// </summary>
	/// <param name="encPassword">暗号化対象パスワード</param>
	/// <param name="authKey">暗号化キー</param>
	/// <param name="authIV">暗号化IV</param>
	/// <returns></returns>
	public string Encrypt (string encPassword , string authKey , string authIV) {
		byte[] encrypted = null;

		try {
            if ( !string.IsNullOrEmpty ( encPassword ) &&
                !string.IsNullOrEmpty ( authKey ) &&
                !string.IsNullOrEmpty ( authIV ) ) {
			byte[] plain = Encoding.UTF8.GetBytes ( encPassword );
			byte[] key = Convert.FromBase64String ( authKey );
			byte[] iv = Convert.FromBase64String ( authIV );

			ICryptoTransform encryptor = am.CreateEncryptor ( key , iv );

			using (MemoryStream ms = new MemoryStream ()) {
				using (CryptoStream cs = new CryptoStream ( ms , encryptor , CryptoStreamMode.Write )) {
					cs.Write ( plain , 0 , plain.Length ); 
				}
				// The CryptoStream must be disposed before ToArray, because disposing it writes
				// the final padded block; reading the MemoryStream inside the inner using would
				// lose that block.
				encrypted = ms.ToArray ();
			}
            }
		}
		catch (Exception ex) {
			CommonClass.LogOutput ( ex.ToString () );
			// A bare throw rethrows the original exception with its stack trace after logging, so
			// callers still see the failure.
			throw;
		}

		if ( encrypted == null ) {
			return string.Empty;
		}
		return Convert.ToBase64String ( encrypted );
	}

	/// <summary>
	/// 復号化する
	/// </summary>
	/// <param name="decPassword">復号化対象パスワード</param>
	/// <param name="authKey">暗号化キー</param>
	/// <param name="authIV">暗号化IV</param>
	/// <returns></returns>
	public string Decrypt ( string decPassword , string authKey , string authIV ) {
		byte[] plain = null;
		try {
            if ( !string.IsNullOrEmpty ( decPassword ) &&
                !string.IsNullOrEmpty ( authKey ) &&
                !string.IsNullOrEmpty ( authIV ) ) {
                byte[] encrypted = Convert.FromBase64String ( decPassword );

			byte[] key = Convert.FromBase64String ( authKey );
			byte[] iv = Convert.FromBase64String ( authIV );

			ICryptoTransform decryptor = am.CreateDecryptor ( key , iv );

			using (MemoryStream ms = new MemoryStream ()) {
				using (CryptoStream cs = new CryptoStream ( ms , decryptor , CryptoStreamMode.Write )) {
					cs.Write ( encrypted , 0 , encrypted.Length ); 
				}
				plain = ms.ToArray ();
			}
            }
		}
		catch (Exception ex) {
			CommonClass.LogOutput ( ex.ToString () );
			throw;
		}

		if ( plain == null ) {
			return string.Empty;
		}
		return Encoding.UTF8.GetString ( plain );
	}
}
}
