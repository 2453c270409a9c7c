/*
 * Loads and saves the application's settings between XML files and in-memory setting objects, all
 * through one shared XmlDocument that each load replaces. Each public read or write therefore runs
 * in a fixed order: load a file, run the Get or Set helpers against it, then, when writing, save
 * it. The tool file beside the executable holds the screen settings, the decoder count and
 * selection, and 16 decoders with 20 favorites each. A separate auth file holds the key and IV
 * used to decrypt decoder passwords on read and to encrypt them on write. A caller-named file
 * supplies the camera address book, the views and the sequences. Every step returns false at the
 * first missing file or tag, and entries filled before that point keep their new values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using System.Security.Cryptography;

namespace VN_D5_SwitchScreen
{
    /// <summary>
    /// All setting arrays are allocated once and filled in the constructor, and later reads
    /// overwrite their entries in place, so a caller that holds an array sees the new values after
    /// the next read.
    /// </summary>
    public class XmlReadWrite
    {
        #region private領域

        /// <summary>
        /// Shared by every read and write; each LoadSettingFile call replaces its content, so the
        /// Get and Set helpers always act on whichever file was loaded last.
        /// </summary>
        private XmlDocument xmlDoc;

        private ScreenInf screen;                               //画面設定
        /// <summary>
        /// Slot i maps to the Decorder element numbered i + 1 in the tool file, from 01 to 16.
        /// </summary>
        private DecorderInf[] decorder = new DecorderInf[16];   //デコーダ設定
        /// <summary>
        /// Read from the Select attribute of the first DecorderInf element; no range check against
        /// the 16 decoder slots is made in this class.
        /// </summary>
        private int selDecorder;                                //接続デコーダ
        /// <summary>
        /// Read from the Num attribute of the same element, and also not range-checked here.
        /// </summary>
        private int numDecorder;                                //接続デコーダ総数
        /// <summary>
        /// Slot i maps to the Camera element whose ID is i, from 000 to 255.
        /// </summary>
        private CameraInf[] camera = new CameraInf[256];        //カメラアドレス帳
        /// <summary>
        /// Slot i maps to the RegView element whose ID is i, from 00 to 63.
        /// </summary>
        private ViewInf[] view = new ViewInf[64];               //登録ビュー
        /// <summary>
        /// Slot i maps to the RegSeq element whose ID is i, from 00 to 15.
        /// </summary>
        private SeqInf[] seq = new SeqInf[16];                  //登録シーケンス

        /// <summary>
        /// Supplies the key and IV generation and the password encryption and decryption that the
        /// decoder read and write steps use.
        /// </summary>
        private Auth auth;
        /// <summary>
        /// Holds the key string as read from Auth/Key. SetDecorderInf replaces it with a new one on
        /// each save, and SetAuthInf writes it back.
        /// </summary>
        private string authKey = string.Empty;
        /// <summary>
        /// Holds the IV string paired with authKey, with the same lifecycle as authKey.
        /// </summary>
        private string authIV = string.Empty;

        #endregion

        #region publicプロパティ
        /// <summary>
        /// カメラアドレス帳
        /// </summary>
        public CameraInf[] Camera
        {
            get { return camera; }
            set { camera = value; }
        }

        /// <summary>
        /// 登録ビュー
        /// </summary>
        public ViewInf[] View
        {
            get { return view; }
            set { view = value; }
        }

        /// <summary>
        /// 登録シーケンス
        /// </summary>
        public SeqInf[] Seq
        {
            get { return seq; }
            set { seq = value; }
        }

        /// <summary>
        /// 画面設定
        /// </summary>
        public ScreenInf Screen
        {
            get { return screen; }
            set { screen = value; }
        }

        /// <summary>
        /// デコーダ設定
        /// </summary>
        public DecorderInf[] DecorderInf
        {
            get { return decorder; }
            set { decorder = value; }
        }

        /// <summary>
        /// 選択中のデコーダ
        /// </summary>
        public int SelDecorder
        {
            get { return selDecorder; }
            set { selDecorder = value; }
        }

        /// <summary>
        /// デコーダ総数
        /// </summary>
        public int NumDecorder
        {
            get { return numDecorder; }
            set { numDecorder = value; }
        }
        #endregion


        #region コンストラクタ
        /// <summary>
        /// Builds every entry up front, so each array slot is non-null before any read touches it.
        /// </summary>
        public XmlReadWrite()
        {
            //コンストラクタ
            Constructor();
        }
        #endregion

        #region publicメソッド
        /// <summary>
        /// デコーダ設定ファイルを開く
        /// </summary>
        /// <param name="fileName">ファイル名(フルパス)</param>
        /// <returns>正常の場合:true  異常の場合:false</returns>
        public bool ReadDecorderFile(string fileName)
        {
            //パラメータが不正の場合
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }

            //XMLファイルを開く
            if (false == this.LoadSettingFile(fileName))
            {
                // LoadSettingFile gives false when the file does not exist or is not well-formed
                // XML.
                return false;
            }

            //カメラアドレス帳を取得する
            if (false == this.GetCamInf())
            {
                // A missing tag stops the read here. Cameras read before it hold the new values,
                // and the rest keep their earlier ones.
                return false;
            }

            //登録ビューを取得する
            if (false == this.GetViewInf())
            {
                return false;
            }

            //登録シーケンスを取得する
            if (false == this.GetSeqInf())
            {
                // Views and cameras are already updated when the sequence read fails.
                return false;
            }

            return true;
        }

        /// <summary>
        /// VN-D5_SwitchScreen.xmlを開く
        /// </summary>
        /// <returns>正常の場合:true  異常の場合:false</returns>
        public bool ReadToolFile()
        {
            //認証ファイルを読み込み
            this.ReadAuthFile();

            //XMLファイルを開く
            if (false == this.LoadSettingFile(Application.StartupPath + "\\VN-D5_SwitchScreen.xml"))
            {
                // ReadAuthFile runs before this load because both use xmlDoc and because
                // GetDecorderInf needs authKey and authIV to decrypt passwords. Its result is not
                // checked, so when the auth file cannot be read the key and IV keep their previous
                // values, which are empty on first use.
                return false;
            }

            //画面設定を取得する
            if (false == this.GetScreenInf())
            {
                return false;
            }

            //デコーダ総数を取得する
            if (false == this.GetDecorderNum())
            {
                return false;
            }

            //選択中のデコーダを取得する
            if (false == this.GetDecorderSel())
            {
                return false;
            }

            //デコーダ情報を取得する
            if (false == this.GetDecorderInf())
            {
                // Decoder entries, including decrypted passwords, are overwritten one by one, so a
                // failure leaves earlier decoders updated.
                return false;
            }


            return true;
        }

        /// <summary>
        /// VN-D5_Auth.xmlを開く
        /// </summary>
        /// <returns>正常の場合:true  異常の場合:false</returns>
        public bool ReadAuthFile()
        {
            //XMLファイルを開く
            if (false == this.LoadSettingFile(Application.StartupPath + "\\VN-D5_Auth.xml"))
            {
                return false;
            }

            //認証情報を取得する
            if (false == this.GetAuthInf())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// VN-D5_SwitchScreen.xmlに保存する
        /// </summary>
        /// <returns>正常の場合:true  異常の場合:false</returns>
        public bool WriteToolFile()
        {
            //認証ファイルが書きこめることを先に確かめる(書けない場合、保存されないキーで暗号化したパスワードを保存しない)
            if (false == this.WriteAuthFile())
            {
                // At this point authKey and authIV still hold the pair last read, so this first
                // write stores that pair unchanged.
                return false;
            }

            //XMLファイルを開く
            if (false == this.LoadSettingFile(Application.StartupPath + "\\VN-D5_SwitchScreen.xml"))
            {
                return false;
            }

            //画面設定を書きこむ
            if (false == this.SetScreenInf())
            {
                return false;
            }

            //デコーダ総数を書きこむ
            if (false == this.SetDecorderNum())
            {
                return false;
            }

            //選択中のデコーダを書きこむ
            if (false == this.SetDecorderSel())
            {
                return false;
            }

            //デコーダ情報を書きこむ
            if (false == this.SetDecorderInf())
            {
                // From here on, authKey and authIV hold the new pair that SetDecorderInf created
                // and used to encrypt every non-empty password.
                return false;
            }

            //XMLファイルに上書きする
            if (false == this.SaveSettingFile(Application.StartupPath + "\\VN-D5_SwitchScreen.xml"))
            {
                // The final WriteAuthFile reloads the auth file into xmlDoc and stores the new key
                // and IV, which the next ReadToolFile needs to decrypt the passwords just saved.
                return false;
            }

            //認証ファイルを書きこむ
            return this.WriteAuthFile();
        }

        /// <summary>
        /// VN-D5_Auth.xmlに保存する
        /// </summary>
        /// <returns>正常の場合:true  異常の場合:false</returns>
        public bool WriteAuthFile()
        {
            //XMLファイルを開く
            if (false == this.LoadSettingFile(Application.StartupPath + "\\VN-D5_Auth.xml"))
            {
                // Saving needs an existing auth file that already has Auth/Key and Auth/IV
                // elements, because the Set helpers only fill elements and never create them.
                return false;
            }

            //認証情報を書きこむ
            if (false == this.SetAuthInf())
            {
                return false;
            }

            //XMLファイルに上書きする
            if (false == this.SaveSettingFile(Application.StartupPath + "\\VN-D5_Auth.xml"))
            {
                return false;
            }

            return true;
        }

        #endregion

        #region privateメソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private void Constructor()
        {
            this.xmlDoc = new XmlDocument();
            // With no resolver, Load does not fetch external resources such as DTDs or external
            // entities that a file refers to.
            this.xmlDoc.XmlResolver = null;
            this.screen = new ScreenInf();
            // 16 decoders with 20 favorites each, matching the loop bounds in GetDecorderInf and
            // SetDecorderInf.
            for (int i = 0; i < 16; i++)
            {
                this.decorder[i] = new DecorderInf();
                for (int j = 0; j < 20; j++)
                {
                    this.decorder[i].Favorite[j] = new FavoriteInf();
                }
            }
            // 256 cameras, 64 views and 16 sequences follow, matching the field array sizes and
            // the read loops.
            for (int i = 0; i < 256; i++)
            {
                this.camera[i] = new CameraInf();
            }
            for (int i = 0; i < 64; i++)
            {
                this.view[i] = new ViewInf();
            }
            for (int i = 0; i < 16; i++)
            {
                this.seq[i] = new SeqInf();
            }
            this.auth = new Auth();
        }

        /// <summary>
        /// XML設定ファイルを開く
        /// </summary>
        /// <param name="fileName">ファイル名(フルパス)</param>
        /// <returns>正常の場合:true  異常の場合:false</returns>
        private bool LoadSettingFile(string fileName)
        {
            //パラメータが不正の場合
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }

            //ファイルが存在しない場合
            if (false == File.Exists(fileName))
            {
                // Returns before Load, so xmlDoc keeps the previously loaded document.
                return false;
            }

            // Only malformed XML maps to false. Any other failure, such as an access or I/O error,
            // is logged and rethrown to the caller.
            try
            {
                this.xmlDoc.Load(fileName);
            }
            catch (XmlException)
            {
                //XMLの記述が異常の場合
                return false;
            }
            catch (Exception e)
            {
                CommonClass.LogOutput(e.ToString());
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }

            return true;
        }

        /// <summary>
        /// XML設定ファイルを保存する
        /// </summary>
        /// <param name="fileName">ファイル名(フルパス)</param>
        /// <returns>正常の場合:true  異常の場合:false</returns>
        private bool SaveSettingFile(string fileName)
        {
            //パラメータが不正の場合
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }

            // Only IOException maps to false. Other exceptions are logged and rethrown.
            try
            {
                // Overwrites the whole file with the document as edited in memory, including every
                // part the Set helpers did not touch.
                this.xmlDoc.Save(fileName);
            }
            catch (IOException)
            {
                //読み取り専用等の場合
                return false;
            }
            catch (Exception e)
            {
                CommonClass.LogOutput(e.ToString());
                throw;
            }

            return true;
        }

        /// <summary>
        /// Cameraを取得する
        /// </summary>
        /// <returns>正常の場合:true  異常の場合:false</returns>
        private bool GetCamInf()
        {
            String Path = string.Empty;
            String Value = string.Empty;

            //タグを取得する
            for (int i = 0; i < 256; i++)
            {
                // IDs are padded to three digits, so i = 7 gives //Camera[@ID=007]/Title. XPath
                // compares the attribute with the number 7, so an ID written as 7 or as 007 both
                // match.
                Path = "//Camera[@ID=" + i.ToString("000") + "]/Title";
                Value = this.GetStringTag(Path);
                // GetStringTag returns null only when no element matches. An empty element gives
                // an empty string, which is accepted as the value.
                if (Value == null)
                {
                    CommonClass.LogOutput(Path + "タグがありません。");
                    return false;
                }
                this.Camera[i].CamName = Value;
                // The ID comes from the loop index, not from the file.
                this.Camera[i].CamID = i;

                Path = "//Camera[@ID=" + i.ToString("000") + "]/Hostname";
                Value = this.GetStringTag(Path);
                if (Value == null)
                {
                    CommonClass.LogOutput(Path + "タグがありません。");
                    return false;
                }
                this.Camera[i].CamIP = Value;
            }
            return true;
        }

        /// <summary>
        /// Viewを取得する
        /// </summary>
        /// <returns>正常の場合:true  異常の場合:false</returns>
        private bool GetViewInf()
        {
            String Path = String.Empty;
            String Value = String.Empty;

            //タグを取得する
            for (int i = 0; i < 64; i++)
            {
                // Two-digit padding, so i = 63 gives //RegView[@ID=63]/viewName.
                Path = "//RegView[@ID=" + i.ToString("00") + "]/viewName";
                Value = this.GetStringTag(Path);
                if (Value == null)
                {
                    CommonClass.LogOutput(Path + "タグがありません。");
                    return false;
                }
                this.View[i].ViewName = Value;
                this.View[i].ViewNo = i;

                Path = "//RegView[@ID=" + i.ToString("00") + "]/splitPattern";
                Value = this.GetStringTag(Path);
                if (Value == null)
                {
                    CommonClass.LogOutput(Path + "タグがありません。");
                    return false;
                }
                // Pattern decides how many regCam entries are read, at most the 16 of CamNo.
                int pattern;
                // A negative value passes this check and simply reads no regCam entries.
                if ((false == int.TryParse(Value, out pattern)) || (pattern > 16))
                {
                    CommonClass.LogOutput(Path + "タグの値が不正です。");
                    return false;
                }
                this.View[i].Pattern = pattern;
                // CamNo slots at index Pattern and above are not touched, so they keep values from
                // any earlier read.
                for (int j = 0; j < this.View[i].Pattern; j++)
                {
                    Path = "//RegView[@ID=" + i.ToString("00") + "]/regCam[@ID=" + j.ToString("00") + "]";
                    Value = this.GetStringTag(Path);
                    if (Value == null)
                    {
                        CommonClass.LogOutput(Path + "タグがありません。");
                        return false;
                    }
                    // Convert.ToInt32 throws FormatException on empty or non-numeric text. That
                    // exception is not caught here and leaves ReadDecorderFile as an exception
                    // rather than false.
                    this.View[i].CamNo[j] = Convert.ToInt32(Value);
                }
            }

            return true;
        }

        /// <summary>
        /// Seqを取得する
        /// </summary>
        /// <returns>正常の場合:true  異常の場合:false</returns>
        private bool GetSeqInf()
        {
            String Path = String.Empty;
            String Value = String.Empty;

            //タグを取得する
            for (int i = 0; i < 16; i++)
            {
                Path = "//RegSeq[@ID=" + i.ToString("00") + "]/seqName";
                Value = this.GetStringTag(Path);
                if (Value == null)
                {
                    CommonClass.LogOutput(Path + "タグがありません。");
                    return false;
                }
                this.Seq[i].SeqName = Value;
                this.Seq[i].SeqNo = i;

                Path = "//RegSeq[@ID=" + i.ToString("00") + "]/splitPattern";
                Value = this.GetStringTag(Path);
                if (Value == null)
                {
                    CommonClass.LogOutput(Path + "タグがありません。");
                    return false;
                }
                int pattern;
                // No upper bound is checked, because Pattern does not limit the loop below.
                if (false == int.TryParse(Value, out pattern))
                {
                    CommonClass.LogOutput(Path + "タグの値が不正です。");
                    return false;
                }
                this.Seq[i].Pattern = pattern;
                // Always reads all 16 regDisp entries, whatever Pattern holds, so every sequence
                // element must have IDs 00 to 15.
                for (int j = 0; j < 16; j++)
                {
                    Path = "//RegSeq[@ID=" + i.ToString("00") + "]/regDisp[@ID=" + j.ToString("00") + "]";
                    Value = this.GetStringTag(Path);
                    if (Value == null)
                    {
                        CommonClass.LogOutput(Path + "タグがありません。");
                        return false;
                    }
                    // Non-numeric text throws FormatException here, as in GetViewInf.
                    this.Seq[i].CamViewNo[j] = Convert.ToInt32(Value);
                }
            }

            return true;
        }

        /// <summary>
        /// 認証設定を取得する
        /// </summary>
        /// <returns>正常の場合:true  異常の場合:false</returns>
        private bool GetAuthInf()
        {
            String Path = String.Empty;
            String Value = String.Empty;

            //Key
            Path = "//Auth/Key";
            Value = this.GetStringTag(Path);
            if (Value == null)
            {
                CommonClass.LogOutput(Path + "タグがありません。");
                return false;
            }
            // If the IV tag is missing next, authKey has already been replaced while authIV keeps
            // its old value.
            this.authKey = Value;

            //IV
            Path = "//Auth/IV";
            Value = this.GetStringTag(Path);
            if (Value == null)
            {
                CommonClass.LogOutput(Path + "タグがありません。");
                return false;
            }
            // Both values are kept as strings and passed unchanged to Auth for decryption and, on
            // save, written back the same way.
            this.authIV = Value;

            return true;
        }

        /// <summary>
        /// 画面設定を取得する
        /// </summary>
        /// <returns>正常の場合:true  異常の場合:false</returns>
        private bool GetScreenInf()
        {
            String Path = String.Empty;
            String Value = String.Empty;

            //画面サイズ
            Path = "//Screen/Size";
            Value = this.GetStringTag(Path);
            if (Value == null)
            {
                CommonClass.LogOutput(Path + "タグがありません。");
                return false;
            }
            // Convert.ToInt32 throws on empty or non-numeric text instead of returning false.
            this.screen.ScrSize = Convert.ToInt32(Value);

            //お気に入り行
            Path = "//Screen/Row";
            Value = this.GetStringTag(Path);
            if (Value == null)
            {
                CommonClass.LogOutput(Path + "タグがありません。");
                return false;
            }
            this.screen.FavoriteRow = Convert.ToInt32(Value);

            //常に手前に表示
            Path = "//Screen/TopModal";
            Value = this.GetStringTag(Path);
            if (Value == null)
            {
                CommonClass.LogOutput(Path + "タグがありません。");
                return false;
            }
            this.screen.TopModal = Convert.ToInt32(Value);

            return true;
        }

        /// <summary>
        /// デコーダ総数を取得する
        /// </summary>
        /// <returns>正常の場合:true  異常の場合:false</returns>
        private bool GetDecorderNum()
        {
            // Reads the first DecorderInf element anywhere in the document, whatever its depth.
            String Attr = this.GetStringAttr("DecorderInf", "Num");
            if (Attr == null)
            {
                CommonClass.LogOutput("Num属性がありません。");
                return false;
            }
            // A non-numeric attribute throws FormatException here.
            this.numDecorder = Convert.ToInt32(Attr);

            return true;
        }

        /// <summary>
        /// 選択中のデコーダを取得する
        /// </summary>
        /// <returns>正常の場合:true  異常の場合:false</returns>
        private bool GetDecorderSel()
        {
            String Attr = this.GetStringAttr("DecorderInf", "Select");
            if (Attr == null)
            {
                CommonClass.LogOutput("Select属性がありません。");
                return false;
            }
            selDecorder = Convert.ToInt32(Attr);

            return true;
        }

        /// <summary>
        /// デコーダ情報を取得する
        /// </summary>
        /// <returns>正常の場合:true  異常の場合:false</returns>
        private bool GetDecorderInf()
        {
            String Path = String.Empty;
            String Value = String.Empty;

            //デコーダごとにループ
            for (int i = 0; i < 16; i++)
            {
                //デコーダ名
                Path = "//Decorder[@No=" + (i + 1).ToString("00") + "]/Name";
                // Decoders are numbered from 1 in the file, so slot i = 0 reads //Decorder[@No=01]
                // and slot 15 reads No=16.
                Value = this.GetStringTag(Path);
                if (Value == null)
                {
                    CommonClass.LogOutput(Path + "タグがありません。");
                    return false;
                }
                this.decorder[i].DecName = Value;

                //IPアドレス
                Path = "//Decorder[@No=" + (i + 1).ToString("00") + "]/IPAddress";
                Value = this.GetStringTag(Path);
                if (Value == null)
                {
                    CommonClass.LogOutput(Path + "タグがありません。");
                    return false;
                }
                this.decorder[i].DecIP = Value;

                //ポート番号
                Path = "//Decorder[@No=" + (i + 1).ToString("00") + "]/Port";
                Value = this.GetStringTag(Path);
                if (Value == null)
                {
                    CommonClass.LogOutput(Path + "タグがありません。");
                    return false;
                }
                // Non-numeric port text throws FormatException.
                this.decorder[i].PortNo = Convert.ToInt32(Value);

                //ユーザー名
                Path = "//Decorder[@No=" + (i + 1).ToString("00") + "]/User";
                Value = this.GetStringTag(Path);
                if (Value == null)
                {
                    CommonClass.LogOutput(Path + "タグがありません。");
                    return false;
                }
                this.decorder[i].UserName = Value;

                //パスワード
                Path = "//Decorder[@No=" + (i + 1).ToString("00") + "]/Password";
                Value = this.GetStringTag(Path);
                if (Value == null)
                {
                    CommonClass.LogOutput(Path + "タグがありません。");
                    return false;
                }
                // An empty Password element means no password and is not passed to Decrypt. This
                // matches SetDecorderInf, which writes empty text for an empty password.
                if(string.IsNullOrEmpty(Value))
                {
                    this.decorder[i].Password = string.Empty;
                }
                else
                {
                    // Uses the key and IV loaded by ReadAuthFile, so it must run after that call.
                    // The result is whatever Auth.Decrypt returns.
                    this.decorder[i].Password = this.auth.Decrypt(Value, this.authKey,this.authIV);
                }

                //お気に入り設定
                for (int j = 0; j < 20; j++)
                {
                    //お気に入り名
                    Path = "//Decorder[@No=" + (i + 1).ToString("00") + "]/Favorite[@No=" + (j + 1).ToString("00") + "]/Name";
                    // Favorites are also numbered from 1, so j = 19 reads Favorite No=20.
                    Value = this.GetStringTag(Path);
                    if (Value == null)
                    {
                        CommonClass.LogOutput(Path + "タグがありません。");
                        return false;
                    }
                    this.decorder[i].Favorite[j].FavName = Value;

                    //カメラ・ビュー・シーケンス番号
                    Path = "//Decorder[@No=" + (i + 1).ToString("00") + "]/Favorite[@No=" + (j + 1).ToString("00") + "]/CVSNo";
                    Value = this.GetStringTag(Path);
                    if (Value == null)
                    {
                        CommonClass.LogOutput(Path + "タグがありません。");
                        return false;
                    }
                    // Kept as the raw string; it is not parsed into a number here.
                    this.decorder[i].Favorite[j].CamViewSeqNO = Value;
                }
            }

            return true;
        }

        /// <summary>
        /// 画面設定を書きこむ
        /// </summary>
        /// <returns>正常の場合:true  異常の場合:false</returns>
        private bool SetScreenInf()
        {
            String Path = String.Empty;

            //画面サイズ
            Path = "//Screen/Size";
            // SetStringTag gives false only when no element matches the path or the value is null,
            // so a null setting is also logged as a missing tag.
            if (false == this.SetStringTag(Path, this.screen.ScrSize.ToString()))
            {
                CommonClass.LogOutput(Path + "タグがありません。");
                return false;
            }

            //お気に入り行
            Path = "//Screen/Row";
            if (false == this.SetStringTag(Path, this.screen.FavoriteRow.ToString()))
            {
                CommonClass.LogOutput(Path + "タグがありません。");
                return false;
            }

            //常に手前に表示
            Path = "//Screen/TopModal";
            if (false == this.SetStringTag(Path, this.screen.TopModal.ToString()))
            {
                CommonClass.LogOutput(Path + "タグがありません。");
                return false;
            }

            return true;
        }

        /// <summary>
        /// デコーダ総数を書きこむ
        /// </summary>
        /// <returns>正常の場合:true  異常の場合:false</returns>
        private bool SetDecorderNum()
        {
            // SetAttribute adds the attribute when it is absent, so false here means there is no
            // DecorderInf element at all.
            if (false == this.SetStringAttr("DecorderInf", "Num", this.numDecorder.ToString()))
            {
                CommonClass.LogOutput("Num属性がありません。");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 選択中のデコーダを書きこむ
        /// </summary>
        /// <returns>正常の場合:true  異常の場合:false</returns>
        private bool SetDecorderSel()
        {
            if (false == this.SetStringAttr("DecorderInf", "Select", this.selDecorder.ToString()))
            {
                CommonClass.LogOutput("Select属性がありません。");
                return false;
            }

            return true;
        }

        /// <summary>
        /// デコーダ情報を書きこむ
        /// </summary>
        /// <returns>正常の場合:true  異常の場合:false</returns>
        private bool SetDecorderInf()
        {
            String Path = String.Empty;

            // A new pair is made on every save and used for all 16 decoders. The auth file must
            // then be saved too, or the stored passwords cannot be decrypted on the next read.
            this.authKey = this.auth.CreateKey();
            this.authIV = this.auth.CreateIV();

            //デコーダごとにループ
            for (int i = 0; i < 16; i++)
            {
                //デコーダ名
                Path = "//Decorder[@No=" + (i + 1).ToString("00") + "]/Name";
                // A null DecName makes SetStringTag return false, which stops the save here.
                if (false == this.SetStringTag(Path, this.decorder[i].DecName))
                {
                    CommonClass.LogOutput(Path + "タグがありません。");
                    return false;
                }

                //IPアドレス
                Path = "//Decorder[@No=" + (i + 1).ToString("00") + "]/IPAddress";
                if (false == this.SetStringTag(Path, this.decorder[i].DecIP))
                {
                    CommonClass.LogOutput(Path + "タグがありません。");
                    return false;
                }

                //ポート番号
                Path = "//Decorder[@No=" + (i + 1).ToString("00") + "]/Port";
                if (false == this.SetStringTag(Path, this.decorder[i].PortNo.ToString()))
                {
                    CommonClass.LogOutput(Path + "タグがありません。");
                    return false;
                }

                //ユーザー名
                Path = "//Decorder[@No=" + (i + 1).ToString("00") + "]/User";
                if (false == this.SetStringTag(Path, this.decorder[i].UserName))
                {
                    CommonClass.LogOutput(Path + "タグがありません。");
                    return false;
                }

                //パスワード
                string strPass = string.Empty;
                // An empty password is stored as empty text without calling Encrypt.
                if (!string.IsNullOrEmpty(this.decorder[i].Password))
                {
                    strPass = this.auth.Encrypt(this.decorder[i].Password, this.authKey, this.authIV);

                    //暗号化に失敗した場合はkeyとIVをクリアする
                    if (String.IsNullOrEmpty(strPass))
                    {
                        // Once they are cleared, later decoders in this loop are encrypted with
                        // the empty key and IV, and SetAuthInf later writes that empty pair.
                        this.authKey = string.Empty;
                        this.authIV = string.Empty;
                    }
                }
                Path = "//Decorder[@No=" + (i + 1).ToString("00") + "]/Password";
                // strPass is empty when there is no password or when encryption returned nothing.
                if (false == this.SetStringTag(Path, strPass))
                {
                    CommonClass.LogOutput(Path + "タグがありません。");
                    return false;
                }

                //お気に入り設定
                for (int j = 0; j < 20; j++)
                {
                    //お気に入り名
                    Path = "//Decorder[@No=" + (i + 1).ToString("00") + "]/Favorite[@No=" + (j + 1).ToString("00") + "]/Name";
                    // A null FavName or CamViewSeqNO stops the save the same way a missing element
                    // does.
                    if (false == this.SetStringTag(Path, this.decorder[i].Favorite[j].FavName))
                    {
                        CommonClass.LogOutput(Path + "タグがありません。");
                        return false;
                    }

                    //カメラ・ビュー・シーケンス番号
                    Path = "//Decorder[@No=" + (i + 1).ToString("00") + "]/Favorite[@No=" + (j + 1).ToString("00") + "]/CVSNo";
                    if (false == this.SetStringTag(Path, this.decorder[i].Favorite[j].CamViewSeqNO))
                    {
                        CommonClass.LogOutput(Path + "タグがありません。");
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 認証情報を書きこむ
        /// </summary>
        /// <returns>正常の場合:true  異常の場合:false</returns>
        private bool SetAuthInf()
        {
            String Path = String.Empty;

            //Key
            Path = "//Auth/Key";
            // An empty key is written as an empty element; only a null key makes this fail.
            if (false == this.SetStringTag(Path, this.authKey))
            {
                CommonClass.LogOutput(Path + "タグがありません。");
                return false;
            }

            //IV
            Path = "//Auth/IV";
            if (false == this.SetStringTag(Path, this.authIV))
            {
                CommonClass.LogOutput(Path + "タグがありません。");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定パスのタグの値を取得する
        /// </summary>
        /// <param name="path">パス</param>
        /// <returns>成功の場合:タグの文字列　失敗の場合:null</returns>
        private string GetStringTag(string path)
        {
            //エラー処理
            string tmp = null;
            if (string.IsNullOrEmpty(path))
            {
                return tmp;
            }

            try
            {
                // An invalid XPath throws, and that exception is logged and rethrown below.
                XmlNodeList xmlNodes = this.xmlDoc.SelectNodes(path);
                if (0 < xmlNodes.Count)
                {
                    // Only the first match is used. InnerXml returns the content still escaped, so
                    // the entity replacements turn it back into plain text; for example, A&amp;B
                    // becomes A&B.
                    tmp = xmlNodes[0].InnerXml;
                    tmp = tmp.Replace("&lt;", "<");
                    tmp = tmp.Replace("&gt;", ">");
                    // &amp; is replaced last, so text stored as &amp;lt; comes back as &lt; and
                    // not as <.
                    tmp = tmp.Replace("&amp;", "&");

                }
            }
            catch (Exception e)
            {
                CommonClass.LogOutput(e.ToString());
                throw;
            }

            // Null when nothing matched, otherwise the unescaped text, which may be empty.
            return tmp;
        }

        /// <summary>
        /// 指定パスの値を書きこむ
        /// </summary>
        /// <param name="path">パス</param>
        /// <param name="value">値</param>
        /// <returns>成功の場合:true　失敗の場合:false</returns>
        private bool SetStringTag(string path, string value)
        {
            //エラー処理
            bool ret = false;
            // An empty value is allowed and clears the element; only null is rejected.
            if (string.IsNullOrEmpty(path) || (value == null))
            {
                return ret;
            }

            try
            {
                XmlNodeList xmlNodes = this.xmlDoc.SelectNodes(path);
                if (0 < xmlNodes.Count)
                {
                    // The value is the text as entered, so a literal "&lt;" is kept as typed.
                    // & must be escaped before < and >, otherwise the & in the new &lt; and &gt;
                    // would be escaped again.
                    value = value.Replace("&","&amp;");
                    value = value.Replace("<","&lt;");
                    value = value.Replace(">","&gt;");

                    // InnerXml parses its value as markup, so the escaping above keeps it as text.
                    // For example, a<b&c is stored as a&lt;b&amp;c and read back by GetStringTag
                    // as a<b&c. Any existing children of the element are replaced.
                    xmlNodes[0].InnerXml = value;
                    ret = true;
                }
            }
            catch (Exception e)
            {
                CommonClass.LogOutput(e.ToString());
                throw;
            }

            return ret;
        }

        /// <summary>
        /// 指定タグの属性値を取得する
        /// </summary>
        /// <param name="tag">タグ名</param>
        /// <param name="attr">属性の名前</param>
        /// <returns>成功の場合:属性値　失敗の場合:null</returns>
        private string GetStringAttr(string tag, string attr)
        {
            //パラメータが不正の場合
            string tmp = null;
            if (String.IsNullOrEmpty(tag) || String.IsNullOrEmpty(attr))
            {
                return tmp;
            }

            // Matches by element name anywhere in the document, and the first one in document
            // order is used.
            XmlNodeList xmlNodes = this.xmlDoc.GetElementsByTagName(tag);
            if (0 < xmlNodes.Count)
            {
                XmlElement xmlElement = (XmlElement)xmlNodes.Item(0);
                if (xmlElement != null)
                {
                    try
                    {
                        // GetAttribute returns an empty string, not null, when the attribute is
                        // missing, so a missing attribute is returned as null here.
                        if (xmlElement.HasAttribute(attr))
                        {
                            tmp = xmlElement.GetAttribute(attr);
                        }
                    }
                    catch (Exception e)
                    {
                        CommonClass.LogOutput(e.ToString());
                        throw;
                    }
                }
            }

            // Null when the tag or attribute is missing or the arguments are empty; an attribute
            // that exists but is empty gives an empty string.
            return tmp;
        }


        /// <summary>
        /// 指定タグの属性値を書き込む
        /// </summary>
        /// <param name="tag">タグ名</param>
        /// <param name="attr">属性の名前</param>
        /// <param name="value">属性値</param>
        /// <returns>成功の場合:true　失敗の場合:false</returns>
        private bool SetStringAttr(string tag, string attr, string value)
        {
            //パラメータが不正の場合
            bool ret = false;
            // Unlike SetStringTag, an empty value is rejected here. The numbers that callers
            // format with ToString are never empty.
            if (String.IsNullOrEmpty(tag) || String.IsNullOrEmpty(attr) || String.IsNullOrEmpty(value))
            {
                return ret;
            }

            XmlNodeList xmlNodes = this.xmlDoc.GetElementsByTagName(tag);
            if (0 < xmlNodes.Count)
            {
                XmlElement xmlElement = (XmlElement)xmlNodes.Item(0);
                if (xmlElement != null)
                {
                    try
                    {
                        // Adds the attribute or replaces its value. The XmlDocument escapes
                        // attribute text when saving, so no manual replacement is needed here.
                        xmlElement.SetAttribute(attr, value);
                        ret = true;
                    }
                    catch (Exception e)
                    {
                        CommonClass.LogOutput(e.ToString());
                        throw;
                    }
                }
            }

            return ret;
        }
        #endregion
    }
}
