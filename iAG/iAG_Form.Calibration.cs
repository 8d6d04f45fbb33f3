/*
 * Runs the step-by-step telescope calibration and the switch into guide mode. Coordinates whose
 * names end in 256 are fixed point, meaning the pixel value shifted left by 8. DoCalibration is
 * called repeatedly. On a call where frameCounter equals maxFrameCounterValue it first refreshes
 * the target from iagGeo's gravity center, then does the work of the current
 * statusCalibrationStage. Most stages hand a direction and a duration value to
 * doRACalibrationMotion or doDECCalibrationMotion; the finishing stages compute speeds, save
 * parameters and may call StartToGuide. calcTargetLineGeometry turns the target point and the
 * calibrated rotation into a precomputed cross and circle of pixel offsets through getTargetArray.
 */
#region

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Media;
using System.Threading;
using com.bridenia.iAG.IO;
using com.bridenia.iAG.PluginHost;
using com.bridenia.iAG.Graph;
using System.Diagnostics;
using log4net;
using log4net.Config;

#endregion

namespace com.bridenia.iAG {
	public partial class iAG_Form : Form , IiAGPluginHost {

		/// <summary>
		/// Returns true and enters guide mode only if the point, in 1/256 pixel units, lies
		/// strictly inside the image by a margin of max(guideWidth, 40) pixels. On false no guide
		/// state changes.
		/// </summary>
		private Boolean StartToGuide(Int64 xDown256, Int64 yDown256) {

			// Cleared before the area check, so a rejected point still resets it.
			noticeFlag = 0;

			//Guide sub_image_Width ( odd : 40 <= x < 600 even 40 <= x < 598 / odd : 40 <= y < 440 even 40 <= y < 438)
			int gAreaLimit;
			// The margin never drops below 40, so the 40-pixel arms of the cross from
			// calcTargetLineGeometry stay inside the image. For example, guideWidth 30 gives 40
			// and guideWidth 60 gives 60.
			if (guideWidth < 40) {
				gAreaLimit = 40;
			}
			else {
				gAreaLimit = guideWidth;
			}

			// The limits are shifted left by 8 so they compare in the same 1/256 units. With a
			// limit of 40, x must exceed 10240 (pixel 40) and stay below (IMAGE_WIDTH - 40) << 8.
			if ((xDown256 > (gAreaLimit << 8)) && (xDown256 < ((IMAGE_WIDTH - gAreaLimit) << 8)) && (yDown256 > (gAreaLimit << 8)) && (yDown256 < ((IMAGE_HIGHT - gAreaLimit) << 8))) {

				if (isLoggingEnable){
					logger.Info("Entering Guide Mode");
				}
				
				sysStatus = STATUS_GUIDE;
				buttonCamera.Enabled = false;
				buttonGuide.Enabled = true;

				if (isEnableMetcalfGuide)
				{
					labelStatus.Text = iAGTextResource.LabelMetcalfGuide;
					labelStatus.BackColor = Color.LightCyan;
				}
				else
				{
					labelStatus.Text = iAGTextResource.LabelGuide;
					labelStatus.BackColor = Color.Aqua;
				}


				//TargetGeo is defalut gravity center		
				targetGeoX256 = xDown256;
				targetGeoY256 = yDown256;

				// Shifting right by 8 drops the fraction, e.g. 25700 >> 8 = 100, giving the
				// integer pixel used for drawing.
				targetGeoX = (int)(xDown256 >> 8);
				targetGeoY = (int)(yDown256 >> 8);

				// Must follow the integer target update, because the cross is built from
				// targetGeoX/Y and the calibrated rotation.
				calcTargetLineGeometry();

				if (isAutoBrightnessThreshold)
				{
					trackBarThreshold.Enabled = false;
				}

				// The graph plugin is cleared and given the calibrated speeds and reverse flags
				// before Start, so plotting begins fresh with the current calibration.
				graphPlugins[numberOfGraphPlugin].Clear();
				graphPlugins[numberOfGraphPlugin].NoticeSpeed(calibrationParameter.RaPlusSpeed, calibrationParameter.RaMinusSpeed, calibrationParameter.DecPlusSpeed, calibrationParameter.DecMinusSpeed);
				graphPlugins[numberOfGraphPlugin].IsRaReverse = calibrationParameter.IsRaReverse;
				graphPlugins[numberOfGraphPlugin].IsDecReverse = calibrationParameter.IsDecReverse;
				graphPlugins[numberOfGraphPlugin].Start();

				RefreshRgbArray();

				frameCounter = 1;
				isTargetSetGravityCenter = true;

				if (isEnableMetcalfGuide)
				{
					// The starting target is kept alongside the per-millisecond drift rates
					// computed next.
					startTargetX256 = targetGeoX256;
					startTargetY256 = targetGeoY256;

					if (calibrationParameter.RotateAngle256 == 0)
					{
						// Multiplying by 256 and dividing by 60000 turns each rate into 1/256
						// pixel per millisecond; e.g. metcalfRaSpeed 3 gives 3*256/60000 = 0.0128.
						// An angle of 0 takes this branch because cos 0 = 1 and sin 0 = 0 make the
						// rotation below an identity.
						metcalfRaSpeedmsec = metcalfRaSpeed * 256.0 / 60000.0;
						metcalfDecSpeedmsec = metcalfDecSpeed * 256.0 / 60000.0;
					}
					else
					{
						// The (RA, DEC) rate vector is rotated by minus the calibrated angle.
						// Dividing RotateAngle256 by RAD_TO_DEG256 undoes the scaling applied in
						// calcRaCalibration and yields radians.
						metcalfRaSpeedmsec = (metcalfRaSpeed * 256.0 * Math.Cos(calibrationParameter.RotateAngle256 * -1 / RAD_TO_DEG256) + metcalfDecSpeed * 256.0 * Math.Sin(calibrationParameter.RotateAngle256 * -1 / RAD_TO_DEG256)) / 60000.0;
						metcalfDecSpeedmsec = ((-1) * metcalfRaSpeed * 256.0 * Math.Sin(calibrationParameter.RotateAngle256 * -1 / RAD_TO_DEG256) + metcalfDecSpeed * 256.0 * Math.Cos(calibrationParameter.RotateAngle256 * -1 / RAD_TO_DEG256)) / 60000.0;
					}

					if (isLoggingEnable){
						logger.Info("+MetcalfGuide:Enable");
					}
					
					// Only a nonzero DEC drift triggers the one-way disable, and its sign picks
					// which of the two arguments is true. A zero DEC rate leaves both directions
					// as they were.
					if (isDEC1WayDisableInMetcalf && metcalfDecSpeed != 0)
					{
						if (metcalfDecSpeed > 0)
						{
							Dec1WayDisable(false, true);
						}
						else
						{
							Dec1WayDisable(true, false);
						}
					}
				}//end if (isEnableMetcalfGuide)
				
				// Copied from the calibration so guiding uses the same reverse settings already
				// handed to the graph plugin.
				isRaReverse = calibrationParameter.IsRaReverse;
				isDecReverse = calibrationParameter.IsDecReverse;


				if (isLoggingEnable){
					logger.Info("+RA Disable:" + isRaDisable.ToString());
					logger.Info("+DEC Disable:" + isDecDisable.ToString());
					logger.Info("+DEC 1way(ScreenPlus) Disable:" + calibrationParameter.IsDecPlusDisable.ToString());
					logger.Info("+DEC 1way(ScreenMinus) Disable:" + calibrationParameter.IsDecMinusDisble.ToString());
					logger.Info("+GravityCenterCalcMode:" + gravityCenterCalMode.ToString());
					logger.Info("+Frames:" + maxFrameCounterValue.ToString());
					logger.Info("+Cycle:" + timerInterval.ToString());
					logger.Info("+Dead Zone Size:" + calibrationParameter.ThresholdPixel.ToString());
					// guideWidth is logged doubled, since getTargetArray uses it as the radius of
					// the guide circle.
					logger.Info("+Guide Area Size:" + ((guideWidth << 1).ToString()));
					logger.Info("+IgnoreFrameInCorrecting:" + isSkipTurnInCorrecting.ToString());
					logger.Info("+AutoBrightnessThreshold:" + IsEnableAutoBrightnessThreshold.ToString());
				}
			}
			else{
				if (isLoggingEnable){
					logger.Warn("Failed to Entering Guide Mode for out of Area");
				}
				
				return false;
			}

			return true;
		}
		#region calcTargetLineGeometry

		/// <summary>
		/// Builds two 80-pixel lines through the target, turned by the calibrated angle. The RA
		/// line runs along (cos, sin) and the DEC line along (-sin, cos), perpendicular to it.
		/// Angle 0 gives raDx 40, raDy 0, decDx 0, decDy 40, an upright cross. The int casts
		/// truncate toward zero, so slanted arm ends can fall a pixel short.
		/// </summary>
		private void calcTargetLineGeometry() {

			int raDx = (int)(40 * Math.Cos(calibrationParameter.RotateAngle256 / RAD_TO_DEG256));
			int raDy = (int)(40 * Math.Sin(calibrationParameter.RotateAngle256 / RAD_TO_DEG256));
			raLineLowX = targetGeoX - raDx;
			raLineLowY = targetGeoY - raDy;
			raLineHighX = targetGeoX + raDx;
			raLineHighY = targetGeoY + raDy;

			int decDx = (int)(40 * Math.Sin(calibrationParameter.RotateAngle256 / RAD_TO_DEG256));
			int decDy = (int)(40 * Math.Cos(calibrationParameter.RotateAngle256 / RAD_TO_DEG256));
			decLineLowX = targetGeoX + decDx;
			decLineLowY = targetGeoY - decDy;
			decLineHighX = targetGeoX - decDx;
			decLineHighY = targetGeoY + decDy;

			targetArray = getTargetArray(targetGeoX, targetGeoY, raLineLowX, raLineLowY, raLineHighX, raLineHighY, decLineLowX, decLineLowY, decLineHighX, decLineHighY, guideWidth);
		}

		/// <summary>
		/// Same cross with no rotation. DoCalibration uses it for target updates, so the drawn
		/// cross ignores any stored angle while calibrating.
		/// </summary>
		private void calcTargetLineGeometry4Calibration() {

			raLineLowX = targetGeoX - 40;
			raLineLowY = targetGeoY;
			raLineHighX = targetGeoX + 40;
			raLineHighY = targetGeoY;

			decLineLowX = targetGeoX;
			decLineLowY = targetGeoY - 40;
			decLineHighX = targetGeoX;
			decLineHighY = targetGeoY + 40;

			targetArray = getTargetArray(targetGeoX, targetGeoY, raLineLowX, raLineLowY, raLineHighX, raLineHighY, decLineLowX, decLineLowY, decLineHighX, decLineHighY, guideWidth);
		}
		#endregion calcTargetLineGeometry
		#region getTargetArray

		/// <summary>
		/// Returns 144 byte offsets, each (x + y*IMAGE_WIDTH) &lt;&lt; 2, i.e. 4 bytes per pixel.
		/// Indices 0–39 sample the RA line, 40–79 the DEC line, and 80–143 a circle of radius
		/// gWidth around the center. Offsets are not clipped, so every point must lie inside the
		/// image; the margins checked in StartToGuide and DoCalibration provide that.
		/// </summary>
		private int[] getTargetArray(int centerX, int centerY, int raLowX, int raLowY, int raHighX, int raHighY, int decLowX, int decLowY, int decHighX, int decHighY, int gWidth) {

			int i = 0;
			int[] targetArray = new int[144];

			int x256tmp, y256tmp;
			int xEnd256, yEnd256;
			int split = 40;

			int x, y;
			int xDivVal, yDivVal;

			//RA
			x256tmp = raLowX << 8;
			y256tmp = raLowY << 8;
			xEnd256 = raHighX << 8;
			yEnd256 = raHighY << 8;
			// The step is kept in 1/256 pixels so slanted lines advance fractionally. For x from
			// 100 to 180 the step is (46080-25600)/40 = 512, i.e. 2 pixels, giving samples 100,
			// 102, ..., 178. The loop stops after 40 samples, so the high end point itself is not
			// written.
			xDivVal = (xEnd256 - x256tmp) / split;
			yDivVal = (yEnd256 - y256tmp) / split;
			for (i = 0; i < 40; i++) {

				targetArray[i] = ((x256tmp >> 8) + ((y256tmp >> 8) * IMAGE_WIDTH)) << 2;

				x256tmp += xDivVal;
				y256tmp += yDivVal;
			}

			//DEC
			x256tmp = decLowX << 8;
			y256tmp = decLowY << 8;
			xEnd256 = decHighX << 8;
			yEnd256 = decHighY << 8;
			xDivVal = (xEnd256 - x256tmp) / split;
			yDivVal = (yEnd256 - y256tmp) / split;

			for (i = 40; i < 80; i++) {

				targetArray[i] = ((x256tmp >> 8) + ((y256tmp >> 8) * IMAGE_WIDTH)) << 2;

				x256tmp += xDivVal;
				y256tmp += yDivVal;
			}

			// Each circle point is the center plus gWidth times a multiplier pair in 1/256 units,
			// stepping round in 64 points. Index 80 is (gWidth, 0), 96 is (0, gWidth), 112 is
			// (-gWidth, 0) and 128 is (0, -gWidth). For gWidth 50 at index 88, 50*181 = 9050 and
			// 9050 >> 8 = 35, so that point is 35 pixels right and 35 down.
			x = centerX << 8;
			y = centerY << 8;
			// Uses centerY directly, which equals (y + 0) >> 8.
			targetArray[80] = (((x + gWidth * 256) >> 8) + (centerY * IMAGE_WIDTH)) << 2;
			targetArray[81] = (((x + gWidth * 255) >> 8) + (((y + gWidth * 25) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[82] = (((x + gWidth * 251) >> 8) + (((y + gWidth * 50) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[83] = (((x + gWidth * 245) >> 8) + (((y + gWidth * 74) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[84] = (((x + gWidth * 237) >> 8) + (((y + gWidth * 98) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[85] = (((x + gWidth * 226) >> 8) + (((y + gWidth * 121) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[86] = (((x + gWidth * 213) >> 8) + (((y + gWidth * 142) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[87] = (((x + gWidth * 198) >> 8) + (((y + gWidth * 162) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[88] = (((x + gWidth * 181) >> 8) + (((y + gWidth * 181) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[89] = (((x + gWidth * 162) >> 8) + (((y + gWidth * 198) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[90] = (((x + gWidth * 142) >> 8) + (((y + gWidth * 213) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[91] = (((x + gWidth * 121) >> 8) + (((y + gWidth * 226) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[92] = (((x + gWidth * 98) >> 8) + (((y + gWidth * 237) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[93] = (((x + gWidth * 74) >> 8) + (((y + gWidth * 245) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[94] = (((x + gWidth * 50) >> 8) + (((y + gWidth * 251) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[95] = (((x + gWidth * 25) >> 8) + (((y + gWidth * 255) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[96] = (((x + gWidth * 0) >> 8) + (((y + gWidth * 256) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[97] = (((x + gWidth * -25) >> 8) + (((y + gWidth * 255) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[98] = (((x + gWidth * -50) >> 8) + (((y + gWidth * 251) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[99] = (((x + gWidth * -74) >> 8) + (((y + gWidth * 245) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[100] = (((x + gWidth * -98) >> 8) + (((y + gWidth * 237) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[101] = (((x + gWidth * -121) >> 8) + (((y + gWidth * 226) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[102] = (((x + gWidth * -142) >> 8) + (((y + gWidth * 213) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[103] = (((x + gWidth * -162) >> 8) + (((y + gWidth * 198) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[104] = (((x + gWidth * -181) >> 8) + (((y + gWidth * 181) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[105] = (((x + gWidth * -198) >> 8) + (((y + gWidth * 162) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[106] = (((x + gWidth * -213) >> 8) + (((y + gWidth * 142) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[107] = (((x + gWidth * -226) >> 8) + (((y + gWidth * 121) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[108] = (((x + gWidth * -237) >> 8) + (((y + gWidth * 98) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[109] = (((x + gWidth * -245) >> 8) + (((y + gWidth * 74) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[110] = (((x + gWidth * -251) >> 8) + (((y + gWidth * 50) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[111] = (((x + gWidth * -255) >> 8) + (((y + gWidth * 25) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[112] = (((x + gWidth * -256) >> 8) + (((y + gWidth * 0) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[113] = (((x + gWidth * -255) >> 8) + (((y + gWidth * -25) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[114] = (((x + gWidth * -251) >> 8) + (((y + gWidth * -50) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[115] = (((x + gWidth * -245) >> 8) + (((y + gWidth * -74) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[116] = (((x + gWidth * -237) >> 8) + (((y + gWidth * -98) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[117] = (((x + gWidth * -226) >> 8) + (((y + gWidth * -121) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[118] = (((x + gWidth * -213) >> 8) + (((y + gWidth * -142) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[119] = (((x + gWidth * -198) >> 8) + (((y + gWidth * -162) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[120] = (((x + gWidth * -181) >> 8) + (((y + gWidth * -181) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[121] = (((x + gWidth * -162) >> 8) + (((y + gWidth * -198) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[122] = (((x + gWidth * -142) >> 8) + (((y + gWidth * -213) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[123] = (((x + gWidth * -121) >> 8) + (((y + gWidth * -226) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[124] = (((x + gWidth * -98) >> 8) + (((y + gWidth * -237) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[125] = (((x + gWidth * -74) >> 8) + (((y + gWidth * -245) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[126] = (((x + gWidth * -50) >> 8) + (((y + gWidth * -251) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[127] = (((x + gWidth * -25) >> 8) + (((y + gWidth * -255) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[128] = (((x + gWidth * 0) >> 8) + (((y + gWidth * -256) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[129] = (((x + gWidth * 25) >> 8) + (((y + gWidth * -255) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[130] = (((x + gWidth * 50) >> 8) + (((y + gWidth * -251) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[131] = (((x + gWidth * 74) >> 8) + (((y + gWidth * -245) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[132] = (((x + gWidth * 98) >> 8) + (((y + gWidth * -237) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[133] = (((x + gWidth * 121) >> 8) + (((y + gWidth * -226) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[134] = (((x + gWidth * 142) >> 8) + (((y + gWidth * -213) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[135] = (((x + gWidth * 162) >> 8) + (((y + gWidth * -198) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[136] = (((x + gWidth * 181) >> 8) + (((y + gWidth * -181) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[137] = (((x + gWidth * 198) >> 8) + (((y + gWidth * -162) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[138] = (((x + gWidth * 213) >> 8) + (((y + gWidth * -142) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[139] = (((x + gWidth * 226) >> 8) + (((y + gWidth * -121) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[140] = (((x + gWidth * 237) >> 8) + (((y + gWidth * -98) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[141] = (((x + gWidth * 245) >> 8) + (((y + gWidth * -74) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[142] = (((x + gWidth * 251) >> 8) + (((y + gWidth * -50) >> 8) * IMAGE_WIDTH)) << 2;
			targetArray[143] = (((x + gWidth * 255) >> 8) + (((y + gWidth * -25) >> 8) * IMAGE_WIDTH)) << 2;

			return targetArray;
		}
		#endregion getTargetArray

		#region DoCalibration
		/// <summary>
		/// Each call does the current stage's work, sometimes advancing statusCalibrationStage by
		/// one, and returns, so stages progress over successive calls. Stage values also serve as
		/// indices into calibrationGeoX/Y.
		/// </summary>
		private void DoCalibration() {
			// The gravity center is taken only when frameCounter reaches maxFrameCounterValue; on
			// other calls the stored target is used as is.
			if ((frameCounter - maxFrameCounterValue) == 0) {

				iagGeo.calcGravityCenter();

				// A zero pair is treated as no star found; here only both coordinates being zero
				// counts.
				if ((iagGeo.XOfGravityCenter256 != 0 || iagGeo.YOfGravityCenter256 != 0)) {
					targetGeoX256 = iagGeo.XOfGravityCenter256;
					targetGeoX = (int)(targetGeoX256 >> 8);
					targetGeoY256 = iagGeo.YOfGravityCenter256;
					targetGeoY = (int)(targetGeoY256 >> 8);
					calcTargetLineGeometry4Calibration(); 
				}
				else {
					// Losing the star fails calibration only outside the first stage and the
					// one-way wait stage, and only while calibrationStatus is
					// STATUS_CALIBRATION_GET_GEOMETRY. The cross is parked at a fixed point and
					// the stage set to 255, which reaches the default failure branch unless it
					// equals a listed stage.
					if ((statusCalibrationStage != STAGE_CALIBRATION_BRIGHTNESS_THRESHOLD) && (calibrationStatus == STATUS_CALIBRATION_GET_GEOMETRY) && (statusCalibrationStage != STAGE_CALIBRATION_DEC_1WAY_AUTO_DISABLE)) {
						targetGeoX = IMAGE_WIDTH >> 1;
						targetGeoY = 240;
						statusCalibrationStage = 255;
					}
				}

				//If the complete figures of target star are outside the protective range do not start to guide.
				int gAreaLimit;
				if (guideWidth < 40)
				{
					gAreaLimit = 40;
				}
				else
				{
					gAreaLimit = guideWidth;
				}
				// Requires gAreaLimit+1 pixels of clearance on every side. With a limit of 40,
				// targetGeoX must lie between 41 and IMAGE_WIDTH - 42. Only the integer target is
				// parked; targetGeoX256 keeps its value.
				if ((targetGeoX - gAreaLimit <= 0) || (targetGeoX + gAreaLimit + 1 >= IMAGE_WIDTH) || (targetGeoY - gAreaLimit <= 0) || (targetGeoY + gAreaLimit + 1 >= IMAGE_HIGHT))
				{
					// The first stage is exempt from this failure.
					if (statusCalibrationStage != STAGE_CALIBRATION_BRIGHTNESS_THRESHOLD)
					{
						targetGeoX = IMAGE_WIDTH >> 1;
						targetGeoY = 240;
						statusCalibrationStage = 255;
					}
				}
			}

			switch (statusCalibrationStage) {
				case STAGE_CALIBRATION_BRIGHTNESS_THRESHOLD:
					// Either coordinate being zero counts as not found here, which is stricter
					// than the check above. Each such call counts a retry, and exceeding
					// MAX_RETRY_COUNT sets STAGE_CALIBRATION_FAILED. retryCounter is reset to 0
					// once a point is recorded.
					if ((targetGeoX256 == 0) || (targetGeoY256 == 0)) {
						if (isLoggingEnable){
							logger.Warn("Cannot get X or Y Value of Start Point. Waiting...");
						}
						retryCounter++;
						if (retryCounter > MAX_RETRY_COUNT) {
							if (isLoggingEnable){
								logger.Debug("Calibration Stage:" + statusCalibrationStage.ToString() + " Retry counter is Maximum.Terminate Calibration.");
							}
							statusCalibrationStage = STAGE_CALIBRATION_FAILED;
						}
						return;
					}

					// Slot 0 holds the start point; FINISH2 restores the target from it when
					// guiding is not started automatically.
					calibrationGeoX[0] = targetGeoX256;
					calibrationGeoY[0] = targetGeoY256;


					if (isLoggingEnable){
						logger.Debug("Calibration Start Point:(RA,DEC)=" + targetGeoX256.ToString() + "," + targetGeoY256.ToString());
					}
					
					//Next Stage
					statusCalibrationStage = STAGE_CALIBRATION_RA_DIRECTION_DETECT;

					//to notice TimeRemaining
					totalTime = calibrationTimeRa * 2500 + calibrationTimeDec * 3500 + 5000;//RA1.5s,RA2.5s,RA2.5,DEC0.5,DEC1.5s,DEC2.5s,5s Buffer(msec)
					// The base estimate sums the stage durations. Per unit that is RA
					// 500+1000+1000 = 2500 and DEC 500+500+1000+500+1000 = 3500, plus a 5000
					// buffer; e.g. Ra 2, Dec 2 gives 5000+7000+5000 = 17000. The one-way wait
					// stage and the final backlash move add 60000 per unit of
					// waitingTimeDec1WayAutoDisable plus calibrationTimeDec*500.
					if ((isDec1WayAutoDisable && (isDecDisable == false)) || isAutoDeadZoneSizeEnable) {
						totalTime += 60000 * waitingTimeDec1WayAutoDisable + calibrationTimeDec * 500;
					}


					retryCounter = 0;

					return;

				case STAGE_CALIBRATION_RA_DIRECTION_DETECT:
					// Motion cases pass a direction (1 or -1) and a duration scaled from
					// calibrationTimeRa or calibrationTimeDec, and never change the stage
					// themselves.
					doRACalibrationMotion(1, (calibrationTimeRa * 500));//1.5s
					return;


				case STAGE_CALIBRATION_RA_MINUS:
					doRACalibrationMotion(-1, (calibrationTimeRa * 1000));//2.5s
					return;

				case STAGE_CALIBRATION_RA_PLUS:
					doRACalibrationMotion(1, (calibrationTimeRa * 1000));//2.5s
					return;


				case STAGE_CALIBRATION_DEC_DIRECTION_DETECT:
					if (isDecDisable) {
						//pass Calibration
						statusCalibrationStage = STAGE_CALIBRATION_FINISH;
					}
					else {
						// Cleared before the first DEC move; the next stage reads it to choose
						// between a backlash-cancel move and a skip.
						isDoBackLashCancel = false;
						doDECCalibrationMotion(-1, (calibrationTimeDec * 500));//0.5s or 0.25s			
					}
					return;

				case STAGE_CALIBRATION_DEC_MINUS_BR_CANCEL:
					if (isDoBackLashCancel) {
						doDECCalibrationMotion(-1, (calibrationTimeDec * 500));//0.5s				
					}
					else {
						if (isLoggingEnable){
							logger.Debug("Calibration Stage:4 Passed for need Not Backrash Canceling");
						}
						// When the move is skipped, the estimate drops by the time it would have
						// taken plus 500. Copying this stage's position into the next slot makes
						// the skipped step look like zero motion, so index-based speed
						// calculations still see an unbroken sequence of positions.
						totalTime -= calibrationTimeDec * 500 + 500;
						calibrationGeoX[statusCalibrationStage + 1] = calibrationGeoX[statusCalibrationStage];
						calibrationGeoY[statusCalibrationStage + 1] = calibrationGeoY[statusCalibrationStage];

						statusCalibrationStage++;
					}

					return;

				case STAGE_CALIBRATION_DEC_MINUS:
					doDECCalibrationMotion(-1, (calibrationTimeDec * 1000));//1.0s or 0.5s			

					return;

				case STAGE_CALIBRATION_DEC_PLUS_BR_CANCEL:
					doDECCalibrationMotion(1, (calibrationTimeDec * 500));//0.5s				

					return;

				case STAGE_CALIBRATION_DEC_PLUS:
					doDECCalibrationMotion(1, (calibrationTimeDec * 1000));

					return;

				case STAGE_CALIBRATION_FINISH:
					//force to select D/A 2-way
					comboBoxGuideMode.SelectedIndex = 1;

					// With DEC disabled there are no DEC measurements, so both speeds get a fixed
					// 2.0.
					if (isDecDisable) {
						calibrationParameter.DecPlusSpeed = 2.0;
						calibrationParameter.DecMinusSpeed = 2.0;
					}
					else {
						// DEC speeds come from the recorded positions. The rotated cross is then
						// rebuilt and the parameters saved before moving on.
						calcDecCalibration(calibrationGeoX, calibrationGeoY, calibrationTimeArray, calibrationTimeDec);
					}

					calcTargetLineGeometry();
					DrawLabelParameters();


					SaveCalibrationParameter();

					// Advances by one to the next stage value; break and return behave alike here
					// because nothing follows the switch.
					statusCalibrationStage++;
					break;

				case STAGE_CALIBRATION_DEC_1WAY_AUTO_DISABLE:
					isDoBackLashCancel = false;
					// The backlash flag is cleared first, then the wait lasts 60000 per unit of
					// waitingTimeDec1WayAutoDisable.
					WaitForAuto1WayDisable((60000 * waitingTimeDec1WayAutoDisable));
					return;
				case STAGE_CALIBRATION_FINAL_BR_CANCEL:
					// Unlike the earlier backlash stage, a skip here neither adjusts totalTime nor
					// copies positions.
					if (isDoBackLashCancel) {
						doDECCalibrationMotion(-1, (calibrationTimeDec * 500));//0.5s
					}
					else {
						if (isLoggingEnable){
							logger.Debug("Calibration Stage:10 Passed for need Not Backrash Canceling");
						}
						statusCalibrationStage++;
					}
					break;


				case STAGE_CALIBRATION_FINISH2:

					// Without auto-start the target returns to the recorded start point; otherwise
					// the latest gravity-center target is handed to StartToGuide.
					if (isStartGuideAfterCalibration == false) {
						targetGeoX256 = calibrationGeoX[0];
						targetGeoY256 = calibrationGeoY[0];

					}
					targetGeoX = (int)(targetGeoX256 >> 8);
					targetGeoY = (int)(targetGeoY256 >> 8);
					calcTargetLineGeometry();

					// Stage and buttons are reset so a new calibration can start from the first
					// stage.
					statusCalibrationStage = STAGE_CALIBRATION_BRIGHTNESS_THRESHOLD;
					sysStatus = STATUS_NOT_GUIDE;
					buttonGuide.Enabled = false;
					buttonCamera.Enabled = true;
					buttonConfig.Enabled = true;
					buttonCalibrationReset.Enabled = true;
					labelStatus.Text = iAGTextResource.LabelReady;
					labelStatus.BackColor = Color.GreenYellow;

					// Saved a second time, after the save in STAGE_CALIBRATION_FINISH.
					SaveCalibrationParameter();

					if (isLoggingEnable){
						logger.Info("Calibartion is finished");
					}

					if (isStartGuideAfterCalibration == true) {
						// If StartToGuide rejects the point, the status stays Ready and only a log
						// entry and a sound report it.
						if (StartToGuide(targetGeoX256, targetGeoY256)) {
							if (isLoggingEnable){
								logger.Info("Suceeded to Start Guiding.");
							}
							
							if (isPlaySound) {
								playMySound(WAVE_FILE_START_TO_GUIDE);
							}
						}
						else {
							if (isLoggingEnable){
								logger.Info("Failed to Start Guiding.");
							}
							if (isPlaySound) {
								playMySound(WAVE_FILE_FAILED_TO_START_TO_GUIDE);
							}
						}
					}
					else if (isPlaySound) {
						playMySound(WAVE_FILE_CALIBRATION_FINISHED);
					}
					break;

				default:
					// Reached for any stage value without a case, including
					// STAGE_CALIBRATION_FAILED and the 255 set above, unless those equal a listed
					// stage.
					sysStatus = STATUS_NOT_GUIDE;
					if (isLoggingEnable){
						logger.Warn("Calibaration Failed");
					}

					labelStatus.Text = iAGTextResource.MsgCalibrationError;
					labelStatus.BackColor = Color.Orange;
					// Repaint is forced now because the loop below sleeps on the calling thread.
					labelStatus.Refresh();

					calcTargetLineGeometry();

					if (isPlaySound) {
						playMySound(WAVE_FILE_CALIBRATION_FAILED);
					}

					// Polls up to 50 times at 400 ms, about 20000 ms, while the telescope plugin
					// reports RA or DEC locked. The message blinks, shown on even passes and
					// cleared on odd ones. The loop breaks as soon as neither axis is locked, and
					// the timeout warning is logged only when the last pass still finds a lock.
					for (int j = 0; j < 50; j++) {
						bool isTelescopeControlStatusLocked = (telescopeControlPlugins[numberOfTelescopeControlPlugin].IsRaLocked || telescopeControlPlugins[numberOfTelescopeControlPlugin].IsDecLocked);
						if (isTelescopeControlStatusLocked) {
							Thread.Sleep(400);
							if (j % 2 == 0) {
								labelMessage.Text = iAGTextResource.MsgWaitingTCFinish;
							}
							else {
								labelMessage.Text = "";
							}

							//Forcing to draw labelMessage
							this.Refresh();
						}
						else {
							labelMessage.Text = "";
							//Forcing to draw labelMessage
							this.Refresh();
							break;
						}

						if (j == 49){
							if (isLoggingEnable){
								logger.Warn("Time out to wait for finishing TelescopeControl.");
							}
						}

					}//end for(int j = 0 , j< 50;j++)
					labelMessage.Text = "";

					// Restores state so calibration can start again from the first stage, with
					// frameCounter back at 1.
					calibrationStatus = STATUS_CALIBRATION_BEFORE;
					statusCalibrationStage = STAGE_CALIBRATION_BRIGHTNESS_THRESHOLD;
					buttonCamera.Enabled = true;
					buttonConfig.Enabled = true;
					buttonGuide.Enabled = false;
					buttonCalibrationReset.Enabled = true;
					checkBoxRAReverse.Enabled = true;
					checkBoxDECReverse.Enabled = true;
					frameCounter = 1;
					break;
			}//end switch（statusCalibrationStage）
		}
		#endregion DoCalibration

		/// <summary>
		/// DEC+ speed is the straight-line distance between positions 5 and 6, in 1/256 pixels,
		/// times 1000 over calTimeArray[6]; DEC- uses positions 7 and 8 over calTimeArray[8]. For a
		/// 3 by 4 pixel move, 5*256 = 1280, times 1000 over 1000 gives 1280, logged as 1280/256 =
		/// 5. The method always returns 0.
		/// </summary>
		private int calcDecCalibration(Int64[] calGeometryX256Array, Int64[] calGeometryY256Array, Int64[] calTimeArray, int calibrationDecTimeSec) {
			calibrationParameter.DecPlusSpeed = (Math.Sqrt(Math.Pow((calGeometryX256Array[6] - calGeometryX256Array[5]), 2) + Math.Pow((calGeometryY256Array[6] - calGeometryY256Array[5]), 2))) * 1000 / calTimeArray[6];
			calibrationParameter.DecMinusSpeed = (Math.Sqrt(Math.Pow((calGeometryX256Array[7] - calGeometryX256Array[8]), 2) + Math.Pow((calGeometryY256Array[7] - calGeometryY256Array[8]), 2))) * 1000 / calTimeArray[8];

			if (isLoggingEnable){
				logger.Info("DEC+ Speed:" + (calibrationParameter.DecPlusSpeed / 256).ToString());
				logger.Info("DEC- Speed:" + (calibrationParameter.DecMinusSpeed / 256).ToString());
			}

			return 0;
		}
		/// <summary>
		/// Returns -1 when either array has fewer than 3 entries, otherwise 0. The angle is the
		/// slope from point 2 to the midpoint of points 1 and 3. Atan keeps it within plus or minus
		/// 90 degrees, so the direction of travel is not encoded in it. The angle is stored scaled
		/// by RAD_TO_DEG256, and the log divides by 256.
		/// </summary>
		private int calcRaCalibration(Int64[] calGeometryX256Array, Int64[] calGeometryY256Array, Int64[] calTimeArray, int calibrationRaTimeSec) {
			double rotateAngleRad;

			int xCount = calGeometryX256Array.Length;
			int yCount = calGeometryY256Array.Length;
			if (xCount < 3 || yCount < 3) {
				return -1;
			}

			// Averages points 1 and 3 with a right shift, e.g. 1000 and 1101 give 1050.
			Int64 x1 = (calGeometryX256Array[1] + calGeometryX256Array[3]) >> 1;
			Int64 y1 = (calGeometryY256Array[1] + calGeometryY256Array[3]) >> 1;
			Int64 x2 = calGeometryX256Array[2];
			Int64 y2 = calGeometryY256Array[2];
			rotateAngleRad = Math.Atan((y1 - y2) / (double)(x1 - x2));
			calibrationParameter.RotateAngle256 = (int)(rotateAngleRad * RAD_TO_DEG256);

			// RA+ uses the move from point 2 to 3 over calTimeArray[3]; RA- the move from 1 to 2
			// over calTimeArray[2].
			calibrationParameter.RaPlusSpeed = Math.Sqrt(Math.Pow((calGeometryX256Array[3] - calGeometryX256Array[2]),2) + Math.Pow((calGeometryY256Array[3] - calGeometryY256Array[2]), 2)) * 1000 / calTimeArray[3];
			calibrationParameter.RaMinusSpeed = Math.Sqrt(Math.Pow((calGeometryX256Array[1] - calGeometryX256Array[2]), 2) + Math.Pow((calGeometryY256Array[1] - calGeometryY256Array[2]), 2)) * 1000 / calTimeArray[2];

			// The threshold uses the slower of the two speeds times backlashCancelTimeRatio
			// percent; e.g. RA+ 2560, RA- 2048 and ratio 50 give 1024.
			if (calibrationParameter.RaPlusSpeed > calibrationParameter.RaMinusSpeed) {
				raSpeedThreshold = calibrationParameter.RaMinusSpeed * backlashCancelTimeRatio / 100.0;
			}
			else {
				raSpeedThreshold = calibrationParameter.RaPlusSpeed * backlashCancelTimeRatio / 100.0;
			}

			if (isLoggingEnable){
				logger.Info("RotateAngle:" + ((double)calibrationParameter.RotateAngle256 / 256).ToString());
				logger.Info("RA+ Speed:" + (calibrationParameter.RaPlusSpeed / 256).ToString());
				logger.Info("RA- Speed:" + (calibrationParameter.RaMinusSpeed / 256).ToString());
			}

			return 0;
		}

	}
}
