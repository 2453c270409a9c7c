/*
 * Holds display settings as plain integers: a size code, a row count for favourite buttons and a
 * flag for staying on top.
 */
namespace VN_D5_SwitchScreen
{
    /// <summary>
    /// 画面設定
    /// </summary>
    public class ScreenInf
    {
        /// <summary>
        /// All three default to 0, which lies outside the documented size codes 1 to 3 and means
        /// off for the on-top flag.
        /// </summary>
        private int scrSize = 0;
        private int favoriteRow = 0;
        private int topModal = 0;

        #region Publicプロパティ
        /// <summary>
        /// 画面サイズ(1:大 2:中 3:小)
        /// </summary>
        public int ScrSize
        {
            get { return scrSize; }
            set { scrSize = value; }
        }

        /// <summary>
        /// お気に入りボタン表示行数
        /// </summary>
        public int FavoriteRow
        {
            get { return favoriteRow; }
            set { favoriteRow = value; }
        }

        /// <summary>
        /// 常に最前面に表示(1:する)
        /// </summary>
        public int TopModal
        {
            get { return topModal; }
            set { topModal = value; }
        }
        #endregion
    }
}
