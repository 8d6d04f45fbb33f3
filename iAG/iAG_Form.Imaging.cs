/*
 * Turns each captured camera frame, or a copied screen region in focus-assist mode, into a
 * thresholded display image and feeds bright pixels to the guiding and calibration logic. Imaging
 * keeps a per-pixel running average of the green byte across a window of frames indexed by
 * frameCounter. It then applies one of three treatments: whole-image processing in ready and
 * dark-frame modes, an end-of-turn evaluation of the guide rectangle, or per-frame accumulation
 * into rgbArray inside that rectangle. DetectImage and the timer tick both call Imaging. The tick
 * also reacts to exposure-state changes and pushes noticeFlag to the selected graph plugin.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.bridenia.iAG.IO;
using com.bridenia.iAG.PluginHost;
using System.Diagnostics;
using com.bridenia.IO;
using com.bridenia.IO.Camera;
using log4net;
using log4net.Config;
using com.bridenia.iAG.Graph;
using System.Resources;
using System.Drawing;

namespace com.bridenia.iAG {
	public partial class iAG_Form : System.Windows.Forms.Form, IiAGPluginHost {
		/// <summary>
		/// Imaging process
		/// </summary>
		private void Imaging() {
			// label2 shows the milliseconds since the previous call started, because the stopwatch
			// is restarted here on every call.
			label2.Text = sw.ElapsedMilliseconds.ToString();
			sw.Reset();
			sw.Start();

			//解析画面の平均化区間終了
			bool isEndOfTurn = frameCounter == maxFrameCounterValue;

			//プレビュー時画素値を下げる
			int threshold;
			// In preview without direct preview, outside guiding and calibration, the threshold is
			// zero, so every pixel with a nonzero average is shown.
			if (!canDirectPreview && isPreview && sysStatus != STATUS_GUIDE && sysStatus != STATUS_CALIBRATION) {
				threshold = 0;
			} else {
				threshold = trackBarThreshold.Value;
			}

			if (isCameraEnable) {
				// Geometry data is cleared before this frame adds any; only the ready/dark-frame
				// branch and the end-of-turn branch add to it.
				iagGeo.refresh();
				Bitmap bmp = activeCaptureDevice.Capture(isEndOfTurn);
				Byte[] rgb = VideoCapture.BitmapToByteArray(bmp);

				int imageWidth = bmp.Width;
				int imageHeight = bmp.Height;

				bmp.Dispose();

				// Frames must hold exactly 4 bytes per pixel. A frame of any other size is
				// dropped, but frameCounter still advances below.
				if (rgb.Length != IMAGE_WIDTH * IMAGE_HIGHT * 4) {
					if (isLoggingEnable) logger.Warn("Skipped capturing because of illegal size of image.");
				} else {
					int targetBrightnessCounter = 0;

					// Ready and dark-frame modes process the whole image, not just the guide
					// rectangle.
					if (sysStatus == STATUS_NOT_GUIDE || sysStatus == STATUS_GET_DARK_FRAME)
					{
						noticeFlag &= NOTICE_MASK_RESET_GUIDE_STATUS;

						int preScanStartIndex = 0;
						double scaleOfContrast = 1;
						// The optional pre-scan filters the green byte and measures the brightness
						// range for auto contrast before averaging.
						if (isNeedPreScanInReady)
						{
							Byte[] rgbTmpPreScan = new Byte[rgb.Length];
							// The copy keeps the blue, red and fourth bytes, since only the green
							// byte is written into the filtered buffer. Without a filter the
							// buffer is never used.
							if (isUseMedianFilter || isUseGaussianFilter)
							{
								rgb.CopyTo(rgbTmpPreScan, 0);
							}
							int highestBrightness = 0;
							int lowestBrightness = 255;
							// Bytes are read as blue, green, red and a fourth byte per pixel. The
							// green byte at i+1 is the only one treated as brightness.
							for (long i = rgb.Length - 4; i >= 0; i -= 4)
							{
								if (sysStatus != STATUS_GET_DARK_FRAME && isUseDarkSubtraction)
								{
									// Saturating subtraction: a dark value above the live value
									// gives 0 rather than wrapping around the byte.
									if (darkRgbValue[i + 1] > rgb[i + 1])
									{
										rgb[i + 1] = 0;
									}
									else
									{
										rgb[i + 1] -= darkRgbValue[i + 1];
									}
								}

								if (sysStatus != STATUS_GET_DARK_FRAME && isUseMedianFilter)
								{
									// The median of the pixel and its four cross neighbours:
									// offsets of ±4 are left and right, and ±2560 is the row step
									// the rectangle loops also use. Outside the limits the value
									// is copied unfiltered.
									if (i < medianFilterHighLimit && i > medianFilterLowLimit)
									{
										byte[] tmpArray = new Byte[5];
										tmpArray[0] = rgb[i + 1];
										tmpArray[1] = rgb[i + 1 + 4];
										tmpArray[2] = rgb[i + 1 - 4];
										tmpArray[3] = rgb[i + 1 + 2560];
										tmpArray[4] = rgb[i + 1 - 2560];
										Array.Sort(tmpArray);
										rgbTmpPreScan[i + 1] = tmpArray[2];
									}
									else
									{
										rgbTmpPreScan[i + 1] = rgb[i + 1];
									}
								}
								else if (sysStatus != STATUS_GET_DARK_FRAME && isUseGaussianFilter)
								{
									// A 3x3 kernel weighted 4 (centre), 2 (edges) and 1 (corners),
									// total 16. For a flat area of 100: 400 + 800 + 400 = 1600,
									// and 1600 >> 4 = 100. The limits are tightened by 4 because
									// diagonal neighbours are read as well.
									if (i < medianFilterHighLimit - 4 && i > medianFilterLowLimit + 4)
									{
										Int32 gaussValue = ((rgb[i + 1] << 2) + (rgb[i + 1 + 4] << 1)
											+ (rgb[i + 1 - 4] << 1) + (rgb[i + 1 - 2560] << 1) + (rgb[i + 1 + 2560] << 1)
											+ rgb[i + 1 + 4 + 2560] + rgb[i + 1 - 4 - 2560] + rgb[i + 1 + 4 - 2560] + rgb[i + 1 - 4 + 2560]);
										rgbTmpPreScan[i + 1] = (byte)(gaussValue >> 4);
									}
									else
									{
										rgbTmpPreScan[i + 1] = rgb[i + 1];
									}
								}

								if (isAutoContrast)
								{
									// When a filter is on, the range is taken from the filtered
									// values, which replace rgb after the loop.
									if (isUseMedianFilter || isUseGaussianFilter)
									{
										if (rgbTmpPreScan[i + 1] > highestBrightness)
										{
											highestBrightness = rgbTmpPreScan[i + 1];
										}
										if (rgbTmpPreScan[i + 1] < lowestBrightness)
										{
											lowestBrightness = rgbTmpPreScan[i + 1];
										}
									}
									else
									{
										if (rgb[i + 1] > highestBrightness)
										{
											highestBrightness = rgb[i + 1];
										}
										if (rgb[i + 1] < lowestBrightness)
										{
											lowestBrightness = rgb[i + 1];
										}
									}
								}
							
							}
							if (isUseMedianFilter || isUseGaussianFilter)
							{
								rgb = rgbTmpPreScan;
							}
						
							if (isAutoContrast)
							{
								preScanStartIndex = lowestBrightness;
								if (highestBrightness > lowestBrightness)
								{
									// This stretches lowest..highest onto 0..255. For example, low
									// 20 and high 120 give a scale of 2.55, and an average of 70
									// becomes (70 - 20) * 2.55 = 127. A flat image keeps scale 1
									// to avoid dividing by zero.
									scaleOfContrast = 255.0 / (highestBrightness - lowestBrightness);
								}
								else
								{
									scaleOfContrast = 1;
								}
							}
							else
							{
								preScanStartIndex = 0;
								scaleOfContrast = 1;
							}
						}

						// Slot 0 of rgbMovingAverageArray holds each pixel's running average. The
						// slot at imageMatrixSize * frameCounter holds the sample this frame
						// position stored one window ago.
						long frameOffset = imageMatrixSize * frameCounter;
						for (long i = rgb.Length - 4; i >= 0; i -= 4)
						{
							// When the pre-scan ran, the dark frame was already subtracted, so it
							// is skipped here to avoid subtracting twice.
							if (sysStatus != STATUS_GET_DARK_FRAME && isUseDarkSubtraction && !isNeedPreScanInReady)
							{
								if (darkRgbValue[i + 1] > rgb[i + 1])
								{
									rgb[i + 1] = 0;
								}
								else
								{
									rgb[i + 1] -= darkRgbValue[i + 1];
								}
							}

							long tmpPointer = i >> 2;
							// The average is kept in fixed point with 8 fractional bits. With
							// maxFrameCounter 2, an average of 0 and a new value of 100: (25600 -
							// 0) >> 2 = 6400, so the average becomes 25. Four frames of 100 bring
							// it to 100 as old samples are replaced.
							rgbMovingAverageArray[tmpPointer] += ((rgb[i + 1] << 8) - rgbMovingAverageArray[tmpPointer + frameOffset]) >> maxFrameCounter;
							rgbMovingAverageArray[tmpPointer + frameOffset] = rgb[i + 1] << 8;
							long rgbMa = rgbMovingAverageArray[tmpPointer] >> 8;
							// During dark-frame capture every pixel is kept whatever the
							// threshold, so the stored dark frame is not clipped.
							if (rgbMa - threshold > 0 || sysStatus == STATUS_GET_DARK_FRAME)
							{
								if (gravityCenterCalMode == 0)
								{
									if (isAutoContrast)
									{
										// The contrast stretch can go beyond 0..255, so the result
										// is clamped before it is used as a byte or a colour-map
										// index.
										rgbMa = (long)((rgbMa - preScanStartIndex) * scaleOfContrast);
										if (rgbMa < 0)
										{
											rgbMa = 0;
										}
										if (rgbMa > 255)
										{
											rgbMa = 255;
										}
									}
									if (isColorMapEnable)
									{
										// rgbMa >> 4 maps 0..255 onto colour-map entries 0..15.
										rgb[i] = colorMappingBlueArray[rgbMa >> 4];
										rgb[i + 1] = colorMappingGreenArray[rgbMa >> 4];
										rgb[i + 2] = colorMappingRedArray[rgbMa >> 4];
									}
									else
									{
										rgb[i] = (byte)(rgbMa);
										rgb[i + 1] = (byte)(rgbMa);
										rgb[i + 2] = (byte)(rgbMa);
									}
									iagGeo.addGeometryData(i, (byte)rgbMa);
								}
								else
								{
									// Any nonzero gravityCenterCalMode treats the image as binary:
									// each pixel over the threshold counts as full white with
									// weight 255.
									rgb[i] = 255;
									rgb[i + 1] = 255;
									rgb[i + 2] = 255;
									iagGeo.addGeometryData(i, 255);
								}
							}
							else
							{
								rgb[i] = 0;
								rgb[i + 1] = 0;
								rgb[i + 2] = 0;
							}
						}
						// The dark-frame capture steps forward one state per completed turn. The
						// first two turns are passed over, so the moving average is made up of
						// dark frames before one is stored.
						if (sysStatus == STATUS_GET_DARK_FRAME)
						{
							switch(statusCaptureToFile){
								case STATUS_DARK_CAPTURE_PREVIOUS:
									if (isEndOfTurn)
									{
										statusCaptureToFile = STATUS_DARK_CAPTURE_PREVIOUS2;
									}
									break;

								case STATUS_DARK_CAPTURE_PREVIOUS2:
									if (isEndOfTurn)
									{
										statusCaptureToFile = STATUS_DARK_CAPTURE_GET;
									}
									break;

								case STATUS_DARK_CAPTURE_GET:
									if (isEndOfTurn)
									{
										statusCaptureToFile = STATUS_DARK_CAPTURE_AFTER;
										// The dark frame is the processed rgb from this turn's
										// last frame, kept both as a bitmap and as a byte array
										// for later subtraction.
										darkBitmap = VideoCapture.ByteArrayToBitmap(rgb, imageWidth, imageHeight);
										darkRgbValue = VideoCapture.BitmapToByteArray(darkBitmap);
									}
									break;

								case STATUS_DARK_CAPTURE_AFTER:
									// After capture, the display style and threshold saved before
									// dark-frame mode are restored and the ready mode is entered.
									comboBoxDisplayStyle.SelectedIndex = temporaryImageMode;
									trackBarThreshold.Value = temporaryBrightnessThreshold;
									checkBoxEnableDarkFrameSubtraction.Enabled = true;
									setReadyMode();
									if (isLoggingEnable) logger.Info("Entering READY Mode");
									if (isPlaySound) playMySound(WAVE_FILE_FINISHED_TO_GET_DARK_FRAME);
									MyMessageBox mmb = new MyMessageBox(iAGTextResource.MsgFinishedGetDarkFrame);
									mmb.Show(this);
									break;

								default:
									break;
							}
						}
					}
					else if(isEndOfTurn)
					{
						// At the end of a turn in guide or calibration mode, the guide rectangle
						// is evaluated from the brightness accumulated in rgbArray over the turn.
						noticeFlag &= NOTICE_MASK_RESET_GUIDE_STATUS;

						//共通：一周分の平均を取る
						//平均を取る範囲を全体から限定

						//矩形エリア内で平均値取り
						//光量計算領域から平均値を求める。

						int xStart = targetGeoX - guideWidth << 2;		// x - width
						// These are byte offsets. For targetGeoX 100 and guideWidth 10, xStart =
						// 90 << 2 = 360 and xEnd = 440, which covers 21 pixel columns. yStart and
						// yEnd are row offsets, so i + j addresses one pixel.
						int xEnd = targetGeoX + guideWidth << 2;		// x + width
						int yStart = (targetGeoY - guideWidth) * IMAGE_WIDTH << 2;	// y - width
						int yEnd = (targetGeoY + guideWidth) * IMAGE_WIDTH << 2;	// y + width

						if (isNeedPreScanInGuide)
						{
							Byte[] rgbTmpPreScan = new Byte[rgb.Length];
							if (isUseMedianFilter || isUseGaussianFilter)
							{
								rgb.CopyTo(rgbTmpPreScan, 0);
							}
							int highestBrightness = 0;
							int lowestBrightness = 255;
							int targetBrightnessSum = 0;
							for (int i = xStart; i <= xEnd; i += 4)
							{
								for (int j = yStart; j <= yEnd; j += 2560)
								{
									if (isUseDarkSubtraction)
									{
										if (darkRgbValue[i + j + 1] > rgb[i + j + 1])
										{
											rgb[i + j + 1] = 0;
											rgb[i + j] = 0;
											rgb[i + j + 2] = 0;
										}
										else
										{
											rgb[i + j + 1] -= darkRgbValue[i + j + 1];
										}
									}

									if (isUseMedianFilter)
									{
										// Border pixels of the rectangle are copied unfiltered, so
										// the neighbours of every filtered pixel lie inside the
										// rectangle.
										if (i == xStart || i == xEnd || j == yStart || j == yEnd)
										{
											rgbTmpPreScan[i + j + 1] = rgb[i + j + 1];
										}
										else
										{
											byte[] tmpArray = new Byte[5];
											tmpArray[0] = rgb[i + j + 1];
											tmpArray[1] = rgb[i + j + 1 + 4];
											tmpArray[2] = rgb[i + j + 1 - 4];
											tmpArray[3] = rgb[i + j + 1 - 2560];
											tmpArray[4] = rgb[i + j + 1 + 2560];
											Array.Sort(tmpArray);
											rgbTmpPreScan[i + j + 1] = tmpArray[2];
										}
									}
									else if (isUseGaussianFilter)
									{
										if (i == xStart || i == xEnd || j == yStart || j == yEnd)
										{
											rgbTmpPreScan[i + j + 1] = rgb[i + j + 1];
										}
										else
										{
											Int32 gaussValue = ((rgb[i + j + 1] << 2) + (rgb[i + j + 1 + 4] << 1)
												+ (rgb[i + j + 1 - 4] << 1) + (rgb[i + j + 1 - 2560] << 1) + (rgb[i + j + 1 + 2560] << 1)
												+ rgb[i + j + 1 + 4 + 2560] + rgb[i + j + 1 - 4 - 2560] + rgb[i + j + 1 + 4 - 2560] + rgb[i + j + 1 - 4 + 2560]);
											rgbTmpPreScan[i + j + 1] = (byte)(gaussValue >> 4);
										}
									}

									if (isAutoBrightnessThreshold)
									{
										if (isUseMedianFilter || isUseGaussianFilter)
										{
											targetBrightnessSum += rgbTmpPreScan[i + j + 1];
											if (highestBrightness < rgbTmpPreScan[i + j + 1])
											{
												highestBrightness = rgbTmpPreScan[i + j + 1];
											}
										}
										else
										{
											targetBrightnessSum += rgb[i + j + 1];
											if (highestBrightness < rgb[i + j + 1])
											{
												highestBrightness = rgb[i + j + 1];
											}
										}
									}

									targetBrightnessCounter++;
								}
							}
							if (isUseMedianFilter || isUseGaussianFilter)
							{
								rgb = rgbTmpPreScan;
							}
							if (isAutoBrightnessThreshold)
							{
								// The mean plus 1 becomes the floor, and the threshold sits
								// paramOfAutoBrightnessThreshold percent of the way up to the
								// peak. For example, mean 40 gives 41; with peak 141 and param 50:
								// 50 * 100 / 100 + 41 = 91.
								lowestBrightness = targetBrightnessSum / targetBrightnessCounter + 1;
								if (highestBrightness <= lowestBrightness)
								{
									threshold = lowestBrightness;
								}
								else
								{
									threshold = paramOfAutoBrightnessThreshold * (highestBrightness - lowestBrightness) / 100 + lowestBrightness;
								}
								// The "A" prefix shows the threshold was computed automatically
								// rather than taken from the track bar.
								labelThresoldValue.Text = "A" + threshold.ToString();
							}
						}

						//矩形エリアに該当する光量値を0にして、結果を格納するRGB値を０クリア
						for (int i = xStart; i <= xEnd; i += 4)
						{
							for (int j = yStart; j <= yEnd; j += 2560)
							{
								if(isUseDarkSubtraction && !isNeedPreScanInGuide)
								{
									if (darkRgbValue[i + j + 1] > rgb[i + j  + 1])
									{
										rgb[i + j + 1] = 0;
									}
									else
									{
										rgb[i + j + 1] -= darkRgbValue[i + j + 1];
									}
								}

								// The turn's accumulated green sum plus the current frame, shifted
								// by maxFrameCounter, gives the pixel's average over the turn.
								// That average is what gets compared with the threshold.
								long calcboundaryvalue = (rgbArray[i + j + 1] + rgb[i + j + 1]) >> maxFrameCounter;
								if (calcboundaryvalue > threshold)
								{
									if (gravityCenterCalMode == 0)
									{
										iagGeo.addGeometryData(i + j, rgb[i + j + 1]);
										rgb[i + j] = (byte)calcboundaryvalue;
										rgb[i + j + 1] = (byte)calcboundaryvalue;
										rgb[i + j + 2] = (byte)calcboundaryvalue;
										// Every rectangle pixel's accumulator is cleared here,
										// whichever branch it takes, so the next turn starts from
										// zero.
										rgbArray[i + j + 1] = 0;
									}
									else
									{
										iagGeo.addGeometryData(i + j, 255);
										rgb[i + j] = 255;
										rgb[i + j + 1] = 255;
										rgb[i + j + 2] = 255;
										rgbArray[i + j + 1] = 0;
									}
								}
								else
								{
									rgb[i + j] = 0;
									rgb[i + j + 1] = 0;
									rgb[i + j + 2] = 0;
									rgbArray[i + j + 1] = 0;
								}
							}
						}

					} else if (sysStatus == STATUS_GUIDE && isSkipTurn && isSkipTurnInCorrecting &&!isCaptureDeviceSync) {
						// The decrement cancels the increment at the end of the method, so this
						// frame uses no slot in the turn. Clearing isSkipTurn limits the skip to a
						// single frame.
						isSkipTurn = false;
						frameCounter--;
						if (isLoggingEnable) logger.Debug("Ignore This Frame for Correcting");
					} else {

						//前ターン分の計算上がりで座標演算
						//ターン終わりでなく、guide or calibration で

						//共通：炉心演算
						//炉心演算

						//測光エリア
						int xStart = targetGeoX - guideWidth << 2;		// x - width
						// The photometry rectangle is computed the same way as in the end-of-turn
						// branch.
						int xEnd = targetGeoX + guideWidth << 2;		// x + width
						int yStart = (targetGeoY - guideWidth) * IMAGE_WIDTH << 2;	// y - width
						int yEnd = (targetGeoY + guideWidth) * IMAGE_WIDTH << 2;	// y + width

						//2013-12-7 排他制御を行わない（重み付けに利用しているため影響なしと判断）

						if (isNeedPreScanInGuide)
						{
							Byte[] rgbTmpPreScan = new Byte[rgb.Length];
							if (isUseMedianFilter || isUseGaussianFilter)
							{
								rgb.CopyTo(rgbTmpPreScan, 0);
							}
							int highestBrightness = 0;
							int lowestBrightness = 255;
							int targetBrightnessSum = 0;
							for (int i = xStart; i <= xEnd; i += 4)
							{
								for (int j = yStart; j <= yEnd; j += 2560)
								{
									if (isUseDarkSubtraction)
									{
										if (darkRgbValue[i + j + 1] > rgb[i + j + 1])
										{
											rgb[i + j + 1] = 0;
											rgb[i + j] = 0;
											rgb[i + j + 2] = 0;
										}
										else
										{
											rgb[i + j + 1] -= darkRgbValue[i + j + 1];
										}
									}

									if (isUseMedianFilter)
									{
										if (i == xStart || i == xEnd || j == yStart || j == yEnd)
										{
											rgbTmpPreScan[i + j + 1] = rgb[i + j + 1];
										}
										else
										{
											byte[] tmpArray = new Byte[5];
											tmpArray[0] = rgb[i + j + 1];
											tmpArray[1] = rgb[i + j + 1 + 4];
											tmpArray[2] = rgb[i + j + 1 - 4];
											tmpArray[3] = rgb[i + j + 1 - 2560];
											tmpArray[4] = rgb[i + j + 1 + 2560];
											Array.Sort(tmpArray);
											rgbTmpPreScan[i + j + 1] = tmpArray[2];
										}
									}
									else if (isUseGaussianFilter)
									{
										if (i == xStart || i == xEnd || j == yStart || j == yEnd)
										{
											rgbTmpPreScan[i + j + 1] = rgb[i + j + 1];
										}
										else
										{
											Int32 gaussValue = ((rgb[i + j + 1] << 2) + (rgb[i + j + 1 + 4] << 1)
												+ (rgb[i + j + 1 - 4] << 1) + (rgb[i + j + 1 - 2560] << 1) + (rgb[i + j + 1 + 2560] << 1)
												+ rgb[i + j + 1 + 4 + 2560] + rgb[i + j + 1 - 4 - 2560] + rgb[i + j + 1 + 4 - 2560] + rgb[i + j + 1 - 4 + 2560]);
											rgbTmpPreScan[i + j + 1] = (byte)(gaussValue >> 4);
										}
									}

									if (isAutoBrightnessThreshold)
									{
										if (isUseMedianFilter || isUseGaussianFilter)
										{
											targetBrightnessSum += rgbTmpPreScan[i + j + 1];
											if (highestBrightness < rgbTmpPreScan[i + j + 1])
											{
												highestBrightness = rgbTmpPreScan[i + j + 1];
											}
										}
										else
										{
											targetBrightnessSum += rgb[i + j + 1];
											if (highestBrightness < rgb[i + j + 1])
											{
												highestBrightness = rgb[i + j + 1];
											}
										}
									}

									targetBrightnessCounter++;
								}
							}
							if (isUseMedianFilter || isUseGaussianFilter)
							{
								rgb = rgbTmpPreScan;
							}
							if (isAutoBrightnessThreshold)
							{
								lowestBrightness = targetBrightnessSum / targetBrightnessCounter + 1;
								if (highestBrightness <= lowestBrightness)
								{
									threshold = lowestBrightness;
								}
								else
								{
									threshold = paramOfAutoBrightnessThreshold * (highestBrightness - lowestBrightness) / 100 + lowestBrightness;
								}
								labelThresoldValue.Text = "A" + threshold.ToString();
							}
						}

						for (int i = xStart; i <= xEnd; i += 4)
						{
							for (int j = yStart; j <= yEnd; j += 2560)
							{
								if (isUseDarkSubtraction && !isNeedPreScanInGuide)
								{
									if (darkRgbValue[i + j + 1] > rgb[i + j + 1])
									{
										rgb[i + j + 1] = 0;
										rgb[i + j] = 0;
										rgb[i + j + 2] = 0;
									}
									else
									{
										rgb[i + j + 1] -= darkRgbValue[i + j + 1];
									}

								}
								//光量の重み付け設定
								if (rgb[i + j + 1] > threshold) {
									// Weighted mode keeps the green brightness and tints the pixel
									// by setting blue to green and red to half of green. Binary
									// mode paints a fixed colour with green 255.
									if (gravityCenterCalMode == 0) {
										rgb[i + j] = rgb[i + j + 1];
										rgb[i + j + 2] = (byte)(rgb[i + j + 1] >> 1);
									} else {
										rgb[i + j] = 255;
										rgb[i + j + 1] = 255;
										rgb[i + j + 2] = 192;
									}
								} else {
									rgb[i + j] = 0;
									rgb[i + j + 1] = 0;
									rgb[i + j + 2] = 0;
								}
								// Pixels below the threshold were zeroed, so only pixels above it
								// add to the turn sum read at the end of the turn.
								rgbArray[i + j + 1] += rgb[i + j + 1];
							}
						}
					}

					// Each targetArray entry is a pixel byte offset painted pure red (blue 0,
					// green 0, red 255) over the image.
					for (int s = targetArray.Length - 1; s >= 0; s--) {
						rgb[targetArray[s]] = 0;
						rgb[targetArray[s] + 1] = 0;
						rgb[targetArray[s] + 2] = 255;
					}

					// The old image is disposed only after the new one is assigned, so the picture
					// box never holds a disposed bitmap.
					Image shownImage = pictureBox1.Image;
					pictureBox1.Image = VideoCapture.ByteArrayToBitmap(rgb, imageWidth, imageHeight);
					if (shownImage != null) shownImage.Dispose();

					// Guiding or calibration runs after the frame is displayed, and its notice bit
					// is set for the graph plugin.
					switch (sysStatus) {
						case STATUS_GUIDE: // Guide

							noticeFlag |= NOTICE_MASK_IS_GUIDING;
							DoGuide();
							break;
						case STATUS_CALIBRATION: // Calibration
							labelStatus.Text = "Calibration Stage:"
								+ statusCalibrationStage + "-" + retryCounter
								+ "\r\nabout " + messageCalib;

							noticeFlag |= NOTICE_MASK_IS_CALIBRATING;
							DoCalibration();
							break;
					}
				}
			} else if(sysStatus == STATUS_FOCUS_ASSIST){
				// Focus Assist
				Bitmap focusAssistBitmap = new Bitmap(focusAssistWidth, focusAssistWidth);
				// A screen region of focusAssistWidth square is copied. If the copy throws, the
				// exception is swallowed and the blank bitmap is processed.
				Graphics graphicsFromImage = Graphics.FromImage(focusAssistBitmap);
				try
				{
					graphicsFromImage.CopyFromScreen(screenX, screenY, 0, 0, focusAssistBitmap.Size);
                }
                catch
                {
                }
				long highestBrightness = 0;
				int brightPixel = 0;
				Byte[] rgb = VideoCapture.BitmapToByteArray(focusAssistBitmap);
				focusAssistBitmap.Dispose();
				graphicsFromImage.Dispose();
				long frameOffset = imageMatrixSize * frameCounter;
				// The same moving average as the camera path, indexed by pixel and frame slot.
				for (long i = rgb.Length - 4; i >= 0; i -= 4)
				{
					long tmpPointer = i >> 2;
					rgbMovingAverageArray[tmpPointer] += ((rgb[i + 1] << 8) - rgbMovingAverageArray[tmpPointer + frameOffset]) >> maxFrameCounter;
					rgbMovingAverageArray[tmpPointer + frameOffset] = rgb[i + 1] << 8;
					long rgbMa = rgbMovingAverageArray[tmpPointer] >> 8;
					if (rgbMa - threshold > 0)
					{
						if (gravityCenterCalMode == 0)
						{
							if (isColorMapEnable)
							{
								// Here rgbMa >> 5 selects one of 8 colour-map entries.
								rgb[i] = colorMappingBlueArray[rgbMa >> 5];
								rgb[i + 1] = colorMappingGreenArray[rgbMa >> 5];
								rgb[i + 2] = colorMappingRedArray[rgbMa >> 5];
							}
							else
							{
								rgb[i] = (byte)(rgbMa);
								rgb[i + 1] = (byte)(rgbMa);
								rgb[i + 2] = (byte)(rgbMa);
							}
						}
						else
						{
							rgb[i] = 255;
							rgb[i + 1] = 255;
							rgb[i + 2] = 255;
						}
						brightPixel++;
						if (rgbMa > highestBrightness)
						{
							highestBrightness = rgbMa;
						}
					}
					else
					{
						rgb[i] = 0;
						rgb[i + 1] = 0;
						rgb[i + 2] = 0;
					}
				}
				// bestBrightness keeps the highest peak seen across frames and is not reset in
				// this method.
				if (highestBrightness > bestBrightness)
				{
					bestBrightness = highestBrightness;
				}
				labelMessage.Text = "MaxBrightness : " + highestBrightness.ToString()
					+ " (" + bestBrightness.ToString() + ")"
					+ "\r\nBrightPixel : " + brightPixel.ToString();
				labelMessage.Refresh();

				Image shownImage = pictureBox1.Image;
				// The using block disposes the unscaled frame once the enlarged copy has been made
				// for display.
				using (Bitmap frame = VideoCapture.ByteArrayToBitmap(rgb, focusAssistWidth, focusAssistWidth))
				{
					pictureBox1.Image = new Bitmap(frame, FOCUSING_ASSIST_SCREEN_WIDTH, FOCUSING_ASSIST_SCREEN_WIDTH);
				}
				if (shownImage != null) shownImage.Dispose();
				pictureBox1.Refresh();
			}
			// The end of a turn starts the next window at slot 1. Slot 0 of the moving-average
			// array is reserved for the averages.
			if(isEndOfTurn)
			{
				frameCounter = 1;
			} else {
				frameCounter ++;
			}
		}

		/// <summary>
		/// Detect image from video camera.
		/// </summary>
		/// <param name="sender">sender object</param>
		/// <param name="e">event arguments</param>
		private void DetectImage(Object sender, EventArgs e)
		{
			if (isLoggingEnable) logger.Debug("Start imaging");
			// Invoke runs Imaging on the form's UI thread and blocks the caller until it returns,
			// so the controls it touches are updated on their own thread.
			this.Invoke(new ImagingDelegate(Imaging));
		}

		private void timer1_Tick_1(object sender, EventArgs e)
		{
			// The clock and the exposure progress are shown in seconds, from elapsed and full
			// times held in milliseconds.
			if (isDisplayCurrentTime) {
				toolStripStatusLabelCurrentTime.Text = DateTime.Now.ToString();
				toolStripStatusLabelExposure.Text = statusbarExpMsgText
					+ (exposureElapsedTime / 1000).ToString() + "/" + (exposureFullTime / 1000).ToString()
					+ statusbarCountMsgText + exposureCount + "/" + exposureMax
					+ statusbarFinishMsgText + finishedTimeExposureString;
			}

			// The timer drives imaging unless frames are synchronised to the capture device. Focus
			// assist always runs from the timer.
			if (!isCaptureDeviceSync || sysStatus == STATUS_FOCUS_ASSIST) {
				Imaging();
			}

			//露出状態チェック
			if (previousExposureStatus != exposureStatus) {
				// This switch runs only when the exposure status changed since the last tick, so
				// each transition is handled once.
				switch (exposureStatus) {
					case STATUS_EXPOSURE_EXPOSING:
						noticeFlag |= NOTICE_MASK_IS_EXPOSING;
						break;
					case STATUS_EXPOSURE_AFTER_EXPOSURE:
						if (isSaveGraphImagePerExposure) {
							pictureBoxGraph.Image.Save(System.IO.Path.Combine(iAGPathName, "images", "iAGGraph_" + DateTime.Now.ToString("yyyyMMddHHmmss") + @".png"), System.Drawing.Imaging.ImageFormat.Png);
						}
						// After an exposure, the target moves by shiftPerExposure only if it stays
						// more than guideWidth from both edges, which keeps the guide rectangle
						// inside the image.
						if (targetGeoX + shiftPerExposure > guideWidth && targetGeoX + shiftPerExposure < IMAGE_WIDTH - guideWidth) {
							targetGeoX += shiftPerExposure;
							// The 256-suffixed coordinates are fixed point with 8 fractional bits.
							// A shift of 3 adds 3 << 8 = 768.
							targetGeoX256 += shiftPerExposure << 8;
							if (isEnableMetcalfGuide) {
								startTargetX256 += shiftPerExposure << 8;
							}
						}
						// The Y shift is skipped when declination guiding is disabled in either
						// direction.
						if (!isDecDisable &&
							!calibrationParameter.IsDecPlusDisable && !calibrationParameter.IsDecMinusDisble &&
							targetGeoY + shiftPerExposure > guideWidth && targetGeoY + shiftPerExposure < IMAGE_HIGHT - guideWidth) {
							targetGeoY += shiftPerExposure;
							targetGeoY256 += ShiftPerExposure << 8;
							if (isEnableMetcalfGuide) {
								startTargetY256 += shiftPerExposure << 8;
							}
						}
						//GuideDirectionの座標を計算して格納(画面用)
						calcTargetLineGeometry();
						// The exposing bit is cleared at the end of an exposure. Setting
						// AFTER_EXPOSURE2 makes the next tick see another change and take the
						// default branch.
						noticeFlag &= ~NOTICE_MASK_IS_EXPOSING;
						exposureStatus = STATUS_EXPOSURE_AFTER_EXPOSURE2;
						break;
					case STATUS_EXPOSURE_SUSPEND:
						if (isSaveGraphImagePerExposure) {
							pictureBoxGraph.Image.Save(System.IO.Path.Combine(iAGPathName, "images", "iAGGraph_" + DateTime.Now.ToString("yyyyMMddHHmmss") + @".png"), System.Drawing.Imaging.ImageFormat.Png);
						}
						noticeFlag &= ~NOTICE_MASK_IS_EXPOSING;
						// The plugin is told status 0 immediately, and the tick then sends the
						// current noticeFlag at its end.
						graphPlugins[numberOfGraphPlugin].NoticeStatus(0);
						buttonExposure.BackColor = Color.FromKnownColor(KnownColor.Control);
						exposureStatus = STATUS_EXPOSURE_IDLE;
						break;
					default:
						noticeFlag &= ~NOTICE_MASK_IS_EXPOSING;
						break;
				}
			}
			// The status is recorded for the next tick's change check. noticeFlag goes to the
			// selected graph plugin on every tick.
			previousExposureStatus = exposureStatus;
			graphPlugins[numberOfGraphPlugin].NoticeStatus(noticeFlag);
		}

		private void buttonCameraConfig_Click(object sender, EventArgs e)
		{
			// The capture device's own property dialog opens with this form's handle.
			activeCaptureDevice.ShowProperty(base.Handle);
		}
        
		private void trackBarThreshold_Scroll(object sender, EventArgs e)
		{
			// Only the label is updated here. Imaging reads trackBarThreshold.Value directly on
			// each frame.
			labelThresoldValue.Text = trackBarThreshold.Value.ToString();
		}
	}
}
