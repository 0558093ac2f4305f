// Stand-in for the Windows Runtime types of Windows Graphics Capture (Windows.Graphics.Capture and
// the Windows.Foundation / Windows.Graphics types it uses), which are part of Windows 10 and are
// not rebuilt here: only the members ScreenCapturePreviewForm and CalibrationForm call. On this
// machine there is no such capture: creating a frame pool fails with "class not registered", as on
// a Windows without it, so the forms' own error paths run.
using System;
using System.Runtime.InteropServices;

namespace Windows.Foundation
{
    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);
}

namespace Windows.Foundation.Metadata
{
    // CalibrationForm opens this namespace; nothing in it is called.
    public static class ApiInformation
    {
    }
}

namespace Windows.Graphics
{
    public struct SizeInt32
    {
        public int Width;
        public int Height;
    }
}

namespace Windows.Graphics.DirectX
{
    public enum DirectXPixelFormat
    {
        B8G8R8A8UIntNormalized = 87
    }
}

namespace Windows.Graphics.DirectX.Direct3D11
{
    public interface IDirect3DDevice : IDisposable
    {
    }

    public interface IDirect3DSurface : IDisposable
    {
    }
}

namespace Windows.Graphics.Capture
{
    using Windows.Foundation;
    using Windows.Graphics.DirectX;
    using Windows.Graphics.DirectX.Direct3D11;

    internal static class CaptureMissing
    {
        // REGDB_E_CLASSNOTREG
        internal static Exception Error() => new COMException("Windows Graphics Capture is not available on this system.", unchecked((int)0x80040154));
    }

    public sealed class GraphicsCaptureItem
    {
        private GraphicsCaptureItem()
        {
        }

        public SizeInt32 Size => throw CaptureMissing.Error();

        public event TypedEventHandler<GraphicsCaptureItem, object> Closed
        {
            add => throw CaptureMissing.Error();
            remove => throw CaptureMissing.Error();
        }
    }

    public sealed class GraphicsCaptureSession : IDisposable
    {
        private GraphicsCaptureSession()
        {
        }

        public bool IsCursorCaptureEnabled
        {
            get => throw CaptureMissing.Error();
            set => throw CaptureMissing.Error();
        }

        public void StartCapture() => throw CaptureMissing.Error();

        public void Dispose()
        {
        }
    }

    public sealed class Direct3D11CaptureFrame : IDisposable
    {
        private Direct3D11CaptureFrame()
        {
        }

        public IDirect3DSurface Surface => throw CaptureMissing.Error();

        public void Dispose()
        {
        }
    }

    public sealed class Direct3D11CaptureFramePool : IDisposable
    {
        private Direct3D11CaptureFramePool()
        {
        }

        public static Direct3D11CaptureFramePool Create(IDirect3DDevice device, DirectXPixelFormat pixelFormat, int numberOfBuffers, SizeInt32 size) => throw CaptureMissing.Error();

        public GraphicsCaptureSession CreateCaptureSession(GraphicsCaptureItem item) => throw CaptureMissing.Error();

        public Direct3D11CaptureFrame TryGetNextFrame() => throw CaptureMissing.Error();

        public void Dispose()
        {
        }
    }
}
