/*
 * xUnit tests for CommonClass: view registration over a 256-camera table where only camera 2 has a
 * host, the three code prefixes, and folder creation and logging that report failure without
 * throwing.
 */
using System;
using System.IO;
using Xunit;

namespace VN_D5_SwitchScreen.Tests
{
    public class CommonClassTests
    {
        /// <summary>
        /// Cases: an empty split then camera 2 is registered; pattern 5 is not a valid split count;
        /// camera 2 in the fifth slot lies beyond a 4-split view; 300 is out of range and camera 1
        /// has no host.
        /// </summary>
        [Theory]
        [InlineData(4, new[] { -1, 2 }, true)]
        [InlineData(5, new[] { 2 }, false)]
        [InlineData(4, new[] { -1, -1, -1, -1, 2 }, false)]
        [InlineData(4, new[] { 300, 1 }, false)]
        public void ViewIsRegisteredWhenOneOfItsSplitsShowsARegisteredCamera(int pattern, int[] cams, bool registered)
        {
            CameraInf[] camera = new CameraInf[256];
            for (int i = 0; i < 256; i++)
                camera[i] = new CameraInf { CamIP = i == 2 ? "192.0.2.3" : string.Empty };
            ViewInf view = new ViewInf { Pattern = pattern };
            view.CamNo = new int[16];
            cams.CopyTo(view.CamNo, 0);

            Assert.Equal(registered, CommonClass.JudgeRegView(view, camera));
        }

        [Fact]
        public void CodesTellCamerasViewsAndSequencesApart()
        {
            Assert.Equal("12", CommonClass.ChgCamViewSeqNo(1, 12));
            Assert.Equal("v4000", CommonClass.ChgCamViewSeqNo(2, 4000));
            Assert.Equal("s101", CommonClass.ChgCamViewSeqNo(3, 101));
        }

        [Fact]
        public void FolderAndLogFailuresAreReportedNotThrown()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Assert.True(CommonClass.CreateFolder(dir));
            // A second call on an existing folder still succeeds.
            Assert.True(CommonClass.CreateFolder(dir));
            File.WriteAllText(Path.Combine(dir, "file"), string.Empty);
            // A file sits where a folder is needed, so creation fails and returns false.
            Assert.False(CommonClass.CreateFolder(Path.Combine(dir, "file", "sub")));

            string folder = CommonClass.StrDefFolder;
            try
            {
                CommonClass.StrDefFolder = dir;
                CommonClass.LogOutput("first");
                CommonClass.LogOutput("second");
                string[] lines = File.ReadAllLines(Path.Combine(dir, "VN-D5_SwitchScreen.log"));
                Assert.Equal(2, lines.Length);
                Assert.EndsWith(" second", lines[1]);
                // Logging under a file path must fail quietly; the test passes only because no
                // exception escapes.
                CommonClass.StrDefFolder = Path.Combine(dir, "file");
                CommonClass.LogOutput("lost");
            }
            finally
            {
                // Restores the shared static folder so other tests are unaffected.
                CommonClass.StrDefFolder = folder;
                Directory.Delete(dir, true);
            }
        }
    }
}
