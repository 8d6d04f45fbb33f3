/*
 * Edits the host device's exposure, gamma, pulse-guide and stretch settings through a dialog. The
 * constructor copies host values into sliders and labels, the scroll handlers keep the working
 * values and labels in step, and the OK handler writes everything back to the host and closes the
 * form. Closing the dialog any other way writes nothing back. Exposure and gamma sliders hold ten
 * times their value, and stretch sliders hold a hundred times their ratio.
 */
using System;
using System.Windows.Forms;
using ASCOM.DriverAccess;


namespace com.bridenia.iAG.IO.CaptureDeviceASCOM
{
	/// <summary>
	/// Configuration dialog for the ASCOM capture device.
	/// </summary>
	public partial class FormConfig : Form
	{
		CaptureDeviceASCOM host;
		/// <summary>
		/// Working copies of exposure and gamma, set by the scroll handlers; only the OK handler
		/// passes them on to the host.
		/// </summary>
		double exposureTime;
		double gamma;
		
		public FormConfig(CaptureDeviceASCOM _host)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			host = _host;
			
			exposureTime = host.ExposureTime;
			labelExposureTimeValue.Text = exposureTime.ToString("F");
			// Setting Value outside the slider's 0 to 50 range throws, so the host's exposure must
			// lie between 0 and 5.0; the cast truncates, so 1.25 becomes position 12.
			trackBarExposureTime.Value = (int)(exposureTime * 10);
			
			gamma = host.Gamma;
			labelGammaValue.Text = gamma.ToString("F");
			trackBarGamma.Value = (int)(gamma * 10);
			
			labelProgID.Text = host.ProgID;
			
			// The box shows synchronous pulse guiding, the inverse of the host's flag, and the OK
			// handler inverts it back.
			checkBoxIsUseSyncPulseGuide.Checked = ! (host.IsUseAsyncPulseGuide);
			checkBoxIsSyncCamera.Checked = host.IsSyncCameraAndGuide;
			
			trackBarLoStretch.Value = (int)(host.LoStretchRatio * 100);
			trackBarHiStretch.Value = (int)(host.HiStretchRatio * 100);
			labelLoStretchValue.Text = ((double)(trackBarLoStretch.Value) / 100).ToString("F");
			labelHiStretchValue.Text = ((double)(trackBarHiStretch.Value) /100).ToString("F");
		}
		
		void buttonChoose_Click(object sender, EventArgs e)
		{

		}
		
		
		void buttonOK_Click(object sender, EventArgs e)
		{
			// The slider can reach 0, which is saved as 0.1 instead.
			if (exposureTime == 0)
			{
				exposureTime = 0.1;
			}
			host.ExposureTime = exposureTime;
			
			if (gamma == 0)
			{
				gamma = 0.1;
			}
			host.Gamma = gamma;
			
			host.IsUseAsyncPulseGuide = ! checkBoxIsUseSyncPulseGuide.Checked;
			
			host.IsSyncCameraAndGuide = checkBoxIsSyncCamera.Checked;
			
			// Low must end strictly below high: with high at 25 and low at 30, low is saved as
			// 0.24.
			if (trackBarLoStretch.Value >= trackBarHiStretch.Value)
			{
				host.LoStretchRatio = (double)(trackBarHiStretch.Value -1) / 100;
			} else {
				host.LoStretchRatio = (double)(trackBarLoStretch.Value) / 100;
			}
			host.HiStretchRatio = (double)(trackBarHiStretch.Value) / 100;

			Close();
		}
		
		void trackBarExposureTime_Scroll(object sender, EventArgs e)
		{
			exposureTime = (double)(trackBarExposureTime.Value) / 10;
			labelExposureTimeValue.Text = exposureTime.ToString("F");
		}
		
		
		void trackBarGamma_Scroll(object sender, EventArgs e)
		{
			gamma = (double)(trackBarGamma.Value) / 10;
			labelGammaValue.Text = gamma.ToString("F");
		}
		
		void buttonProperty_Click(object sender, EventArgs e)
		{
			host.ShowSetupProperty();
		}

		void trackBarHiStretch_Scroll(object sender, EventArgs e)
		{
			if (trackBarHiStretch.Value == 0) {
				trackBarHiStretch.Value = 1;
			}
			
			// Pushes the low slider down to one step below high, so high 10 meeting low 10 moves
			// low to 9.
			if (trackBarHiStretch.Value <= trackBarLoStretch.Value) {
				trackBarLoStretch.Value = trackBarHiStretch.Value - 1;
				labelLoStretchValue.Text = ((double)(trackBarLoStretch.Value) / 100).ToString("F");
			}
			
			labelHiStretchValue.Text = ((double)(trackBarHiStretch.Value) / 100).ToString("F");
		}
		
		void trackBarLoStretch_Scroll(object sender, EventArgs e)
		{
			if (trackBarLoStretch.Value == 100) {
				trackBarLoStretch.Value = 99;
			}
			
			// Low is capped at 99 so that high, at most 100, can always sit one step above it.
			if (trackBarLoStretch.Value >= trackBarHiStretch.Value) {
				trackBarHiStretch.Value = trackBarLoStretch.Value + 1;
				labelHiStretchValue.Text = ((double)(trackBarHiStretch.Value) / 100).ToString("F");
			}
			labelLoStretchValue.Text = ((double)(trackBarLoStretch.Value) / 100).ToString("F");
		}
	}
}
