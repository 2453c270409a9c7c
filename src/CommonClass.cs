/*
 * Static helpers shared across the tool: a data folder that log output goes into, folder creation
 * and logging that report or swallow failures instead of throwing, checks that decide whether a
 * camera or a view counts as registered, building of the switching code for a camera, view or
 * sequence, and resetting the primary display to landscape through user32 calls. JudgeRegView
 * relies on JudgeRegCam, and LogOutput reads the folder set through StrDefFolder.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VN_D5_SwitchScreen
{
    /// <summary>
    /// 共通処理
    /// </summary>
    public static class CommonClass
    {
        /// <summary>
        /// Shared by every caller; when left empty, LogOutput falls back to the application's
        /// startup folder.
        /// </summary>
        private static string strDefFolder = string.Empty;

        #region Publicプロパティ
        /// <summary>
        /// データフォルダ
        /// </summary>
        public static string StrDefFolder
        {
            get { return strDefFolder; }
            set { strDefFolder = value; }
        }
        #endregion

        #region Publicメソッド
        /// <summary>
        /// フォルダ作成
        /// </summary>
        /// <param name="path">フォルダ名</param>
        /// <returns>存在するか作成できた場合:true  作成できない場合:false</returns>
        public static bool CreateFolder(string path)
        {
            try
            {
                // CreateDirectory also succeeds when the folder already exists, so an existing
                // folder returns true; any exception, such as a file standing in the path, gives
                // false.
                Directory.CreateDirectory(path);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="message">メッセージ</param>
        public static void LogOutput(string message)
        {
            // Called from catch blocks, so a failure to write is swallowed.
            string folder = string.IsNullOrEmpty(strDefFolder) ? Application.StartupPath : strDefFolder;
            try
            {
                // Each call appends one line (timestamp, a space, then the message) to a fixed
                // file name in the chosen folder, creating the file on first use.
                File.AppendAllText(folder + "\\VN-D5_SwitchScreen.log", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss ") + message + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// カメラ登録判定
        /// </summary>
        /// <param name="camera">カメラ情報</param>
        /// <returns>登録済みの場合:true</returns>
        public static bool JudgeRegCam(CameraInf camera)
        {
            // A camera counts as registered purely by having a non-empty host; name and number
            // play no part.
            return !string.IsNullOrEmpty(camera.CamIP);
        }

        /// <summary>
        /// ビュー登録判定
        /// </summary>
        /// <param name="view">ビュー情報</param>
        /// <param name="camera">カメラアドレス帳</param>
        /// <returns>登録済みの場合:true</returns>
        public static bool JudgeRegView(ViewInf view, CameraInf[] camera)
        {
            // Only the split counts 4, 6, 9, 12 and 16 are valid; any other pattern, including 0,
            // is unregistered outright.
            if ((view.Pattern != 4) && (view.Pattern != 6) && (view.Pattern != 9) && (view.Pattern != 12) && (view.Pattern != 16))
            {
                return false;
            }

            // At least one split must show a registered camera; -1 is an empty split.
            for (int i = 0; i < view.Pattern; i++)
            {
                // Only the first Pattern entries of CamNo are read, so CamNo needs at least that
                // many elements; numbers outside 0 to 255 are skipped rather than indexed.
                // Example: Pattern 4 with CamNo {-1, 2, ...} and camera 2 having a host returns
                // true at i = 1.
                if ((view.CamNo[i] >= 0) && (view.CamNo[i] < 256) && JudgeRegCam(camera[view.CamNo[i]]))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// カメラ・ビュー・シーケンス番号を切替コードに変換
        /// </summary>
        /// <param name="kind">1:カメラ 2:ビュー 3:シーケンス</param>
        /// <param name="no">番号</param>
        /// <returns>切替コード(カメラ:"12" ビュー:"v3" シーケンス:"s2")</returns>
        public static string ChgCamViewSeqNo(int kind, int no)
        {
            // Any kind other than 1, 2 or 3 yields an empty string; the number itself is not
            // range-checked.
            switch (kind)
            {
                case 1:
                    return no.ToString();
                case 2:
                    return "v" + no.ToString();
                case 3:
                    return "s" + no.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// 画面表示を横表示に戻す
        /// </summary>
        public static void ChgScreenLandscape()
        {
            DEVMODE dm = new DEVMODE();
            // dmSize must be set before the call so the API knows how large a structure it is
            // filling.
            dm.dmSize = (short)Marshal.SizeOf(typeof(DEVMODE));
            if (EnumDisplaySettings(null, ENUM_CURRENT_SETTINGS, ref dm) == false)
            {
                return;
            }

            // Already landscape, so nothing is changed.
            if (dm.dmDisplayOrientation == DMDO_DEFAULT)
            {
                return;
            }

            // A portrait orientation has width and height swapped.
            if ((dm.dmDisplayOrientation == DMDO_90) || (dm.dmDisplayOrientation == DMDO_270))
            {
                // Example: a 1080 by 1920 portrait mode becomes 1920 by 1080 before the
                // orientation is reset.
                int width = dm.dmPelsWidth;
                dm.dmPelsWidth = dm.dmPelsHeight;
                dm.dmPelsHeight = width;
            }
            dm.dmDisplayOrientation = DMDO_DEFAULT;
            // Only these three fields are flagged, so the other members read back from the current
            // mode are not applied by the change.
            dm.dmFields = DM_DISPLAYORIENTATION | DM_PELSWIDTH | DM_PELSHEIGHT;
            // Flags 0 changes the current mode dynamically without storing it in the registry.
            ChangeDisplaySettings(ref dm, 0);
        }
        #endregion

        #region Win32
        private const int ENUM_CURRENT_SETTINGS = -1;
        private const int DMDO_DEFAULT = 0;
        private const int DMDO_90 = 1;
        private const int DMDO_270 = 3;
        private const int DM_DISPLAYORIENTATION = 0x00000080;
        private const int DM_PELSWIDTH = 0x00080000;
        private const int DM_PELSHEIGHT = 0x00100000;

        /// <summary>
        /// Sequential Unicode layout matching the display variant of the Win32 DEVMODE, so the
        /// field order and the fixed 32-character name buffers must not change.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct DEVMODE
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string dmDeviceName;
            public short dmSpecVersion;
            public short dmDriverVersion;
            public short dmSize;
            public short dmDriverExtra;
            public int dmFields;
            public int dmPositionX;
            public int dmPositionY;
            public int dmDisplayOrientation;
            public int dmDisplayFixedOutput;
            public short dmColor;
            public short dmDuplex;
            public short dmYResolution;
            public short dmTTOption;
            public short dmCollate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string dmFormName;
            public short dmLogPixels;
            public int dmBitsPerPel;
            public int dmPelsWidth;
            public int dmPelsHeight;
            public int dmDisplayFlags;
            public int dmDisplayFrequency;
            public int dmICMMethod;
            public int dmICMIntent;
            public int dmMediaType;
            public int dmDitherType;
            public int dmReserved1;
            public int dmReserved2;
            public int dmPanningWidth;
            public int dmPanningHeight;
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern bool EnumDisplaySettings(string deviceName, int modeNum, ref DEVMODE devMode);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int ChangeDisplaySettings(ref DEVMODE devMode, int flags);
        #endregion
    }
}
