using System;
using System.IO;
using System.Linq;
using OpenCvSharp;
using Xunit;

namespace FenmeDex.Tests
{
    public class CaptureTests
    {
        [Fact]
        public void ProfileDeviceNameOpensTheStandInCameraAndItsFramesAreRead()
        {
            Ui.Run(() =>
            {
                string video = Path.GetFullPath("clip.avi");
                using (var writer = new VideoWriter(video, FourCC.MJPG, 10, new OpenCvSharp.Size(64, 48)))
                {
                    for (int i = 1; i <= 3; i++)
                    {
                        using (var frame = new Mat(48, 64, MatType.CV_8UC3, new Scalar(0, 0, 60 * i)))
                        {
                            writer.Write(frame);
                        }
                    }
                }
                Environment.SetEnvironmentVariable("FENMEDEX_CAMERA_FILE", video);
                try
                {
                    var device = DirectShowLib.DsDevice.GetDevicesOfCat(DirectShowLib.FilterCategory.VideoInputDevice).Last();
                    new IniReadWrite("profile/default/data.ini").WriteProfileString("PARAMETER_VIRTUAL", "DeviceName", device.Name + " _______ " + device.DevicePath);
                    MainWindow main = Ui.Start();
                    using (var capture = VideoCapture.FromCamera(main.ASHSubData_Virtual_DeviceNum))
                    using (var frame = new Mat())
                    {
                        foreach (int red in new[] { 60, 120, 180 })
                        {
                            Assert.True(capture.Read(frame));
                            Assert.InRange(frame.Mean().Val2, red - 8, red + 8);
                        }
                    }
                }
                finally
                {
                    Environment.SetEnvironmentVariable("FENMEDEX_CAMERA_FILE", null);
                }
            });
        }
    }
}
