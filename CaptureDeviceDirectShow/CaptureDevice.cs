/*
 * Wraps one DirectShow video input device and hands its frames back as bitmaps. Activate binds the
 * device moniker to a capture filter and builds a filter graph: the capture pin feeds a sample
 * grabber limited to RGB24, and the preview pin renders into a window hosted on a WinForms panel.
 * Activate must run before Start, Stop or Capture, because it creates the graph, media control and
 * grabber those methods use. Capture reads the grabber's latest buffered sample, wraps it as a
 * bottom-up 24-bit image and scales it to the size chosen at activation, returning a black image
 * when the buffer size does not match. Setup errors are shown in message boxes, and only Capture
 * writes to the host log.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DShowNET;
using DShowNET.Device;
using com.bridenia.iAG.PluginHost;

namespace com.bridenia.iAG.IO.CaptureDeviceDirectShow
{
    /// <summary>
    /// Holds the COM interfaces of one device's graph; the plugin's device scan creates one
    /// instance per enumerated DsDevice, and nothing is bound until Activate.
    /// </summary>
    class CaptureDevice
    {
        public string Name
        {
            get { return name_; }
        }

        /// <summary>
        /// Holds the capture filter cast to ISpecifyPropertyPages, and stays null until Activate
        /// binds the device; the plugin uses it to open the driver's property frame.
        /// </summary>
        public ISpecifyPropertyPages SpecifyPropertyPages
        {
            get { return specifyPropertyPages_; }
        }

        public CaptureDevice(DsDevice device)
        {
            device_ = device;
            name_ = device.Name;

            // A device that reports no name still gets a non-null name, so the plugin's name list
            // never holds null.
            if (name_ == null)
            {
                name_ = "CaptureDevice";
            }
        }

        /// <summary>
        /// Without an explicit size, returned bitmaps keep the device's negotiated size, because
        /// width_ and height_ copy the grabbed format.
        /// </summary>
        public void Activate(Panel previewPanel, IntPtr inHandle)
        {
            // Builds the graph and fills videoInfoHeader_ from the grabber's connected format,
            // which the lines below read.
            InitVideo(device_.Mon, previewPanel, inHandle);

            width_ = widthDevice_ = videoInfoHeader_.BmiHeader.Width;
            height_ = heightDevice_ = videoInfoHeader_.BmiHeader.Height;

            // RGB24 uses 3 bytes per pixel with no row padding assumed, so 640x480 gives 921600
            // bytes; Capture compares each sample against this.
            expectedBufferLength = widthDevice_ * heightDevice_ * 3;
        }

        /// <summary>
        /// The device size still drives the buffer check, while width and height only set the size
        /// of the bitmaps Capture returns.
        /// </summary>
        public void Activate(Panel previewPanel, int width, int height, IntPtr inHandle)
        {
            InitVideo(device_.Mon, previewPanel, inHandle);

            widthDevice_ = videoInfoHeader_.BmiHeader.Width;
            heightDevice_ = videoInfoHeader_.BmiHeader.Height;

            expectedBufferLength = widthDevice_ * heightDevice_ * 3;

            width_ = width;
            height_ = height;
        }

        public Bitmap Capture()
        {
            // Before Activate there is no grabber, so the caller gets null rather than a black
            // frame.
            if (sampleGrabber_ == null) return null;

            Bitmap toReturn = null;

            int w = videoInfoHeader_.BmiHeader.Width;
            int h = videoInfoHeader_.BmiHeader.Height;
            // The width must be a multiple of 4 and both sides must be between 32 and 4096. A
            // multiple-of-4 width keeps each w*3-byte row on a 4-byte boundary, as a GDI+ stride
            // requires; for example w=640 gives stride 1920.
            if (((w & 0x03) != 0) || (w < 32) || (w > 4096) || (h < 32) || (h > 4096))
                return null;

            int size = 0;
            // Passing a null pointer asks only for the byte count of the current sample, which
            // sizes the managed buffer.
            sampleGrabber_.GetCurrentBuffer(ref size, IntPtr.Zero);

            // A mismatch, for example when no sample has arrived yet, falls through to the
            // black-image branch below.
            if (size == expectedBufferLength)
            {            
                byte[] buffer = new byte[size];
                // Pinned so the native grabber can write into the array and the bitmap can read
                // from it without the garbage collector moving it.
                GCHandle hand = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                long addrOfPinnedObject = (long)hand.AddrOfPinnedObject();

                sampleGrabber_.GetCurrentBuffer(ref size, (IntPtr)addrOfPinnedObject);

                int stride = w * 3;
                // RGB24 DIB samples are stored bottom-up, so the pointer moves to the last row and
                // a negative stride makes bitmap row 0 the top row. For 640x480 the offset is
                // 1920*479 = 919680.
                addrOfPinnedObject += stride * (h - 1);

                // This bitmap does not own its pixels; it reads the pinned buffer, so it must be
                // copied before the handle is freed.
                toReturn = new Bitmap(w, h, -stride,
                                      PixelFormat.Format24bppRgb,
                                      new IntPtr(addrOfPinnedObject));

                System.Threading.Thread.Sleep(5);
                // the frame on the pinned buffer is only read into the image that is returned
                Bitmap frame = toReturn;
                try
                {
                    // Draws a scaled copy into memory owned by the new bitmap, so the result stays
                    // valid after the buffer is unpinned.
                    toReturn = new Bitmap(frame, width_, height_);
                }
                catch (Exception exc)
                {
                    // isLogging is set by Start, so before Start these errors are not logged.
                    if (isLogging)
                    {
                        CaptureDeviceDirectShow.pluginHost.Logging(Loglevel.Error,
                            exc.Message);
                        CaptureDeviceDirectShow.pluginHost.Logging(Loglevel.Error,
                            exc.StackTrace);
                    }                                      
                    // On a failed copy the caller still gets a bitmap of the requested size,
                    // filled black.
                    toReturn = new Bitmap(width_, height_);

                    //Draw black image 
                    using (Graphics g = Graphics.FromImage(toReturn))
                    {
                        g.FillRectangle(Brushes.Black, 0, 0, width_, height_);
                    }
                }
                finally
                {
                    // Runs on success and on failure, releasing the wrapper before the pin it
                    // reads from.
                    frame.Dispose();
                    hand.Free();
                }
            }          
            else 
            {
                if (isLogging)
                {
                    CaptureDeviceDirectShow.pluginHost.Logging(Loglevel.Error,
                        "[DirectShow]Illegal Buffer Length. " + size.ToString() + "/"
                        + expectedBufferLength.ToString());
                }

                // Every call after Activate yields a bitmap of the output size, even when the grab
                // fails.
                toReturn = new Bitmap(width_, height_);

                //Draw black image 
                using (Graphics g = Graphics.FromImage(toReturn))
                {
                    g.FillRectangle(Brushes.Black, 0, 0, width_, height_);
                }
            }            

            return toReturn;
        }

        public void ResizePreviewWindow()
        {
            //Resize the Preview Window
            if (videoWindow_ != null)
            {
                // Sizes the preview window to the panel's whole client area; SetupVideoWindow
                // calls this, and it can be called again after the panel is resized.
                Rectangle rect = videoPanel_.ClientRectangle;
                videoWindow_.SetWindowPosition(0, 
                                               0, 
                                               rect.Right, 
                                               rect.Bottom);
            }
        }

        public IBaseFilter CaptureFilter
        {
            get { return captureFilter_; }
        }

        public ICaptureGraphBuilder2 CaptureGraphBuilder
        {
            get { return captureGraphBuilder_; }        
        }

        /// <summary>
        /// A negative HRESULT becomes an exception, is shown in a message box and rethrown, so this
        /// returns true or throws.
        /// </summary>
        public bool Stop()
        {
            try
            {
                int hr = mediaControl_.Stop();

                if (hr < 0)
                {
                    Marshal.ThrowExceptionForHR(hr);
                }
                
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show("Cannot capture video stream correctly．\r\n" + exc.ToString(), "ERROR",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
        }

        public bool Start()
        {
            // Refreshes the logging flag from the host, so Capture's logging follows the host
            // setting at the most recent Start.
            isLogging = CaptureDeviceDirectShow.pluginHost.IsLoggingEnable;
            try
            {
                // Runs the graph; the grabber buffers samples only while the graph is running.
                int hr = mediaControl_.Run();

                if (hr < 0)
                {
                    Marshal.ThrowExceptionForHR(hr);
                }
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show("Cannot stop video stream correctly．\r\n" + exc.ToString(), "ERROR",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
        }

        /// <summary>
        /// Initialize video capture and preview
        /// </summary>
        /// <param name="moniker">A System.Runtime.InteropServices.ComTypes.IMoniker interface containing the current image of a capture device</param>
        /// <param name="panel">Video Window to display captured video</param>            
        private bool InitVideo(System.Runtime.InteropServices.ComTypes.IMoniker moniker,
            Panel panel, IntPtr inHandle)
        {
            // The steps run in order and the first false result stops the rest. SetupGraph needs
            // the filter and the interfaces from the earlier steps, and SetupVideoWindow needs the
            // preview stream that SetupGraph renders. Exceptions are shown, then rethrown.
            try
            {
                if (!CreateCaptureDevice(moniker))
                {
                    return false;
                }

                if (!GetInterfaces())
                {
                    return false;
                }

                if (!SetupGraph(inHandle))
                {
                    return false;
                }
                if (!SetupVideoWindow(panel))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot capture video stream correctly．\r\n" + ex.ToString(), "ERROR",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }            
        }

        /// <summary>
        /// Initialize Video Capture Driver
        /// </summary>
        /// <param name="moniker">A System.Runtime.InteropServices.ComTypes.IMoniker interface containing the current image of a capture device</param>
        /// <returns>Returning false under failed situation</returns>
        private bool CreateCaptureDevice(System.Runtime.InteropServices.ComTypes.IMoniker moniker)
        {
            object capObject = null;

            try
            {
                Guid tmp = typeof(IBaseFilter).GUID;

                // Asks the device moniker for the capture filter's IBaseFilter interface.
                moniker.BindToObject(null, null, ref tmp, out capObject);

                captureFilter_ = (IBaseFilter)capObject;

                // The cast queries the filter for ISpecifyPropertyPages; if the filter lacks it,
                // the cast throws and the method returns false.
                specifyPropertyPages_ = (ISpecifyPropertyPages)captureFilter_;


                // Cleared so the finally block does not release the object now held in
                // captureFilter_.
                capObject = null;

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot create Capture Device." + "\r\n" + 
                    ex.ToString(), "ERROR",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                if (capObject != null)
                {
                    Marshal.ReleaseComObject(capObject); capObject = null;
                }
            }
        }

        /// <summary>
        /// Obtain interface needed for control VideoGraph
        /// </summary>
        /// <returns>Returning false under failed situation</returns>
        private bool GetInterfaces()
        {
            Type comType = null;
            object comObj = null;
            try
            {
                // The filter graph manager is one COM object that also provides the media control,
                // video window and event interfaces cast below.
                comType = Type.GetTypeFromCLSID(Clsid.FilterGraph);
                if (comType == null)
                    throw new NotImplementedException("Cannot create FiterGraph object(DirectShow).");

                comObj = Activator.CreateInstance(comType);
                graphBuilder_ = (IGraphBuilder)comObj;
     
                // Each object is cleared once it is stored, so the finally block releases only an
                // object left unassigned by a failed cast.
                comObj = null;

                comType = Type.GetTypeFromCLSID(Clsid.CaptureGraphBuilder2);
                comObj = Activator.CreateInstance(comType);
                captureGraphBuilder_ = (ICaptureGraphBuilder2)comObj;

                comObj = null;

                comType = Type.GetTypeFromCLSID(Clsid.SampleGrabber);
                if (comType == null)
                {
                    throw new NotImplementedException("Cannot create SampleGrabber object(DirectX).");
                }

                comObj = Activator.CreateInstance(comType);
                sampleGrabber_ = (ISampleGrabber)comObj;

                comObj = null;


                //Used to grab BMP
                grabFilter_ = (IBaseFilter)sampleGrabber_;
                mediaControl_ = (IMediaControl)graphBuilder_;
                videoWindow_ = (IVideoWindow)graphBuilder_;
                mediaEvent_ = (IMediaEventEx)graphBuilder_;

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to get interface." + "\r\n" +
                    ex.ToString(), "ERROR",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                if (comObj != null)
                {
                    Marshal.ReleaseComObject(comObj);
                    comObj = null;
                }
            }            
        }

        /// <summary>
        /// Setting Videograph
        /// </summary>
        /// <returns>Returning false under failed situation</returns>
        private bool SetupGraph(IntPtr inHandle)
        {
            try
            {
                // The capture builder must be attached to the graph manager before any
                // RenderStream call.
                int hr = captureGraphBuilder_.SetFiltergraph(graphBuilder_);
                if (hr < 0)
                {
                    Marshal.ThrowExceptionForHR(hr);
                }

                hr = graphBuilder_.AddFilter(captureFilter_, "Video Capture Device");
                if (hr < 0)
                {
                    Marshal.ThrowExceptionForHR(hr);
                }

                // The capture pin dialog is shown only when an owner window handle is given; it
                // runs before the streams are rendered below.
                if (inHandle != IntPtr.Zero)
                {
                    DsUtils.ShowCapPinDialog(captureGraphBuilder_, captureFilter_, inHandle);
                }

                // Add sample grabber filter to filter graph
                AMMediaType media = new AMMediaType();
                // Limits the grabber's input to RGB24 video, which matches the 3-bytes-per-pixel
                // arithmetic in Activate and Capture.
                media.subType = MediaSubType.RGB24;
                media.majorType = MediaType.Video;
                media.formatType = FormatType.VideoInfo;

                hr = sampleGrabber_.SetMediaType(media);
                if (hr < 0)
                {
                    Marshal.ThrowExceptionForHR(hr);
                }

                hr = graphBuilder_.AddFilter(grabFilter_, "Frame Grab Filter");
                if (hr < 0)
                {
                    Marshal.ThrowExceptionForHR(hr);
                }

                Guid category = PinCategory.Capture;
                Guid type = MediaType.Video;
                // Connects the capture pin to the grabber, which becomes the source of the frames
                // returned by Capture.
                hr = captureGraphBuilder_.RenderStream(ref category, ref type,
                    captureFilter_, null, grabFilter_);
                if (hr < 0)
                {
                    Marshal.ThrowExceptionForHR(hr);
                }

                category = PinCategory.Preview;
                type = MediaType.Video;

                // Renders the preview pin with no target filter, letting the builder add a default
                // renderer whose window SetupVideoWindow hosts.
                hr = captureGraphBuilder_.RenderStream(ref category, ref type,
                    captureFilter_, null, null);
                if (hr < 0)
                {
                    Marshal.ThrowExceptionForHR(hr);
                }

                media = new AMMediaType();
                // Reads the type negotiated after connection, which gives the actual frame width
                // and height.
                hr = sampleGrabber_.GetConnectedMediaType(media);

                if (hr < 0)
                {
                    Marshal.ThrowExceptionForHR(hr);
                }
   
                // Only a VIDEOINFOHEADER format is accepted, because the header is marshalled as
                // VideoInfoHeader below.
                if ((media.formatType != FormatType.VideoInfo) || (media.formatPtr == IntPtr.Zero))
                {
                    throw new NotSupportedException("Unsupport MediaFormat (Grab).");
                }

                videoInfoHeader_ =
                    (VideoInfoHeader)System.Runtime.InteropServices.Marshal.PtrToStructure(
                    media.formatPtr, typeof(VideoInfoHeader));

                // The format block returned by GetConnectedMediaType is freed here; the header was
                // already copied into a managed structure.
                Marshal.FreeCoTaskMem(media.formatPtr); media.formatPtr = IntPtr.Zero;

	            // Configure the sample grabber and perform initial config.
                hr = sampleGrabber_.SetBufferSamples(true);
                // Buffering keeps the latest sample for GetCurrentBuffer, and continuous mode
                // keeps the grabber passing samples; each step runs only while hr is exactly 0.
                if (hr == 0)
                {
	                hr = sampleGrabber_.SetOneShot(false);
                }
	   
                if (hr == 0)
                {
	                // Connect interface and default method to callback - otherwise it fails
	                hr = sampleGrabber_.SetCallback(null, 0);
                }

                if (hr < 0)
                {
                    Marshal.ThrowExceptionForHR(hr);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed setting FilterGrab." + 
                    ex.ToString(), "ERROR",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The failure is shown in a message box and reported as false.
                return false;
            }

            return true;
        }

        /// <returns>Returning false under failed situation</returns>
        private bool SetupVideoWindow(Panel panel)
        {
            // Stored for ResizePreviewWindow, which reads the panel's client rectangle.
            videoPanel_ = panel;
            
            try
            {
                // Makes the panel the owner of the preview window and sets a child style, so the
                // video draws inside the panel.
                int hr = videoWindow_.put_Owner(videoPanel_.Handle);
                if (hr < 0)
                {
                    Marshal.ThrowExceptionForHR(hr);
                }
                
                hr = videoWindow_.put_WindowStyle(WS_CHILD | WS_CLIPCHILDREN);
                if (hr < 0)
                {
                    Marshal.ThrowExceptionForHR(hr);
                }
                ResizePreviewWindow();

                hr = videoWindow_.put_Visible(DsHlp.OATRUE);
                if (hr < 0)
                {
                    Marshal.ThrowExceptionForHR(hr);
                }

                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show("Failed to initialze Video Window．" + "\r\n" +
                    exc.ToString(), "ERROR",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private string name_;

        private DsDevice device_;

        /// <summary>
        /// WS_CHILD and WS_CLIPCHILDREN are Win32 window styles, combined for the preview window in
        /// SetupVideoWindow.
        /// </summary>
        private const int WS_CHILD = 0x40000000;

        private const int WS_CLIPCHILDREN = 0x02000000;

        /// <summary>
        /// The negotiated device frame width; widthDevice_ and heightDevice_ set
        /// expectedBufferLength.
        /// </summary>
        private int widthDevice_;
        
        private int heightDevice_;

        /// <summary>
        /// The width of bitmaps returned by Capture; it equals the device width unless Activate was
        /// given a size.
        /// </summary>
        private int width_;

        private int height_;

        private bool isLogging;

        /// <summary>
        /// The byte size a grabbed RGB24 sample must have for Capture to use it.
        /// </summary>
        private int expectedBufferLength;

        private Panel videoPanel_;

        private ISpecifyPropertyPages specifyPropertyPages_;

        private IBaseFilter captureFilter_;

        private IGraphBuilder graphBuilder_;

        private ICaptureGraphBuilder2 captureGraphBuilder_;

        private IVideoWindow videoWindow_;

        private IMediaControl mediaControl_;

        private IMediaEventEx mediaEvent_;

        private ISampleGrabber sampleGrabber_;

        private IBaseFilter grabFilter_;

        /// <summary>
        /// A managed copy of the grabber's connected format header, read by Capture for the frame
        /// size.
        /// </summary>
        private VideoInfoHeader videoInfoHeader_;
    }
}
