// Stand-in for DirectShowLib (DirectShow device enumeration, Windows only).
// Lists the machine's video devices (/sys/class/video4linux on Linux), and the
// stand-in camera (stubs/camera_standin.c) as one more device when the
// environment variable FENMEDEX_CAMERA_FILE names a video file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DirectShowLib
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    public class DsDevice
    {
        public const string CameraFileVariable = "FENMEDEX_CAMERA_FILE";

        public string Name { get; private set; }

        public string DevicePath { get; private set; }

        public static DsDevice[] GetDevicesOfCat(Guid category)
        {
            var devices = new List<DsDevice>();
            // Any category other than video input gives an empty array in this stub, whereas
            // DirectShowLib enumerates the devices of whichever category is asked for.
            if (category != FilterCategory.VideoInputDevice)
            {
                return devices.ToArray();
            }
            const string sysfs = "/sys/class/video4linux";
            if (Directory.Exists(sysfs))
            {
                foreach (string dir in Directory.GetDirectories(sysfs).OrderBy(d => d, StringComparer.Ordinal))
                {
                    string nameFile = Path.Combine(dir, "name");
                    string name = File.Exists(nameFile) ? File.ReadAllText(nameFile).Trim() : Path.GetFileName(dir);
                    devices.Add(new DsDevice { Name = name, DevicePath = "/dev/" + Path.GetFileName(dir) });
                }
            }
            string cameraFile = Environment.GetEnvironmentVariable(CameraFileVariable);
            if (!string.IsNullOrEmpty(cameraFile))
            {
                devices.Add(new DsDevice { Name = "Stand-in camera", DevicePath = Path.GetFullPath(cameraFile) });
            }
            return devices.ToArray();
        }
    }
}
