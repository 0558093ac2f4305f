/* Stand-in for a camera (capture device), for OpenCvSharp's VideoCapture.FromCamera.
 * Built as libFenmeDexCamera.so beside the exe; OpenCvSharp.dll.config maps the
 * library "OpenCvSharpExtern" to it, and it is linked against the real
 * libOpenCvSharpExtern.so, so every other native call resolves there.
 * It defines only videoio_VideoCapture_new3 (open device number `device`): when the
 * environment variable FENMEDEX_CAMERA_FILE names a video file and `device` is the
 * stand-in camera's index in stubs/DirectShowLib.cs's list (after the machine's
 * /sys/class/video4linux devices), that file is opened with the real
 * videoio_VideoCapture_new2; any other device goes to the real library's own
 * videoio_VideoCapture_new3. */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <stdlib.h>

int videoio_VideoCapture_new2(const char *filename, int api, void **returnValue);

int videoio_VideoCapture_new3(int device, int api, void **returnValue)
{
    const char *file = getenv("FENMEDEX_CAMERA_FILE");
    if (file && *file) {
        int index = 0;
        DIR *dir = opendir("/sys/class/video4linux");
        if (dir) {
            for (struct dirent *e; (e = readdir(dir));)
                index += e->d_name[0] != '.';
            closedir(dir);
        }
        if (device == index)
            return videoio_VideoCapture_new2(file, api, returnValue);
    }
    void *real = dlopen("libOpenCvSharpExtern.so", RTLD_LAZY | RTLD_NOLOAD);
    int (*new3)(int, int, void **) = (int (*)(int, int, void **))dlsym(real, "videoio_VideoCapture_new3");
    return new3(device, api, returnValue);
}
