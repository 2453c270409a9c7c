/*
 * Holds a favourite's name and a camera, view or sequence number kept as a string, both empty
 * until set.
 */
namespace VN_D5_SwitchScreen
{
    /// <summary>
    /// お気に入り情報
    /// </summary>
    public class FavoriteInf
    {
        private string favName = string.Empty;
        private string camViewSeqNO = string.Empty;

        #region Publicプロパティ
        /// <summary>
        /// お気に入り名
        /// </summary>
        public string FavName
        {
            get { return favName; }
            set { favName = value; }
        }

        /// <summary>
        /// カメラ・ビュー・シーケンス番号
        /// </summary>
        public string CamViewSeqNO
        {
            get { return camViewSeqNO; }
            set { camViewSeqNO = value; }
        }
        #endregion
    }
}
