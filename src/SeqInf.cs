namespace VN_D5_SwitchScreen
{
    /// <summary>
    /// シーケンス情報
    /// </summary>
    public class SeqInf
    {
        private string seqName = string.Empty;
        private int seqNo = 0;
        private int pattern = 0;
        /// <summary>
        /// There are always 16 steps; -1 marks an empty one.
        /// </summary>
        private int[] camViewNo = new int[16];

        #region Publicプロパティ
        /// <summary>
        /// シーケンス名
        /// </summary>
        public string SeqName
        {
            get { return seqName; }
            set { seqName = value; }
        }

        /// <summary>
        /// シーケンス番号
        /// </summary>
        public int SeqNo
        {
            get { return seqNo; }
            set { seqNo = value; }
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
        /// カメラ・ビュー番号
        /// </summary>
        public int[] CamViewNo
        {
            get { return camViewNo; }
            set { camViewNo = value; }
        }
        #endregion
    }
}
