/*
 * TextBox that limits its content by Shift_JIS byte count rather than by character count. WndProc
 * intercepts typed characters and pastes. OnChar discards a character that would push the byte
 * count past MaxByteLength. OnPaste inserts clipboard text cut by LeftB and MidB to the bytes
 * still available, leaving out a split double-byte character. In both checks any selected text
 * counts as removed, because the input replaces it.
 */
using System;
using System.Windows.Forms;
using System.Text;

namespace VN_D5_SwitchScreen {
/// <summary>
/// バイト数制限付きテキストボックス
/// </summary>
public class MaxByteLengthTextBox : TextBox {
	private const int MaxByte = 65535;

	private int maxByteLength;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public MaxByteLengthTextBox ()
			: base () {
		// With the default MaxLength of 32767, 32767 * 2 = 65534 is not above this limit, so
		// pastes go through normal TextBox handling until MaxByteLength is lowered.
		MaxByteLength = MaxByte;
	}

	/// <summary>
	/// 入力可能なバイト数
	/// </summary>
	public virtual int MaxByteLength {
		get {
			return this.maxByteLength;
		}
		set {
			if ( this.maxByteLength != value ) {
				this.maxByteLength = value;
			}
		}
	}

	/// <summary>
	/// ウィンドウメッセージを処理する
	/// </summary>
	/// <param name="m"></param>
	protected override void WndProc ( ref Message m ) {
		switch (m.Msg) {
			case NativeMethods.WM_CHAR:
				KeyPressEventArgs e = new KeyPressEventArgs ( (char) m.WParam.ToInt32 () );
				OnChar ( e );
				if ( e.Handled ) {
					// Returning without calling base.WndProc drops the character, so it never
					// reaches the control.
					return;
				}
				break;
			case NativeMethods.WM_PASTE:
				// A Shift_JIS character takes at most two bytes, so when MaxLength * 2 fits within
				// MaxByteLength the normal paste cannot exceed the byte limit. Otherwise the
				// custom paste runs, e.g. with MaxByteLength 32 and MaxLength 32767.
				if ( MaxLength * 2 > MaxByteLength ) {
					OnPaste ( new EventArgs () );
					return;
				}
				break;
			default:
				break;
		}
		base.WndProc ( ref m );
	}

	/// <summary>
	/// KeyPressの代替
	/// </summary>
	/// <param name="e"></param>
	protected virtual void OnChar ( KeyPressEventArgs e ) {
		//文字を取得
		char inputChar = e.KeyChar;
		//制御文字ならバイト数のチェックは行わずに終了
		if ( Char.IsControl ( inputChar ) ) {
			return;
		}

		//デフォルトエンコーダ
		Encoding enc = Encoding.GetEncoding ( "Shift_JIS" );
		//入力文字の未確定部分以外のバイト数を調べる
		int byteSize = enc.GetByteCount ( this.Text );
		//入力しようとする文字のバイト数
		int inputSize = enc.GetByteCount ( e.KeyChar.ToString () );
		//入力されている文字列で選択されている文字のバイト数
		int selectSize = enc.GetByteCount ( this.SelectedText );

		//最大バイト数を超えていたら
		if ( byteSize + inputSize - selectSize > MaxByteLength ) {
			//入力された文字を破棄する
			e.Handled = true;
		}
	}

	/// <summary>
	/// 貼り付けられた文字列をバイト数の範囲内でTextに追加する
	/// </summary>
	/// <param name="e"></param>
	protected virtual void OnPaste ( EventArgs e ) {
		//クリップボードから文字列を取得
		object textObj = Clipboard.GetDataObject ().GetData ( DataFormats.Text );
		//nullだったら
		if ( textObj == null ) {
			//何もしないで終了
			return;
		}

		//デフォルトエンコーダ
		Encoding enc = Encoding.GetEncoding ( "Shift_JIS" );
		string overByteText = textObj.ToString ();

		//入力済み文字列以外のバイト数
		int byteSize = enc.GetByteCount ( this.Text );
		//追加しようとしている文字のバイト数
		int addedByteSize = enc.GetByteCount ( overByteText );
		//Textで選択されている文字のバイト数
		int selectSize = enc.GetByteCount ( this.SelectedText );

		//登録できる？
		int available = MaxByteLength - ( byteSize - selectSize );
		if ( available <= 0 ) {
			return;
		}

		// Example: with MaxByteLength 32, 30 bytes of text, nothing selected and abcd on the
		// clipboard, available is 2, so only ab is inserted.
		if ( available >= addedByteSize ) {
			//入力済みの文字列にバイト増加後も入力文字に余裕があったら受け取る
			this.SelectedText = overByteText;
		}
		else {
			//溢れていたら入力可能分だけ受け取る
			this.SelectedText = LeftB ( overByteText , available );
		}
	}

	#region LeftB
	/// <summary>
	/// Shift_JISで、文字列の指定バイト数の左側を返す
	/// </summary>
	/// <param name="target">対象文字列</param>
	/// <param name="byteSize">取り出したいバイト数</param>
	/// <returns>指定バイト数の左側の文字列</returns>
	private string LeftB ( string target , int byteSize ) {

		if ( string.IsNullOrEmpty ( target ) || byteSize < 1 ) {
			return string.Empty;
		}

		return this.MidB ( target , 1 , byteSize );
	}
	#endregion

	#region MidB
	/// <summary>
	/// 文字列の指定位置から指定バイト数を返す
	/// </summary>
	/// <param name="target">対象文字列</param>
	/// <param name="startPos">取り出し開始位置</param>
	/// <param name="byteSize">取り出すバイト数</param>
	/// <returns>指定位置から指定バイト数の文字列</returns>
	private string MidB ( string target , int startPos , int byteSize ) {

		if ( string.IsNullOrEmpty ( target ) || startPos < 1 || byteSize < 1 ) {
			return string.Empty;
		}

		//デフォルトエンコーダを取得
		Encoding enc = Encoding.GetEncoding ( "Shift_JIS" );
		//文字列をバイト列に変換
		byte[] bytes = enc.GetBytes ( target );
		//バイト配列へ変換し、指定したバイト数で取得する
		//(2バイト文字の途中で切れた場合、その1バイト目は文字にしない)
		char[] chars = new char[byteSize];
		// Decoding with flush false keeps a lone lead byte inside the decoder instead of emitting
		// a character, so for aあ and 2 bytes only a is returned. The byte count must not exceed
		// the encoded length; OnPaste keeps to this by calling LeftB only when available is
		// smaller than the clipboard's byte count.
		int length = enc.GetDecoder ().GetChars ( bytes , startPos - 1 , byteSize , chars , 0 , false );
		return new string ( chars , 0 , length );
	}
	#endregion


	private class NativeMethods {
		public const int WM_PASTE = 0x0302; //貼り付け
		public const int WM_CHAR = 0x0102;  //文字入力
	}
}
}
