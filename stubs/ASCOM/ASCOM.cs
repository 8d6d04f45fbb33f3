// Stand-in for the ASCOM Platform (ASCOM.DriverAccess Camera and Telescope, the enums of
// ASCOM.Interface, ASCOM.NotImplementedException): the Windows COM drivers of cameras and mounts
// that CaptureDeviceASCOM and TelescopeControlASCOM call. Only the members they use.
// Camera and mount share one simulated sky (one static state, loaded once from beside iAG.exe):
// a star on the 640x480 sensor at ASCOM_STAR_X, ASCOM_STAR_Y (px) at start, drifting at
// ASCOM_DRIFT_X, ASCOM_DRIFT_Y (px/s). A pulse moves it at ASCOM_GUIDE_RATE (px/s) for its
// duration: West +x, East -x, North +y, South -y, turned by ASCOM_ANGLE (degrees). A RA/DEC rate
// set on the mount moves it at rate x ASCOM_GUIDE_RATE while set (negative RA rate = West).
// Each pulse and rate change is written to standard error. One driver of each kind is registered
// (ASCOM.StandIn.Camera, ASCOM.StandIn.Telescope): the chooser gives it, another ProgID can't be created.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ASCOM.Interface;

namespace ASCOM
{
    public class NotImplementedException : Exception
    {
        public NotImplementedException(string message) : base(message) { }
    }
}

namespace ASCOM.Interface
{
    public enum GuideDirections { guideNorth = 0, guideSouth = 1, guideEast = 2, guideWest = 3 }

    public enum DriveRates { driveSidereal = 0, driveLunar = 1, driveSolar = 2, driveKing = 3 }
}

namespace ASCOM.DriverAccess
{
    // the simulated sky
    internal static class Sky
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();
        internal static double StarX = Setting("ASCOM_STAR_X", 320), StarY = Setting("ASCOM_STAR_Y", 240);
        internal static double DriftX = Setting("ASCOM_DRIFT_X", 0.2), DriftY = Setting("ASCOM_DRIFT_Y", 0.1);
        internal static double GuideRate = Setting("ASCOM_GUIDE_RATE", 10), Angle = Setting("ASCOM_ANGLE", 0);
        // movements {from s, until s, RA px/s, DEC px/s}
        static readonly List<double[]> moves = new List<double[]>();
        static double[] rate;

        static double Setting(string name, double value)
        {
            string s = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(s) ? value : double.Parse(s, CultureInfo.InvariantCulture);
        }

        internal static double Now
        {
            get { return clock.Elapsed.TotalSeconds; }
        }

        // returns the time the pulse ends
        internal static double Pulse(string device, GuideDirections direction, int duration)
        {
            Console.Error.WriteLine("ASCOM {0}: PulseGuide {1} {2} ms", device, direction, duration);
            double ra = direction == GuideDirections.guideWest ? GuideRate : direction == GuideDirections.guideEast ? -GuideRate : 0;
            double dec = direction == GuideDirections.guideNorth ? GuideRate : direction == GuideDirections.guideSouth ? -GuideRate : 0;
            double now = Now;
            lock (moves) moves.Add(new[] { now, now + duration / 1000.0, ra, dec });
            return now + duration / 1000.0;
        }

        internal static void Rate(double raRate, double decRate)
        {
            Console.Error.WriteLine("ASCOM Telescope: RightAscensionRate {0} DeclinationRate {1}", raRate, decRate);
            double now = Now;
            lock (moves)
            {
                if (rate != null) rate[1] = now;
                rate = new[] { now, double.MaxValue, -raRate * GuideRate, decRate * GuideRate };
                moves.Add(rate);
            }
        }

        // where the star is on the sensor at time t
        internal static PointF Star(double t)
        {
            double ra = 0, dec = 0, a = Angle * Math.PI / 180;
            lock (moves)
            {
                foreach (double[] m in moves)
                {
                    double d = Math.Max(0, Math.Min(t, m[1]) - m[0]);
                    ra += m[2] * d;
                    dec += m[3] * d;
                }
            }
            return new PointF((float)(StarX + DriftX * t + ra * Math.Cos(a) - dec * Math.Sin(a)),
                (float)(StarY + DriftY * t + ra * Math.Sin(a) + dec * Math.Cos(a)));
        }

        internal static void SetupDialog(string name)
        {
            MessageBox.Show(string.Format("Star ({0}, {1}) px, drift ({2}, {3}) px/s, guide rate {4} px/s, angle {5} deg",
                StarX, StarY, DriftX, DriftY, GuideRate, Angle), name);
        }
    }

    public class Camera : IDisposable
    {
        const string PROG_ID = "ASCOM.StandIn.Camera";
        double pulseEnd, exposureEnd = double.MaxValue;

        // as a driver that is not registered, another ProgID can't be created
        public Camera(string progID)
        {
            if (progID != PROG_ID) throw new Exception("Cannot create the driver " + progID);
        }

        public static string Choose(string progID)
        {
            return PROG_ID;
        }

        public bool Connected { get; set; }
        public int CameraXSize { get { return 640; } }
        public int CameraYSize { get { return 480; } }
        public int MaxADU { get { return 65535; } }
        public bool CanPulseGuide { get { return true; } }
        public bool CanAbortExposure { get { return true; } }
        public bool CanStopExposure { get { return true; } }
        public string Description { get { return "ASCOM stand-in camera (simulated sky)"; } }

        // a camera's pulse guide is synchronous: it returns when the pulse is over
        public void PulseGuide(GuideDirections direction, int duration)
        {
            pulseEnd = Math.Max(pulseEnd, Sky.Pulse("Camera", direction, duration));
            System.Threading.Thread.Sleep(duration);
        }

        public bool IsPulseGuiding
        {
            get { return Sky.Now < pulseEnd; }
        }

        /// <summary>
        /// The light argument is ignored, so a dark exposure gives the same star image; an ASCOM
        /// camera takes a dark frame when it is false.
        /// </summary>
        public void StartExposure(double duration, bool light)
        {
            exposureEnd = Sky.Now + duration;
        }

        public bool ImageReady
        {
            get { return Sky.Now >= exposureEnd; }
        }

        public void AbortExposure()
        {
            exposureEnd = double.MaxValue;
        }

        public void StopExposure()
        {
            exposureEnd = Math.Min(exposureEnd, Sky.Now);
        }

        // a dark frame [x,y] with the star where the sky puts it at the end of the exposure
        public object ImageArray
        {
            get
            {
                int[,] image = new int[CameraXSize, CameraYSize];
                PointF star = Sky.Star(exposureEnd);
                for (int x = 0; x < CameraXSize; x++)
                    for (int y = 0; y < CameraYSize; y++)
                        image[x, y] = 500 + (int)(30000 * Math.Exp(-((x - star.X) * (x - star.X) + (y - star.Y) * (y - star.Y)) / 4.5));
                return image;
            }
        }

        public void SetupDialog()
        {
            Sky.SetupDialog(Description);
        }

        public void Dispose() { }
    }

    public class Telescope : IDisposable
    {
        const string PROG_ID = "ASCOM.StandIn.Telescope";
        double pulseEnd, raRate, decRate;

        public Telescope(string progID)
        {
            if (progID != PROG_ID) throw new Exception("Cannot create the driver " + progID);
        }

        /// <summary>
        /// As Camera.Choose: no Chooser dialog is shown, and the argument is ignored.
        /// </summary>
        public static string Choose(string progID)
        {
            return PROG_ID;
        }

        public bool Connected { get; set; }
        public bool CanSetTracking { get { return true; } }
        public bool Tracking { get; set; }
        public DriveRates TrackingRate { get; set; }
        public bool CanPulseGuide { get { return true; } }
        public bool CanSetRightAscensionRate { get { return true; } }
        public bool CanSetDeclinationRate { get { return true; } }
        public bool CanSetGuideRates { get { return true; } }
        public double GuideRateRightAscension { get; set; }
        public double GuideRateDeclination { get; set; }
        public bool CanUnpark { get { return true; } }
        /// <summary>
        /// Does nothing here, where an ASCOM mount's Unpark takes it out of park.
        /// </summary>
        public void Unpark() { }
        public string Name { get { return "ASCOM stand-in mount (simulated sky)"; } }

        public void PulseGuide(GuideDirections direction, int duration)
        {
            pulseEnd = Math.Max(pulseEnd, Sky.Pulse("Telescope", direction, duration));
        }

        public bool IsPulseGuiding
        {
            get { return Sky.Now < pulseEnd; }
        }

        public double RightAscensionRate
        {
            get { return raRate; }
            set { lock (this) { raRate = value; Sky.Rate(raRate, decRate); } }
        }

        public double DeclinationRate
        {
            get { return decRate; }
            set { lock (this) { decRate = value; Sky.Rate(raRate, decRate); } }
        }

        public void SetupDialog()
        {
            Sky.SetupDialog(Name);
        }

        public void Dispose() { }
    }
}
