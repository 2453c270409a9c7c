/*
 * Pairs a stored value with the text shown for it, both given at construction and changeable
 * later.
 */
namespace VN_D5_SwitchScreen
{
    /// <summary>
    /// コンボボックスの選択肢
    /// </summary>
    public class ItemSet
    {
        private string itemValue = string.Empty;
        private string itemDisp = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="disp">表示名</param>
        public ItemSet(string value, string disp)
        {
            // Neither argument is checked, so a null passed here is kept as null rather than the
            // empty default.
            itemValue = value;
            itemDisp = disp;
        }

        #region Publicプロパティ
        /// <summary>
        /// 値
        /// </summary>
        public string ItemValue
        {
            get { return itemValue; }
            set { itemValue = value; }
        }

        /// <summary>
        /// 表示名
        /// </summary>
        public string ItemDisp
        {
            get { return itemDisp; }
            set { itemDisp = value; }
        }
        #endregion
    }
}
