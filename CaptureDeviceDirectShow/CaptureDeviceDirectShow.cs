/*
 * Exposes DirectShow video input devices to the plugin host through ICaptureDevicePlugin.
 * Initialize stores the host in a static field that CaptureDevice also reads for logging, then
 * scans the video input category and builds one CaptureDevice per device plus a matching list of
 * names. Activate picks one device by index as the current camera. Start, Stop, Capture,
 * ShowProperty and ActiveDeviceName forward to that camera, so they depend on Activate having run.
 * The movement, pulse-guide and power members return fixed values or do nothing.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using DShowNET;
using DShowNET.Device;
using com.bridenia.iAG.PluginHost;

namespace com.bridenia.iAG.IO.CaptureDeviceDirectShow
{
    public class CaptureDeviceDirectShow : ICaptureDevicePlugin, IDisposable
    {
        public event EventHandler OnNewImage;

        public bool IsSync
        {
	        get { return false; }
        }

        public bool CanDirectPreview
        {
            get { return true; }
        }

        public int InterfaceVersion
        {
            get { return 4; }
        }

        private const string PLUGIN_VERSION_STRING = "3.0.0";

        private const string PLUGIN_NAME = "iAG CaptureDevice Control Plugin for DirectShow";

        /// <summary>
        /// Static so CaptureDevice can reach the host for logging; each Initialize call overwrites
        /// it.
        /// </summary>
        internal static IiAGPluginHost pluginHost;

        public void Initialize(IiAGPluginHost _host)
        {
            pluginHost = _host;
            deviceNameList = new List<string>();
            // The logging flag is copied once here; FindDevices and Activate read this copy.
            isLoggingEnable = _host.IsLoggingEnable;
            if (isLoggingEnable)
            {
                pluginHost.Logging(Loglevel.Debug, PLUGIN_NAME + " " +
                    PLUGIN_VERSION_STRING + " is initialized.");
            }

            FindCaptureDevice();
        }

        public void Activate(int deviceNumber, Panel previewPanel, int width, int height, IntPtr inHandle)
        {
            activeDeviceNumber = deviceNumber;
            // deviceNumber indexes deviceList in the same order as DeviceNameList; an index
            // outside the list makes the List indexer throw ArgumentOutOfRangeException.
            camera = deviceList[activeDeviceNumber];
            camera.Activate(previewPanel, width, height, inHandle);
            if (isLoggingEnable)
            {
                pluginHost.Logging(Loglevel.Debug, PLUGIN_NAME + "(" +
                        camera.Name + ") is Activated.");
            }
        }

        public int ActiveDeviceNumber
        {
	        get { return activeDeviceNumber; }
        }

        public string ActiveDeviceName
        {
            get { return camera.Name; }
        }

        /// <summary>
        /// Returns the active camera's frame: null before Activate, otherwise a bitmap or a black
        /// frame from CaptureDevice.Capture.
        /// </summary>
        public Bitmap Capture(bool _isCorrectTurn)
        {
            return camera.Capture();
        }

        public int DeviceCount
        {
             get {return deviceCount;}
        }

        public List<string> DeviceNameList
        {
            get { return deviceNameList; }
        }

        public bool IsRaLocked
        {
            get { return false; }
        }

        public bool IsDecLocked
        {
            get { return false; }
        }

        public void FindCaptureDevice()
        {
            // FindDevices returns null when the DirectX check fails, enumeration fails or no
            // device is found; an empty list then replaces null, so DeviceCount is 0 and the name
            // list is empty.
            deviceList = FindDevices();
            if (deviceList == null)
            {
                deviceList = new List<CaptureDevice>();
                deviceList.Clear();
            }

            deviceCount = deviceList.Count;
            // Cleared first, so a rescan replaces the names instead of appending to them.
            deviceNameList.Clear();
            for (int i = 0; i < deviceCount; i++)
            {
                deviceNameList.Add(deviceList[i].Name);
            }
        }

        /// <summary>
        /// Relies on an activated camera, because SpecifyPropertyPages is set only when the device
        /// is bound.
        /// </summary>
        public void ShowProperty(IntPtr _handle)
        {
            DisplayPropertyPage(_handle);
        }

        public void ShowStreamProperty(IntPtr _handle)
        {            
        }

        public void Start()
        {
            camera.Start();
        }

        public void Stop()
        {
            camera.Stop();
        }

        public void PowerSuspending()
        {
        }

        public void PowerResuming()
        {
        }

        public bool CanUsePulseGuide
        {
            get { return false; }
        }

        public void Move(int raTime, int decTime)
        {
        }

        public void StandBy()
        {
        }

        public bool CanOnOffIndependentControl
        {
            get { return false; }
        }

        public void StartMoving(Direction dirct)
        {
        }

        public void StopMoving()
        {
        }

        public int ImageWidth
        {
	        get { return 640; }
        }

        public int ImageHeight
        {
            get { return 480; }
        }

        public void Dispose()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private List<CaptureDevice> FindDevices()
        {
            List<CaptureDevice> deviceList;

            // Returns null before enumeration when the DirectX version check fails.
            if (!DsUtils.IsCorrectDirectXVersion())
            {
                if (isLoggingEnable)
                {
                    pluginHost.Logging(Loglevel.Error,
                        "[DirectShow] This program requres DirectX 8.1 or higher.");
                }
                return null;
            }

            ArrayList devices;

            if (!DsDev.GetDevicesOfCat(FilterCategory.VideoInputDevice, out devices))
            {
                if (isLoggingEnable)
                {
                    pluginHost.Logging(Loglevel.Warning,
                        "[DirectShow] Cannot detect any capture device.");
                }

                return null;
            }

            deviceList = new List<CaptureDevice>();
            CaptureDevice cam;
            foreach (DsDevice device in devices)
            {
                // Null entries from the enumeration are skipped, so names and devices stay
                // aligned.
                if (device != null)
                {
                    cam = new CaptureDevice(device);
                    deviceList.Add(cam);
                }
            }

            // A scan with no usable devices is reported as null, the same as the earlier failures.
            if (deviceList.Count == 0)
            {
                return null;
            }
            return deviceList;
        }

        private void DisplayPropertyPage(IntPtr _handle)
        {
            DsCAUUID caGUID = new DsCAUUID();

            // GetPages fills a counted array of property page CLSIDs allocated in COM memory.
            int hr = camera.SpecifyPropertyPages.GetPages(out caGUID);
            if (hr != 0)
            {
                Marshal.ThrowExceptionForHR(hr);
            }

            object tmp = camera.SpecifyPropertyPages;
            // Opens a property frame for one object at offset 30,30 from the owner window, with
            // locale 0 and no caption.
            hr = OleCreatePropertyFrame(_handle, 30, 30, null, 1,
                ref tmp, caGUID.cElems, caGUID.pElems, 0, 0, IntPtr.Zero);
            // The CLSID array is freed before the result is checked, so it is released whether the
            // frame succeeded or not.
            Marshal.FreeCoTaskMem(caGUID.pElems);
            if (hr != 0)
            {
                Marshal.ThrowExceptionForHR(hr);
            }

            return;
        }

        /// <summary>
        /// P/Invoke declaration of the OLE function that shows the device's property pages as one
        /// dialog.
        /// </summary>
        [DllImport("oleaut32.dll")]
        public static extern int OleCreatePropertyFrame(
            IntPtr hwndOwner,
            int x,
            int y,
            [MarshalAs(UnmanagedType.LPWStr)]
            string lpszCaption,
            int cObjects,
            [MarshalAs(UnmanagedType.Interface)]
            ref Object ppUnk,
            int cPages,
            IntPtr lpPageClsID,
            int lcid,
            int dwReserved,
            IntPtr lpvReserved);

        /// <summary>
        /// Set by Activate; before that it stays 0.
        /// </summary>
        private int activeDeviceNumber;

        private int deviceCount;

        private List<CaptureDevice> deviceList;

        private List<string> deviceNameList;

        /// <summary>
        /// Null until Activate, so the members that forward to it need a prior Activate.
        /// </summary>
        private CaptureDevice camera;

        private bool isLoggingEnable;
    }
}
