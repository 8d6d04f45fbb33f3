// Stand-in for DirectShow.NET (namespaces DShowNET, DShowNET.Device), the wrapper of Windows
// DirectShow that CaptureDeviceDirectShow calls. Only the types and members it uses.
// There is no DirectShow on this system (its COM objects can't be created under Mono): the
// device enumeration finds no video input device, so the plugin lists none and is never activated.
using System;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;

namespace DShowNET.Device
{
    public class DsDevice
    {
        public string Name;
        public IMoniker Mon;
    }

    public class DsDev
    {
        // the devices of a filter category: none, as no DirectShow filter is registered here
        public static bool GetDevicesOfCat(Guid cat, out ArrayList devs)
        {
            devs = new ArrayList();
            return devs.Count > 0;
        }
    }
}

namespace DShowNET
{
    public class DsUtils
    {
        // this stand-in is the DirectShow here: its version check passes
        public static bool IsCorrectDirectXVersion()
        {
            return true;
        }

        /// <summary>
        /// Shows no dialog and always returns false, where DirectShow.NET opens the capture pin's
        /// property page.
        /// </summary>
        public static bool ShowCapPinDialog(ICaptureGraphBuilder2 bld, IBaseFilter flt, IntPtr hwnd)
        {
            return false;
        }
    }

    public class DsHlp
    {
        public const int OATRUE = -1;
    }

    public class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11d0-BD3B-00A0C911CE86");
    }

    public class Clsid
    {
        public static readonly Guid FilterGraph = new Guid("e436ebb3-524f-11ce-9f53-0020af0ba770");
        public static readonly Guid CaptureGraphBuilder2 = new Guid("BF87B6E1-8C27-11d0-B3F0-00AA003761C5");
        public static readonly Guid SampleGrabber = new Guid("C1F400A0-3F08-11d3-9F0B-006008039E37");
    }

    public class MediaType
    {
        public static readonly Guid Video = new Guid("73646976-0000-0010-8000-00AA00389B71");
    }

    public class MediaSubType
    {
        public static readonly Guid RGB24 = new Guid("e436eb7d-524f-11ce-9f53-0020af0ba770");
    }

    public class FormatType
    {
        public static readonly Guid VideoInfo = new Guid("05589f80-c356-11ce-bf01-00aa0055595a");
    }

    public class PinCategory
    {
        public static readonly Guid Capture = new Guid("fb6c4281-0353-11d1-905f-0000c0cc16ba");
        public static readonly Guid Preview = new Guid("fb6c4282-0353-11d1-905f-0000c0cc16ba");
    }

    public class AMMediaType
    {
        public Guid majorType;
        public Guid subType;
        public Guid formatType;
        public IntPtr formatPtr;
    }

    public struct BitmapInfoHeader
    {
        public int Width;
        public int Height;
    }

    public class VideoInfoHeader
    {
        public BitmapInfoHeader BmiHeader;
    }

    public struct DsCAUUID
    {
        public int cElems;
        public IntPtr pElems;
    }

    public interface ISpecifyPropertyPages
    {
        int GetPages(out DsCAUUID pPages);
    }

    public interface IBaseFilter
    {
    }

    public interface IGraphBuilder
    {
        int AddFilter(IBaseFilter pFilter, string pName);
    }

    public interface ICaptureGraphBuilder2
    {
        int SetFiltergraph(IGraphBuilder pfg);
        int RenderStream(ref Guid pCategory, ref Guid pType, object pSource, IBaseFilter pfCompressor, IBaseFilter pfRenderer);
    }

    public interface ISampleGrabber
    {
        int SetOneShot(bool OneShot);
        int SetMediaType(AMMediaType pmt);
        int GetConnectedMediaType(AMMediaType pmt);
        int SetBufferSamples(bool BufferThem);
        int GetCurrentBuffer(ref int pBufferSize, IntPtr pBuffer);
        int SetCallback(object pCallback, int WhichMethodToCallback);
    }

    public interface IMediaControl
    {
        int Run();
        int Stop();
    }

    public interface IVideoWindow
    {
        int put_Owner(IntPtr Owner);
        int put_WindowStyle(int windowStyle);
        int put_Visible(int visible);
        int SetWindowPosition(int left, int top, int width, int height);
    }

    public interface IMediaEventEx
    {
    }
}
