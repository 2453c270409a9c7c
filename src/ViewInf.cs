/*
 * A plain data holder for one registered view: a name, its number, a split count and a fixed array
 * of camera numbers. Entries are created empty and filled in place by the XML reader, which stores
 * Pattern and then writes only the first Pattern slots of CamNo.
 */
namespace VN_D5_SwitchScreen
{
    /// <summary>
    /// ビュー情報
    /// </summary>
    public class ViewInf
    {
        private string viewName = string.Empty;
        private int viewNo = 0;
        private int pattern = 0;
        /// <summary>
        /// Sized 16 at construction; the reader indexes it up to Pattern - 1 and rejects Pattern
        /// above 16 so that indexing stays inside it.
        /// </summary>
        private int[] camNo = new int[16];

        #region Publicプロパティ
        /// <summary>
        /// ビュー名
        /// </summary>
        public string ViewName
        {
            get { return viewName; }
            set { viewName = value; }
        }

        /// <summary>
        /// ビュー番号
        /// </summary>
        public int ViewNo
        {
            get { return viewNo; }
            set { viewNo = value; }
        }

        /// <summary>
        /// 分割数
        /// </summary>
        public int Pattern
        {
            get { return pattern; }
            set { pattern = value; }
        }

        /// <summary>
        /// カメラ番号
        /// </summary>
        public int[] CamNo
        {
            get { return camNo; }
            set { camNo = value; }
        }
        #endregion
    }


}
