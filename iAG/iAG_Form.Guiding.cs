/*
 * Runs the guiding loop: each due frame it takes the guide star's centroid, filters its offset
 * from the target and turns it into RA/DEC pulse durations sent to the telescope control plugin.
 * Positions are kept as fixed-point values scaled by 256 (the "256" suffix; << 8 converts pixels
 * to that scale, >> 8 back). The mouse handler and StartToGuide set the target. The first guided
 * frame may then move the target onto the centroid and prime the enabled processing filters. Later
 * frames run the filter chain, draw the graph and command moves. buttonGuide_Click leaves guiding;
 * the config and power handlers stop and rebuild plugin state around dialogs and suspend.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using com.bridenia.iAG.IO;
using com.bridenia.iAG.Graph;
using com.bridenia.iAG.ProcessingFilter;
using com.bridenia.iAG.PluginHost;

namespace com.bridenia.iAG
{
	/// <summary>
	///  iAGのフォーム実装クラス
	/// </summary>

	public partial class iAG_Form : System.Windows.Forms.Form, IiAGPluginHost
	{
		//////////////////////////////////////////////////////////////
		///	比較用星像及びターゲットの重心座標算出
		///
		//////////////////////////////////////////////////////////////
		
		private void DoGuide()
		{
			// Guiding work happens only once frameCounter has reached maxFrameCounterValue, which
			// buttonConfig_Click sets to 2^maxFrameCounter; below that the method does nothing and
			// the previous centroid is not updated.
			if (frameCounter - maxFrameCounterValue >= 0)
			{
				if (isEnableMetcalfGuide)
				{
					// In this mode the target drifts linearly from the start point stored when
					// guiding began, at metcalfRaSpeedmsec/metcalfDecSpeedmsec scaled units per
					// millisecond; e.g. 0.5 per ms after 2000 ms adds 1000 units, about 3.9
					// pixels.
					long elapsedMsec = gsw.ElapsedMilliseconds;
					targetGeoX256 = (long)(startTargetX256 + metcalfRaSpeedmsec * elapsedMsec);
					targetGeoY256 = (long)(startTargetY256 + metcalfDecSpeedmsec * elapsedMsec);
					// ターゲットが画像の端を超えないようにする。
					if (targetGeoX256 > checkWidth << 8 && targetGeoX256 < IMAGE_WIDTH - checkWidth << 8 && targetGeoY256 > checkWidth << 8 && targetGeoY256 < IMAGE_HIGHT - checkWidth << 8)
					{
						// Reached only when the drifted target lies strictly inside a margin of
						// checkWidth pixels; since << binds looser than -, the upper bounds are
						// (IMAGE_WIDTH - checkWidth) << 8 and (IMAGE_HIGHT - checkWidth) << 8.
						targetGeoX = (int)(targetGeoX256 >> 8);
						targetGeoY = (int)(targetGeoY256 >> 8);
						calcTargetLineGeometry();
					}
					else
                    {
                        //緊急停止条件解除用
                        targetGeoX256 = startTargetX256;
                        // Restoring the start point means a restarted session begins from it
                        // rather than from the point off the image edge.
                        targetGeoY256 = startTargetY256;
                        // ターゲットの位置が画像の端であると緊急停止したのと同等の処理へ移りRESETする。
                        buttonGuide.PerformClick();
                        // PerformClick runs buttonGuide_Click, which returns to ready mode and
                        // stops the stopwatch, so no centroid is taken for this frame.
                        return;
					}
				}

				iagGeo.calcGravityCenter();
				// The rotation uses the calibration angle, so the deltas read below are along the
				// mount's RA and DEC axes relative to the target rather than image X/Y.
				iagGeo.rotateGravityCenter(targetGeoX256, targetGeoY256, calibrationParameter.RotateAngle256);

				// A centroid of exactly (0,0) is the lost-star signal; any other value, even near
				// an edge, counts as found.
				if ((iagGeo.XOfGravityCenter256 != 0) || (iagGeo.YOfGravityCenter256 != 0))
				{
					if (isTargetSetGravityCenter)
					{
						// The flag is cleared right away, so this setup branch runs once per guide
						// start even if the centroid is rejected below.
						isTargetSetGravityCenter = false;

						//ターゲットの設定（保持）位置が画像枠に対して近すぎないかどうかのチェック
						if (guideWidth < 40)
						{
							// The margin is at least 40 pixels; this also sets the field the
							// drifting-target check above uses.
							checkWidth = 40;
						}
						else
						{
							checkWidth = guideWidth;
						}

						//ターゲットの設定（保持）位置が画像枠に対して近すぎないようにする。
						if (iagGeo.XOfGravityCenter256 > checkWidth << 8 && iagGeo.XOfGravityCenter256 < IMAGE_WIDTH - checkWidth << 8 && iagGeo.YOfGravityCenter256 > checkWidth << 8 && iagGeo.YOfGravityCenter256 < IMAGE_HIGHT - checkWidth << 8)
						{
							// The centroid becomes the target only inside the same margin test as
							// above, truncated to whole pixels; e.g. a centroid of 25700 gives
							// targetGeoX 100 and targetGeoX256 25600.
							targetGeoX = (int)(iagGeo.XOfGravityCenter256 >> 8);
							targetGeoY = (int)(iagGeo.YOfGravityCenter256 >> 8);
							targetGeoX256 = targetGeoX << 8;
							targetGeoY256 = targetGeoY << 8;
							if (isLoggingEnable)
							{
								logger.Debug("Target is set at GravityCenter:(RA.DEC)=" + targetGeoX.ToString() + "," + targetGeoY.ToString() + "," + targetGeoX256.ToString() + "," + targetGeoY256.ToString());
							}
							calcTargetLineGeometry();
							isTargetSetGravityCenter = false;
						}
						else
						{
							// An off-margin centroid leaves the target at the clicked point and
							// only logs it.
							if (isLoggingEnable)
							{
								logger.Debug("Target is set at key press:(RA.DEC)=" + targetGeoX.ToString() + "," + targetGeoY.ToString() + "," + targetGeoX256.ToString() + "," + targetGeoY256.ToString());
							}
						}


						// Each enabled filter is reset, given the calibrated sigma when one
						// exists, and asked for its first prediction before any Correct call.
						for (int i = 0; i < processingFilterPluginEnabledList.Count; i++)
						{
							processingFilterPlugins[processingFilterPluginEnabledList[i]].Refresh();
							if (calibrationParameter.Sigma256 != 0)
							{
								processingFilterPlugins[processingFilterPluginEnabledList[i]].StDev256 = calibrationParameter.Sigma256;
							}
							processingFilterPlugins[processingFilterPluginEnabledList[i]].Predict();
						}

						// The drift origin and timer are taken after the target is final, so the
						// drift starts from where the target actually ended up.
						if (isEnableMetcalfGuide)
						{
							startTargetX256 = targetGeoX256;
							startTargetY256 = targetGeoY256;
							gsw.Reset();
							gsw.Start();
						}
					}
					else
					{
						//乖離量の算出

						long dX256 = iagGeo.DeltaXOfRotatedGravityCenter256;
						// No move is made on the setup frame; this branch handles every later
						// frame.
						long dY256 = iagGeo.DeltaYOfRotatedGravityCenter256;

						/** プロセッサ入力値 **/
						long pRA = dX256;
						long pDEC = dY256;

						labelDeltaRAPixelValue.Text = ((double)dX256 / 256).ToString("F");
						labelDeltaDECPixelValue.Text = ((double)dY256 / 256).ToString("F");
						if (isLoggingEnable)
						{
							logger.Debug("TargetGap:(RA.DEC)=" + ((double)dX256 / 256).ToString("F") + "," + ((double)dY256 / 256).ToString("F") + "," + (dX256).ToString() + "," + (dY256).ToString());
						}

						isSkipControl = false;

						// The filters run in enabled-list order as a chain: each one's output and
						// IsSkip become the next one's input, so reordering the list changes the
						// result.
						for (int i = 0; i < processingFilterPluginEnabledList.Count; i++)
						{
							processingFilterPlugins[processingFilterPluginEnabledList[i]].InputRAValue = pRA;
							processingFilterPlugins[processingFilterPluginEnabledList[i]].InputDECValue = pDEC;
							processingFilterPlugins[processingFilterPluginEnabledList[i]].IsSkip = isSkipControl;
							processingFilterPlugins[processingFilterPluginEnabledList[i]].Correct();
							pRA = processingFilterPlugins[processingFilterPluginEnabledList[i]].OutputRAValue;
							pDEC = processingFilterPlugins[processingFilterPluginEnabledList[i]].OutputDECValue;
							isSkipControl = processingFilterPlugins[processingFilterPluginEnabledList[i]].IsSkip;

							processingFilterPlugins[processingFilterPluginEnabledList[i]].Predict();
							if (isLoggingEnable)
							{
								logger.Debug("Filtered[" + i.ToString() + "] TargetGap:(RA.DEC)=" + ((double)pRA / 256).ToString("F") + "," + ((double)pDEC / 256).ToString("F") + "," + (pRA).ToString() + "," + (pDEC).ToString());
							}
						}

						// When any filter in the chain left IsSkip set, the frame is drawn as
						// skipped and no move is sent.
						if (isSkipControl)
						{
							if (isLoggingEnable)
							{
								logger.Debug("Force skip this turn for ProcessingFilter");
							}
							// raCorrect/decCorrect still hold the pulses computed on the previous
							// moving frame, so the graph pairs this frame's offset with the last
							// command; they are zeroed so the motion methods start from zero.
							graphPlugins[numberOfGraphPlugin].Draw(dX256, dY256, raCorrect, decCorrect, pRA, pDEC, DrawStatus.SKIP);
							raCorrect = 0;
							decCorrect = 0;
						}
						else
						{
							graphPlugins[numberOfGraphPlugin].Draw(dX256, dY256, raCorrect, decCorrect, pRA, pDEC, DrawStatus.NORMAL);
							raCorrect = 0;
							decCorrect = 0;

							// Squared distance is compared with squared thresholds to avoid a
							// square root; distance2Threshold is 16384*T^2, so a move needs more
							// than 128*T scaled units, e.g. T=2 needs more than 256, one pixel.
							long distance2ThresholdTemp = dX256 * dX256 + dY256 * dY256;
							//2次元空間位置の警告確認前に警告用閾値を超えているかどうかを確認し、処理数を減らす
							if (isEnableWarnGuide && distance2ThresholdTemp > warningDistance2Threshold)
							{
								//画素値閾値超えた際に警告を表示するかどうか
								if ((((exposureStatus == STATUS_EXPOSURE_EXPOSING) && isWarnGuideWidthInExposing) || (!isWarnGuideWidthInExposing)))
								{
									// The warning is only logged; when restricted to exposures it
									// is skipped unless an exposure is in progress.
									if (isLoggingEnable) logger.Warn("Guide Accuracy Warning:RA/DEC=" + ((double)dX256 / 256).ToString("F") + "/" + ((double)dY256 / 256).ToString("F"));
								}
							}

							//2次元空間位置による移動量制御有無確認
							if (distance2ThresholdTemp > distance2Threshold)
							{
								// An axis that is disabled, or whose offset stays inside its dead
								// zone, sends 0 for that axis.
								int raControlMotionTime = 0;
								int decControlMotionTime = 0;


								if (!isDecDisable)
								{
									// DEC is computed before RA; filters are told about a DEC or
									// RA correction whenever that axis is enabled, even if its
									// pulse came out 0.
									decControlMotionTime = decControlMotion(pDEC);

									for (int i = 0; i < processingFilterPluginEnabledList.Count; i++)
									{
										processingFilterPlugins[processingFilterPluginEnabledList[i]].NoticeControlDec(variableModeEffectiveDECRatio);
									}
								}

								if (!isRaDisable)
								{
									raControlMotionTime = raControlMotion(pRA);

									for (int i = 0; i < processingFilterPluginEnabledList.Count; i++)
									{
										processingFilterPlugins[processingFilterPluginEnabledList[i]].NoticeControlRa(variableModeEffectiveRatio);
									}
								}

								// Both axes go to the plugin in one call with RA first.
								telescopeControlPlugins[numberOfTelescopeControlPlugin].Move(raControlMotionTime, decControlMotionTime);
							}
						}
					}

					//ガイド星喪失中フラグのリセット
					isLostingStar = false;
				}
				else
				{
					// Corrections are dropped on a lost frame, so the next drawn frame shows no
					// stale command.
					graphPlugins[numberOfGraphPlugin].Draw(DrawStatus.LOST);
					raCorrect = 0;
					decCorrect = 0;    

					noticeFlag |= (int)NoticeType.LOSTSTAR;
					if (isLoggingEnable) logger.Warn("Lost Guiding Star");

					//ガイド星喪失音声出力
					if (isPlaySound && !isLostingStar)
					{
						// isLostingStar makes the sound play only on the first lost frame of a
						// run; it is cleared on the next frame with a centroid.
						playMySound(WAVE_FILE_GUIDE_STAR_IS_LOST);
					}
					isLostingStar = true;
				}

				// Stored on found and lost frames alike, including the (0,0) lost value.
				previousX256 = iagGeo.XOfGravityCenter256;
				previousY256 = iagGeo.YOfGravityCenter256;
			}
		}

		/// <summary>
		/// DECの移動量を算出し、isSkipTurn,decCorrectも更新する
		/// </summary>
		private int decControlMotion(long dY256)
		{
			// Returns the DEC pulse length and also leaves it in decCorrect; 0 means no move.
			// Positive offsets beyond ThresholdPixelPlus256 move with factor -1 (+1 when
			// reversed), negative ones beyond ThresholdPixelMinus256 the other way.
			int returnDecCorrect = 0;
			int reverseFactor;
			double speed;
			// The positive branch is gated by the minus-disable flag because, unreversed, it
			// drives the minus direction.
			if ((dY256 > calibrationParameter.ThresholdPixelPlus256) && (!calibrationParameter.IsDecMinusDisble))
			{
				if (isDecReverse)
				{
					reverseFactor = 1;
					speed = calibrationParameter.DecPlusSpeed;
				}
				else
				{
					reverseFactor = -1;
					speed = calibrationParameter.DecMinusSpeed;
				}
				switch (guideMode)
				{
					case (int)GuideModeType.STATIC:
						//固定値で動かす
						decCorrect = correctShift * reverseFactor;
						break;
					case (int)GuideModeType.FLEXIBLE:
						//ここは間隔で移動距離に応じて動き変える動き
						decCorrect = (int)(reverseFactor * Math.Abs(dY256) * variableModeEffectiveDECRatio * 10 / speed);
						break;
					default:
						decCorrect = correctShift * reverseFactor;
						break;
				}
				// Pulses under 10 in magnitude are dropped, so a small flexible result or a small
				// correctShift sends no DEC move.
				if (Math.Abs(decCorrect) < 10)
				{
					decCorrect = 0;
				}
				else
				{
					if (isLoggingEnable) logger.Debug("DEC Correction time=" + decCorrect.ToString());
					returnDecCorrect = decCorrect;
					isSkipTurn = true;
				}

			}
			else if ((dY256 < calibrationParameter.ThresholdPixelMinus256) && (!calibrationParameter.IsDecPlusDisable))
			{
				// Mirror of the positive branch: factor +1 unreversed, with the speed of the
				// direction actually driven.
				reverseFactor = 1;

				if (isDecReverse)
				{
					reverseFactor = -1;
				}

				switch (guideMode)
				{
					case (int)GuideModeType.STATIC:
						//固定値で動かす
						decCorrect = correctShift * reverseFactor;
						break;
					case (int)GuideModeType.FLEXIBLE:
						//ここは間隔で移動距離に応じて動き変える動き
						decCorrect = (int)(reverseFactor * Math.Abs(dY256) * variableModeEffectiveDECRatio * 10 / (isDecReverse ? calibrationParameter.DecMinusSpeed : calibrationParameter.DecPlusSpeed));
						break;
					default:
						decCorrect = correctShift * reverseFactor;
						break;
				}

				if (Math.Abs(decCorrect) < 10)
				{
					decCorrect=0;
				}
				else
				{
					if (isLoggingEnable) logger.Debug("DEC Correction time=" + decCorrect.ToString());
					returnDecCorrect = decCorrect;
					isSkipTurn = true;
				}
			}
			// If neither branch runs, decCorrect is left as DoGuide zeroed it and 0 is returned.
			return returnDecCorrect;
		}

		/// <summary>
		/// RAの移動量を算出し、isSkipTurn,raCorrectも更新する
		/// </summary>
		private int raControlMotion(long dX256)
		{
			// Same scheme as decControlMotion for RA, using variableModeEffectiveRatio and the RA
			// speeds; RA has no per-direction disable flags.
			int returnRaCorrect = 0;
			int reverseFactor;
			double speed;
			if (dX256 > calibrationParameter.ThresholdPixelPlus256)
			{
				if (isRaReverse)
				{
					reverseFactor = 1;
					speed = calibrationParameter.RaPlusSpeed;
				}
				else
				{
					reverseFactor = -1;
					speed = calibrationParameter.RaMinusSpeed;
				}
				switch (guideMode)
				{
					case (int)GuideModeType.STATIC:
						raCorrect = correctShift * reverseFactor;
						break;
					case (int)GuideModeType.FLEXIBLE:
						// E.g. dX256=-768, ratio 0.5, speed 3 gives magnitude 768*0.5*10/3 = 1280,
						// signed by reverseFactor.
						raCorrect = (int)(reverseFactor * Math.Abs(dX256) * variableModeEffectiveRatio * 10 / speed);
						break;
					default:
						raCorrect = correctShift * reverseFactor;
						break;
				}
				// Below 10 the RA pulse is discarded and raCorrect is cleared, so nothing is
				// graphed for it.
				if (Math.Abs(raCorrect) < 10)
				{
					raCorrect = 0;
				}
				else
				{
					if (isLoggingEnable) logger.Debug("RA Correction time=" + raCorrect.ToString());
					returnRaCorrect = raCorrect;
					isSkipTurn = true;
				}
			}
			else if (dX256 < calibrationParameter.ThresholdPixelMinus256)
			{
				// Negative offsets drive with +1 unreversed, paired with the plus speed, mirroring
				// the positive branch.
				if (isRaReverse)
				{
					reverseFactor = -1;
					speed = calibrationParameter.RaMinusSpeed;
				}
				else
				{
					reverseFactor = 1;
					speed = calibrationParameter.RaPlusSpeed;
				}

				switch (guideMode)
				{
					case (int)GuideModeType.STATIC:
						//移動距離に応じて動きを変えない
						raCorrect = correctShift * reverseFactor;
						break;
					case (int)GuideModeType.FLEXIBLE:
						//移動距離に応じて動きを変える
						raCorrect = (int)(reverseFactor * Math.Abs(dX256) * variableModeEffectiveRatio * 10 / speed);
						break;
					default:
						raCorrect = correctShift * reverseFactor;
						break;
				}

				if (Math.Abs(raCorrect) < 10)
				{
					raCorrect=0;
				}
				else
				{
					if (isLoggingEnable) logger.Debug("RA Correction time=" + raCorrect.ToString());
					returnRaCorrect = raCorrect;
					isSkipTurn = true;
				}
			}
			return returnRaCorrect;
		}

		/// <summary>
		/// ガイドボタン押下時に呼ばれるべきメソッド
		/// </summary>

		private void buttonGuide_Click(object sender, EventArgs e)
		{
			// Acts only while guiding or calibrating; in any other state the click does nothing.
			if (sysStatus == STATUS_GUIDE || sysStatus == STATUS_CALIBRATION)
			{
				if (isLoggingEnable) logger.Info("Entering READY Mode");
				setReadyMode();
				labelMessage.Text = "";
				labelDeltaRAPixelValue.Text = "0.00";
				labelDeltaDECPixelValue.Text = "0.00";
				// 自動輝度ならスライダー操作を有効に戻す。
				if (isAutoBrightnessThreshold)
				{
					trackBarThreshold.Enabled = true;
					labelThresoldValue.Text = trackBarThreshold.Value.ToString();
				}
				//コントロール
				telescopeControlPlugins[numberOfTelescopeControlPlugin].StandBy();

				RefreshRgbMovingAverageArray();
				// Resetting to 1 means DoGuide waits a full frame-count cycle after any restart.
				frameCounter = 1;  //初期化
				graphPlugins[numberOfGraphPlugin].Stop();

				if (isEnableMetcalfGuide)
				{
					// Stopping and resetting the stopwatch makes the next guide start time drift
					// from zero.
					gsw.Stop();
					gsw.Reset();
				}
			}
		}

		//End Of buttonGuide_Click
		private void iAG_Form_Load(object sender, System.EventArgs e)
		{
			// SystemEvents is static and holds this handler until it is removed, which FormClosed
			// does.
			Microsoft.Win32.SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
			Thread.Sleep(10);
		}

		private void iAG_Form_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// A new delegate for the same instance method compares equal, so this removes the one
			// added in iAG_Form_Load.
			Microsoft.Win32.SystemEvents.PowerModeChanged -= new Microsoft.Win32.PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
			//destroy DLLs

			foreach (IExposureControlPlugin ecp in ExposureControlPlugins)
			{
				// Exposure control plugins are disposed directly; telescope plugins only when they
				// implement IDisposable.
				ecp.Dispose();
			}

			foreach (ITelescopeControlPlugin tcp in telescopeControlPlugins)
			{
				(tcp as IDisposable)?.Dispose();
			}
		}

		private void SystemEvents_PowerModeChanged(Object sender, Microsoft.Win32.PowerModeChangedEventArgs e)
		{
			// Only Resume and Suspend are handled; other power modes are ignored.
			switch (e.Mode)
			{
				case Microsoft.Win32.PowerModes.Resume:
					activeCaptureDevice.PowerResuming();
					if (isLoggingEnable) logger.Info("Detect entering Power Resuming.");
					break;
				case Microsoft.Win32.PowerModes.Suspend:
					if (isLoggingEnable) logger.Info("Detect entering Power Suspend Mode.");
					// Shutdown goes exposure, then guiding, then camera, each through its button
					// handler and followed by a wait, before the device is told it is suspending.
					if (exposureStatus != STATUS_EXPOSURE_IDLE && exposureStatus != STATUS_EXPOSURE_SUSPEND2 && exposureStatus != STATUS_EXPOSURE_SUSPEND)
					{
						buttonExposure.PerformClick();
						if (isLoggingEnable) logger.Info("Exposure is interrupted for entering Power Suspend Mode.");
						Thread.Sleep(TIMER_INTERVAL_IN_SYNC_CAPTURE_DEVICE);
					}
					if (sysStatus == STATUS_GUIDE || sysStatus == STATUS_CALIBRATION)
					{
						buttonGuide.PerformClick();
						if (isLoggingEnable) logger.Info("Guide is interrupted for entering Power Suspend Mode.");
						Thread.Sleep(TIMER_INTERVAL_IN_SYNC_CAPTURE_DEVICE);
					}
					if (isCameraEnable)
					{
						// trueの時だけカメラ制御
						buttonCamera.PerformClick();
						if (isLoggingEnable) logger.Info("CaptureDevice is stopped for entering Power Suspend Mode.");
						Thread.Sleep(TIMER_INTERVAL_IN_SYNC_CAPTURE_DEVICE);
					}
					// Runs whether or not any of the above needed stopping.
					activeCaptureDevice.PowerSuspending();
					if (isLoggingEnable) logger.Info("Ready for entering Power Suspend Mode.");
					break;
			}
		}

		private void buttonConfig_Click(object sender, System.EventArgs e)
		{
			bool isEnableGuide;

			// An enabled guide button leaves plugins running through the dialog; otherwise plugins
			// are inactivated and the timer stopped, and everything is rebuilt afterwards.
			if (buttonGuide.Enabled)
			{
				isEnableGuide = true;
			}
			else
			{
				// need to stop and inactivate both telescope control plugin and exposure control plugin if it is not ready mode.
				isEnableGuide = false;
				// The exposure plugin is touched only when canExposure says one was activated.
				telescopeControlPlugins[numberOfTelescopeControlPlugin].Inactivate();
				if (canExposure)
				{
					exposurePlugins[numberOfExposurePlugin].Inactivate();
				}
				timer1.Stop();
			}
			// The second argument tells the dialog whether guiding is possible.
			FormConfig fc = new FormConfig(this, isEnableGuide);
			fc.ShowDialog();
			fc.Dispose();
			Properties.Settings.Default.IsDoneUpdated = true;
			if (!buttonGuide.Enabled)
			{
				//there should be reflected if control config should be changed. but Graph config should not be reflected for GUI.
				ChangeLogLevel(logLevel);

				// The plugin index may have changed in the dialog, so the name is re-read before
				// activation.
				telescopeControlPluginName = telescopeControlPlugins[numberOfTelescopeControlPlugin].Name;
				telescopeControlPlugins[numberOfTelescopeControlPlugin].Activate();

				if (telescopeControlPlugins[numberOfTelescopeControlPlugin].Name == ON_CAMERA_TELESCOPE_CONTROL)
				{
					telescopeControlPlugins[numberOfTelescopeControlPlugin].OnCameraCaptureDevice = activeCaptureDevice;
					if (!activeCaptureDevice.CanUsePulseGuide)
					{
						MessageBox.Show("This Camera is not support Pulse Guide.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}

				graphPlugins[numberOfGraphPlugin].Activate(pictureBoxGraph);

				if (exposurePlugins.Length > 0 && exposurePlugins[numberOfExposurePlugin].CanUse)
				{
					canExposure = true;
					buttonExposure.Enabled = true;
					exposurePlugins[numberOfExposurePlugin].Activate();
				}
				else
				{
					canExposure = false;
					buttonExposure.Enabled = false;
				}
				for (int i = 0; i < processingFilterPluginEnabledList.Count; i++)
				{
					if (isLoggingEnable) logger.Debug("ProcessingFilter #" + i.ToString());
					processingFilterPlugins[processingFilterPluginEnabledList[i]].Activate();
				}
				setupDarkFrame();

				toolStripStatusLabelTelescopeControl.Text = telescopeControlPlugins[numberOfTelescopeControlPlugin].Name;

				timer1.Interval = timerInterval;
				// E.g. maxFrameCounter 3 gives 8 frames between guiding steps.
				maxFrameCounterValue = (int)Math.Pow(2, maxFrameCounter);
				frameCounter = 1;

				// Per-axis dead zones are T*91 scaled units either side of zero; e.g. T=2 gives
				// ±182.
				calibrationParameter.ThresholdPixelPlus256 = (int)(calibrationParameter.ThresholdPixel * 91);
				calibrationParameter.ThresholdPixelMinus256 = (int)(calibrationParameter.ThresholdPixel * -91);


				// Recomputed here so the squared radial threshold used by DoGuide follows the new
				// ThresholdPixel.
				distance2Threshold = (long)(16384.0 * calibrationParameter.ThresholdPixel * calibrationParameter.ThresholdPixel);
				labelFrames.Text = maxFrameCounterValue.ToString();
				labelDeadZoneSizeValue.Text = calibrationParameter.ThresholdPixel.ToString();
				// The ratio is squared because it multiplies a squared distance; a ratio of 2
				// warns at twice the move distance.
				warningDistance2Threshold = (long)(distance2Threshold * warningGuideWidthRatio * warningGuideWidthRatio);

				//保存用配列の消去
				RefreshRgbMovingAverageArray();

				//画像グラフの制御
				graphPlugins[numberOfGraphPlugin].Clear();

				//Target Line
				calcTargetLineGeometry();


				// ガイドスタート開始時としてNeedPrescanInReady をセット、
				if (isUseMedianFilter || isUseGaussianFilter || isAutoContrast)
				{
					// Pre-scans are requested only when a filter or automatic contrast/brightness
					// option needs one.
					isNeedPreScanInReady = true;
				}
				else
				{
					isNeedPreScanInReady = false;
				}

				//ガイド開始時として輝度閾値自動設定用でNeedPrescanInGuide をセット
				if (isUseMedianFilter || isUseGaussianFilter || isAutoBrightnessThreshold)
				{
					isNeedPreScanInGuide = true;
				}
				else
				{
					isNeedPreScanInGuide = false;
				}

				DrawLabelParameters();

				// 現在時刻を表示するか
				if (!isDisplayCurrentTime)
				{
					toolStripStatusLabelCurrentTime.Text = "";
					toolStripStatusLabelExposure.Text = "";
				}

				// The timer restarts only on this branch, pairing with timer1.Stop above.
				timer1.Start();
			}
		}

		private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Click coordinates go straight to the fixed-point scale, treating picture-box pixels
			// as image pixels.
			long x256 = (long)e.X << 8;
			long y256 = (long)e.Y << 8;

			int toDo = NOTHING_TO_DO;
			noticeFlag = (int)NoticeType.NONE;

			// Mouse actions depend on state: with the camera running, start guiding, calibration
			// or dark capture; with it stopped, start it or focus assist; in focus assist, leave
			// it.
			if (sysStatus == STATUS_NOT_GUIDE && buttonCamera.Text == iAGTextResource.LabelCameraStop)
			{
				//ガイドスタート
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
				{
					toDo = START_TO_GUIDE;
				}
				//キャリブレーション
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
				{
					// Checked after Shift, so holding both Shift and Ctrl starts calibration.
					toDo = START_TO_CALIBRATION;
				}

				if (toDo == NOTHING_TO_DO)
				{
					// With no modifier the questions are asked in turn, and the first Yes wins;
					// three No answers do nothing.
					if (MessageBox.Show(iAGTextResource.MsgConfirmStartGuide, iAGTextResource.CaptionConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						toDo = START_TO_GUIDE;
					}
					else if (MessageBox.Show(iAGTextResource.MsgConfirmStartCalibration, iAGTextResource.CaptionConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						toDo = START_TO_CALIBRATION;
					}
					else if (MessageBox.Show(iAGTextResource.MsgConfirmOutputImage, iAGTextResource.CaptionConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						toDo = START_TO_GET_DARK_FRAME;
					}
				}

				// A local copy of the margin, so the field used by DoGuide is not changed here.
				int checkWidth;

				if (guideWidth < 40)
				{
					checkWidth = 40;
				}
				else
				{
					checkWidth = guideWidth;
				}

				switch (toDo)
				{
					case NOTHING_TO_DO:
						break;
					case START_TO_CALIBRATION:
						//キャリブレーション
						if (x256 > checkWidth << 8 && x256 < IMAGE_WIDTH - checkWidth << 8 && y256 > checkWidth << 8 && y256 < IMAGE_HIGHT - checkWidth << 8)
						{
							// Calibration needs the click inside the margin; outside it only a
							// warning is logged.
							if (isLoggingEnable) logger.Info("Entering Calibration Mode");
							sysStatus = STATUS_CALIBRATION;
							calibrationStatus = STATUS_CALIBRATION_BEFORE;
							buttonCamera.Enabled = false;
							buttonGuide.Enabled = true;
							buttonConfig.Enabled = false;
							buttonCalibrationReset.Enabled = false;
							checkBoxDECReverse.Enabled = false;
							checkBoxRAReverse.Enabled = false;
							labelStatus.Text = "Calibration Stage:\r\n";
							labelStatus.BackColor = Color.Yellow;

							// The clicked point becomes the target in both scaled and whole-pixel
							// form before the line is redrawn.
							targetGeoX256 = x256;
							targetGeoY256 = y256;
							targetGeoX = e.X;
							targetGeoY = e.Y;
							calcTargetLineGeometry();

							RefreshRgbArray();
							frameCounter = 1;
							statusCalibrationStage = STAGE_CALIBRATION_BRIGHTNESS_THRESHOLD;

						}
						else
						{
							if (isLoggingEnable) logger.Warn("Failed to Entering Calibration Mode for out of Area");
						}
						break;
					case START_TO_GUIDE:
						//ガイドスタート
						StartToGuide(x256, y256);
						break;
					case START_TO_GET_DARK_FRAME:
						//音声出力
						if (isPlaySound)
						{
							// The sound and short pause come before the modal check that the scope
							// is covered.
							playMySound(WAVE_FILE_START_TO_GET_DARK_FRAME);
						}
						Thread.Sleep(100);
						//光量確認
						MyMessageBox myBox = new MyMessageBox(iAGTextResource.MsgConfirmReadyGetDarkFrame);
						myBox.ShowDialog();
						myBox.Dispose();
						//ダークフレーム取得
						if (isLoggingEnable) logger.Info("Entering Getting DarkFrame Mode");
						sysStatus = STATUS_GET_DARK_FRAME;
						buttonCamera.Enabled = false;
						buttonConfig.Enabled = false;
						buttonGuide.Enabled = false;
						labelStatus.Text = iAGTextResource.LabelGetDarkFrame;
						labelStatus.BackColor = Color.Gray;
						//ダークフレームの枚数指定とフレームキャプチャフラグを立てる
						statusCaptureToFile = STATUS_DARK_CAPTURE_PREVIOUS;

						//現在の、処理パラメータの退避
						temporaryMaxFrameCount = maxFrameCounter;
						// The current frame count, display style and brightness threshold are
						// saved before being forced to display style 0 and threshold 0 for dark
						// capture.
						temporaryImageMode = comboBoxDisplayStyle.SelectedIndex;
						temporaryBrightnessThreshold = trackBarThreshold.Value;
						//強制的にビデオモードにする。
						comboBoxDisplayStyle.SelectedIndex = 0;

						trackBarThreshold.Value = 0;
						break;
				}
			}
			else if (sysStatus == STATUS_NOT_GUIDE && buttonCamera.Text != iAGTextResource.LabelCameraStop)
			{
				// With the camera stopped, a No to starting it leads to the focus-assist question.
				if (MessageBox.Show(iAGTextResource.MsgConfirmStartCamera, iAGTextResource.CaptionConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					buttonCamera.PerformClick();
				}
				else if (MessageBox.Show(iAGTextResource.MsgConfirmStartFocusAssist, iAGTextResource.CaptionConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					//Screen Size Setting
					MessageBox.Show(iAGTextResource.ClickWhereZoom, iAGTextResource.CaptionInfo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

					FormHalfTransparent formHalfTransparent = new FormHalfTransparent(this);
					formHalfTransparent.ShowDialog();
					//中心位置の計算
					screenX -= (focusAssistWidth / 2);
					screenY -= (focusAssistWidth / 2);

					if (isLoggingEnable) logger.Info("Entering Focus Assistance Mode");

					//輝度最大保存用変数の初期化
					bestBrightness = 0;
					labelStatus.Text = iAGTextResource.LabelFocusAssist;
					labelStatus.BackColor = Color.Magenta;
					sysStatus = STATUS_FOCUS_ASSIST;
					buttonCamera.Enabled = false;
				}
			}
			else if (sysStatus == STATUS_FOCUS_ASSIST)
			{
				DialogResult dr = MessageBox.Show(iAGTextResource.MsgConfirmExitFocusAssist, iAGTextResource.CaptionConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				//確認ダイアログでYesのとき
				if (dr == DialogResult.Yes)
				{
					sysStatus = STATUS_NOT_GUIDE;
					if (isLoggingEnable) logger.Info("Entering idle mode");
					// The status is switched first, then two timer intervals pass before the image
					// is painted over.
					Thread.Sleep(timer1.Interval * 2);
					// The picture is filled with a dark grey and refreshed so no focus-assist
					// frame stays visible.
					Graphics g = Graphics.FromImage(pictureBox1.Image);
					//Image clearUp
					using (SolidBrush b = new SolidBrush(Color.FromArgb(32, 32, 32))) g.FillRectangle(b, 0, 0, IMAGE_WIDTH, IMAGE_HIGHT);
					g.Dispose();
					pictureBox1.Refresh();

					labelMessage.Text = "";
					labelStatus.Text = iAGTextResource.LabelIdle;
					labelStatus.BackColor = Color.Silver;
					buttonCamera.Enabled = true;
				}
			}
		}

		//End Of pictureBox1_MouseDown

	}
}
