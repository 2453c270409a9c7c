namespace VN_D5_SwitchScreen
{
    /// <summary>
    /// デコーダー情報
    /// </summary>
    public class DecorderInf
    {
        private string decName = string.Empty;
        private string decIP = string.Empty;
        private int portNo = 0;
        private string userName = string.Empty;
        private string password = string.Empty;
        /// <summary>
        /// The array is created here; XmlReadWrite.Constructor fills its 20 elements.
        /// </summary>
        private FavoriteInf[] favorite = new FavoriteInf[20];

        #region Publicプロパティ
        /// <summary>
        /// デコーダー名
        /// </summary>
        public string DecName
        {
            get { return decName; }
            set { decName = value; }
        }

        /// <summary>
        /// IPアドレス
        /// </summary>
        public string DecIP
        {
            get { return decIP; }
            set { decIP = value; }
        }

        /// <summary>
        /// ポート番号
        /// </summary>
        public int PortNo
        {
            get { return portNo; }
            set { portNo = value; }
        }

        /// <summary>
        /// ユーザー名
        /// </summary>
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// お気に入り
        /// </summary>
        public FavoriteInf[] Favorite
        {
            get { return favorite; }
            set { favorite = value; }
        }
        #endregion
    }
}
