/*
 * Holds one camera's name, host and number as plain settable values; an empty host is what
 * CommonClass.JudgeRegCam reads as an unregistered camera.
 */
namespace VN_D5_SwitchScreen
{
    /// <summary>
    /// カメラ情報
    /// </summary>
    public class CameraInf
    {
        private string camName = string.Empty;
        /// <summary>
        /// Empty by default, so a new instance counts as not registered until a host is set.
        /// </summary>
        private string camIP = string.Empty;
        private int camID = 0;

        #region Publicプロパティ
        /// <summary>
        /// カメラ名
        /// </summary>
        public string CamName
        {
            get { return camName; }
            set { camName = value; }
        }

        /// <summary>
        /// カメラのホスト名
        /// </summary>
        public string CamIP
        {
            get { return camIP; }
            set { camIP = value; }
        }

        /// <summary>
        /// カメラ番号
        /// </summary>
        public int CamID
        {
            get { return camID; }
            set { camID = value; }
        }
        #endregion
    }
}
