/*
 * Runs the step-by-step calibration routines of the guider form and the form controls around them.
 * doRACalibrationMotion and doDECCalibrationMotion each advance through calibrationStatus (BEFORE,
 * MOVE_DONE, STOP_DONE, SET_VALUE) across repeated calls. At each stage they pulse the mount
 * through the telescope plugin's Move, time the pulse with gsw, wait until frameCounter equals
 * maxFrameCounterValue, and read the star centre from iagGeo. Each stage then either retries or
 * advances statusCalibrationStage. WaitForAuto1WayDisable uses the same frame gating to collect
 * DEC drift samples into lsm over a wait period, then chooses which DEC direction to disable
 * through Dec1WayDisable and can also size the dead zone. All three share calibrationStatus,
 * statusCalibrationStage, retryCounter, totalTime, gsw and the previousCalibration positions, and
 * each ends a stage by returning calibrationStatus to BEFORE for the next one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using com.bridenia.iAG.PluginHost;
using System.Threading;
using System.Diagnostics;

using log4net;
using log4net.Core;
using com.bridenia.iAG.Graph;
using com.bridenia.iAG.Properties;

using com.bridenia.IO.Camera;

namespace com.bridenia.iAG
{
    public partial class iAG_Form : Form, IiAGPluginHost
    {
        /// <summary>
        /// Runs one step of an RA calibration stage per call, chosen by calibrationStatus;
        /// calibrationGeoX[0] holds the reference X that the RA direction-detect stage compares
        /// against, and each stage's results go at index statusCalibrationStage + 1.
        /// </summary>
        private void doRACalibrationMotion(int directionFlag, int calTimemsec)
        {
            // A new pulse starts only when the RA axis is not locked and the previous stage has
            // returned to BEFORE; while IsRaLocked is true the final else branch runs instead and
            // only the countdown text changes.
            if (!telescopeControlPlugins[numberOfTelescopeControlPlugin].IsRaLocked && (calibrationStatus == STATUS_CALIBRATION_BEFORE))
            {
                int direction = directionFlag;
                if (calibrationParameter.IsRaReverse)
                {
                    // With IsRaReverse set the sign flips: directionFlag 1 and calTimemsec 2000
                    // give Move(-2000, 0).
                    direction = -1 * directionFlag;
                }

                // Status becomes MOVE_DONE before Move is issued, so the next unlocked call
                // measures the pulse instead of starting another one.
                calibrationStatus = STATUS_CALIBRATION_MOVE_DONE;
                // gsw restarts right before Move, so ElapsedMilliseconds read in MOVE_DONE spans
                // from issuing the move to the first call that sees the axis unlocked again.
                gsw.Reset(); 
                gsw.Start();
                if (isLoggingEnable) { logger.Debug("Calibration:Starting Timer"); }
                
                // The first argument is the signed RA pulse length in milliseconds; the DEC
                // argument is 0.
                telescopeControlPlugins[numberOfTelescopeControlPlugin].Move(calTimemsec * direction, 0);
                if (isLoggingEnable) { logger.Debug("Calibration:Issued move command"); }
            }
            else if (!telescopeControlPlugins[numberOfTelescopeControlPlugin].IsRaLocked)
            {
                switch (calibrationStatus)
                {
                    case STATUS_CALIBRATION_BEFORE:
                        if (isLoggingEnable) { logger.Debug("STATUS CALIBRATION BEFORE, But RA Locked"); }
                        break;
                    case STATUS_CALIBRATION_MOVE_DONE:
                        // The elapsed time is stored before it is judged; on a retry the same slot
                        // is overwritten by the next measurement.
                        calibrationTimeArray[statusCalibrationStage + 1] = gsw.ElapsedMilliseconds;
                        // The move is abnormal if it ended in under half the requested time (with
                        // calTimemsec 2000, any reading below 1000 ms), or, in the RA
                        // direction-detect stage only, if X moved less than
                        // MOVEMENT_THRESHOLD_IN_CALIBRATION from calibrationGeoX[0].
                        if ((calibrationTimeArray[statusCalibrationStage + 1] < (calTimemsec / 2) || ((statusCalibrationStage == STAGE_CALIBRATION_RA_DIRECTION_DETECT) && (Math.Abs(iagGeo.XOfGravityCenter256 - calibrationGeoX[0]) < MOVEMENT_THRESHOLD_IN_CALIBRATION))))
                        {
                            // Abnormal end
                            retryCounter++;
                            // More than MAX_RETRY_COUNT abnormal moves mark the stage as
                            // STAGE_CALIBRATION_FAILED; retryCounter is only cleared when a stage
                            // completes in SET_VALUE.
                            if (retryCounter > MAX_RETRY_COUNT)
                            {
                                // Finish and Cancel
                                if (isLoggingEnable) { logger.Debug("Calibration Stage:" + statusCalibrationStage.ToString() + " Retry counter is Maximum.Terminate Calibration."); }
                                statusCalibrationStage = STAGE_CALIBRATION_FAILED;
                            }
                            else
                            {
                                // Blocks the calling thread for one pulse length before status
                                // returns to BEFORE, so the next call issues the retry pulse.
                                Thread.Sleep(calTimemsec);

                                // A too-short X movement in direction detect raises
                                // calibrationTimeRa by 2 and takes the current X as the new
                                // reference, so the next attempt is measured from where the star
                                // now is.
                                if ((statusCalibrationStage == STAGE_CALIBRATION_RA_DIRECTION_DETECT) && (Math.Abs(iagGeo.XOfGravityCenter256 - calibrationGeoX[0]) < MOVEMENT_THRESHOLD_IN_CALIBRATION))
                                {
                                    calibrationTimeRa = calibrationTimeRa + 2;
                                    calibrationGeoX[0] = iagGeo.XOfGravityCenter256;
                                    if (isLoggingEnable) { logger.Debug("Calibration Stage:" + statusCalibrationStage.ToString() + " Too short movement.- Retry."); }
                                }
                                else
                                {

                                    if (isLoggingEnable) { logger.Debug("Calibration Stage:" + statusCalibrationStage.ToString() + " Abnormal Elapsedtime - Retry.:CalibrationTime=" + calibrationTimeArray[statusCalibrationStage + 1].ToString()); }
                                }

                                calibrationStatus = STATUS_CALIBRATION_BEFORE;
                            }
                            // gsw is stopped on both the failed and the retry path.
                            gsw.Stop();
                        }
                        else
                        {
                            if (isLoggingEnable) { logger.Debug("Calibration Stage:" + statusCalibrationStage.ToString() + ":CalibrationTime=" + calibrationTimeArray[statusCalibrationStage + 1].ToString()); }
                            gsw.Stop();
                            // A normal move goes to STOP_DONE, which waits for the frame counter
                            // before any position is read.
                            calibrationStatus = STATUS_CALIBRATION_STOP_DONE;
                        }
                        break;
                    case STATUS_CALIBRATION_STOP_DONE:
                        // STOP_DONE and SET_VALUE each require frameCounter to equal
                        // maxFrameCounterValue, so the position is read on a later call where the
                        // condition holds again, not on the call that ended the move.
                        if (maxFrameCounterValue == frameCounter)
                        {
                            calibrationStatus = STATUS_CALIBRATION_SET_VALUE;
                        }
                        break;
                    case STATUS_CALIBRATION_SET_VALUE:
                        if (maxFrameCounterValue == frameCounter)
                        {
                            if (statusCalibrationStage == STAGE_CALIBRATION_RA_DIRECTION_DETECT)
                            {
                                // In direction detect, X below the reference means the pulse moved
                                // the star the other way, so the RA reverse checkbox is toggled
                                // relative to the current flag; changing Checked raises
                                // checkBoxRAReverse_CheckedChanged, which updates the IsRaReverse
                                // used by the next pulse.
                                if (iagGeo.XOfGravityCenter256 < calibrationGeoX[0])
                                {
                                    if (calibrationParameter.IsRaReverse)
                                    {
                                        this.checkBoxRAReverse.Checked = false;
                                    }
                                    else
                                    {
                                        this.checkBoxRAReverse.Checked = true;
                                    }
                                }
                            }
                            { if (isLoggingEnable) { logger.Debug("Calibration Stage:" + statusCalibrationStage.ToString() + ":(RA.DEC)=" + (iagGeo.XOfGravityCenter256 >> 8).ToString() + "," + (iagGeo.YOfGravityCenter256 >> 8).ToString() + "," + (iagGeo.XOfGravityCenter256).ToString() + "," + (iagGeo.YOfGravityCenter256).ToString()); } };
                            // The end position shares index statusCalibrationStage + 1 with the
                            // stage's time in calibrationTimeArray.
                            calibrationGeoX[statusCalibrationStage + 1] = iagGeo.XOfGravityCenter256;
                            calibrationGeoY[statusCalibrationStage + 1] = iagGeo.YOfGravityCenter256;

                            // Only after the RA_PLUS stage are the collected positions and times
                            // passed to calcRaCalibration; a non-zero return marks the calibration
                            // as failed.
                            if ((statusCalibrationStage == STAGE_CALIBRATION_RA_PLUS) && (calcRaCalibration(calibrationGeoX, calibrationGeoY, calibrationTimeArray, calibrationTimeRa) != 0))
                            {
                                // Divide error exist
                                statusCalibrationStage = STAGE_CALIBRATION_FAILED;
                            }
                            // The stage advances and status returns to BEFORE, so the next call
                            // starts the next stage's pulse.
                            statusCalibrationStage++;
                            calibrationStatus = STATUS_CALIBRATION_BEFORE;
                            // totalTime, the basis of the countdown text, drops by the pulse
                            // length plus 500 ms per finished stage: with calTimemsec 2000 it
                            // falls by 2500.
                            totalTime = totalTime - calTimemsec;
                            totalTime = totalTime - 500;
                            // This end position becomes the reference that doDECCalibrationMotion
                            // measures its first speed against.
                            previousCalibrationX256 = iagGeo.XOfGravityCenter256;
                            previousCalibrationY256 = iagGeo.YOfGravityCenter256;
                            retryCounter = 0;
                            gsw.Reset();
                        }
                        break;
                }
            }
            else 
            {
                // Remaining seconds are totalTime plus 500 minus the time since gsw last
                // restarted, divided by 1000: totalTime 10000 with 1500 ms elapsed gives 9.
                messageCalib = ((totalTime + 500 - gsw.ElapsedMilliseconds) / 1000).ToString() + "sec. to go";
                if (isLoggingEnable) { logger.Debug("Calibration:Now Waiting for finishing moving"); }
            }
        }

        /// <summary>
        /// Runs one step of a DEC calibration stage per call with the same status sequence as
        /// doRACalibrationMotion, but judges a stage by the star's speed since the previous reading
        /// instead of by X movement.
        /// </summary>
        private void doDECCalibrationMotion(int directionFlag, int calTimemsec)
        {
            if (!telescopeControlPlugins[numberOfTelescopeControlPlugin].IsDecLocked && (calibrationStatus == STATUS_CALIBRATION_BEFORE))
            {
                int direction = directionFlag;
                if (calibrationParameter.IsDecReverse)
                {
                    direction = -1 * directionFlag;
                }

                calibrationStatus = STATUS_CALIBRATION_MOVE_DONE;
                // With DEC disabled the pulse is cut to 10 ms; only this call's local value
                // changes, so the half-time check in a later MOVE_DONE call uses the caller's
                // calTimemsec.
                if (isDecDisable) { calTimemsec = 10; }
                gsw.Reset(); 
                gsw.Start();
                if (isLoggingEnable) { logger.Debug("Calibration:Starting Timer"); }

                // The RA argument is 0; the second is the signed DEC pulse length in milliseconds.
                telescopeControlPlugins[numberOfTelescopeControlPlugin].Move(0, calTimemsec * direction);
                if (isLoggingEnable) { logger.Debug("Calibration:Issued move command"); }

            }
            else if (!telescopeControlPlugins[numberOfTelescopeControlPlugin].IsDecLocked)
            {
                switch (calibrationStatus)
                {
                    case STATUS_CALIBRATION_BEFORE:
                        if (isLoggingEnable) { logger.Debug("STATUS CALIBRATION BEFORE, But DEC Locked"); }
                        break;
                    case STATUS_CALIBRATION_MOVE_DONE:
                        calibrationTimeArray[statusCalibrationStage + 1] = gsw.ElapsedMilliseconds;
                        // Only a pulse shorter than half the requested time is abnormal here
                        // (below 1000 ms for calTimemsec 2000); movement is judged later, in
                        // SET_VALUE.
                        if (calibrationTimeArray[statusCalibrationStage + 1] < (calTimemsec / 2))
                        {
                            // Abnormal end
                            retryCounter++;
                            if (retryCounter > MAX_RETRY_COUNT)
                            {
                                // Finish and Cancel
                                if (isLoggingEnable) { logger.Debug("Calibration Stage:" + statusCalibrationStage.ToString() + " Retry counter is Maximum.Terminate Calibration."); }
                                statusCalibrationStage = STAGE_CALIBRATION_FAILED;
                            }
                            else
                            {
                                if (isLoggingEnable) { logger.Debug("Calibration Stage:" + statusCalibrationStage.ToString() + " Abnormal Elapsedtime - Retry.:CalibrationTime=" + calibrationTimeArray[statusCalibrationStage + 1].ToString()); }
                                gsw.Stop();
                                // gsw is stopped and the thread sleeps one pulse length before
                                // status returns to BEFORE for the retry.
                                Thread.Sleep(calTimemsec);
                                calibrationStatus = STATUS_CALIBRATION_BEFORE;
                            }
                        }
                        else
                        {
                            if (isLoggingEnable) { logger.Debug("Calibration Stage:" + statusCalibrationStage.ToString() + "-" + retryCounter.ToString() + ":CalibrationTime=" + calibrationTimeArray[statusCalibrationStage + 1].ToString()); }
                            gsw.Stop();
                            calibrationStatus = STATUS_CALIBRATION_STOP_DONE;
                        }
                        break;
                    case STATUS_CALIBRATION_STOP_DONE:
                        if (maxFrameCounterValue == frameCounter)
                        {
                            calibrationStatus = STATUS_CALIBRATION_SET_VALUE;
                        }
                        break;
                    case STATUS_CALIBRATION_SET_VALUE:
                        if (maxFrameCounterValue == frameCounter)
                        {

                            {
                                if (isLoggingEnable)
                                {
                                    logger.Debug("Calibration Stage:" + statusCalibrationStage.ToString() + "-" + retryCounter.ToString() + ":(RA.DEC)=" + (iagGeo.XOfGravityCenter256 >> 8).ToString() + "," + (iagGeo.YOfGravityCenter256 >> 8).ToString() + "," + (iagGeo.XOfGravityCenter256).ToString() + "," + (iagGeo.YOfGravityCenter256).ToString());
                                }
                            };
                            // Speed is the straight-line distance from
                            // previousCalibrationX256/Y256 to the current centre per second of
                            // measured pulse time: a shift of (768, 1024) is 1280, which over 2000
                            // ms gives 640 per second.
                            double currentDecSpeed = Math.Sqrt(Math.Pow(iagGeo.XOfGravityCenter256 - previousCalibrationX256, 2) + Math.Pow(iagGeo.YOfGravityCenter256 - previousCalibrationY256, 2)) * 1000.0 / calibrationTimeArray[statusCalibrationStage + 1];
                            if (isLoggingEnable) { logger.Debug("DEC Speed Check - Threshold:" + raSpeedThreshold.ToString("F") + " Current:" + currentDecSpeed.ToString("F")); }

                            // The DEC speed is compared with raSpeedThreshold; below it the stage
                            // is repeated without advancing, and more than MAX_RETRY_COUNT slow
                            // readings mark the calibration as failed.
                            if (raSpeedThreshold > currentDecSpeed)
                            {
                                //Retry
                                retryCounter++;
                                if (retryCounter > MAX_RETRY_COUNT)
                                {
                                    // Finish and Cancel
                                    if (isLoggingEnable) { logger.Debug("Retry counter is Maximum.Terminate Calibration."); }
                                    statusCalibrationStage = STAGE_CALIBRATION_FAILED;
                                }
                                else
                                {
                                    if (isLoggingEnable) { logger.Debug("Not enough speed - Retry."); }
                                }

                            }
                            else
                            {
                                // In DEC direction detect, a Y that did not decrease toggles the
                                // DEC reverse checkbox relative to the current flag, which updates
                                // IsDecReverse through checkBoxDECReverse_CheckedChanged, and
                                // turns on isDoBackLashCancel.
                                if ((statusCalibrationStage == STAGE_CALIBRATION_DEC_DIRECTION_DETECT) && (iagGeo.YOfGravityCenter256 >= previousCalibrationY256))
                                {
                                    if (calibrationParameter.IsDecReverse)
                                    {
                                        this.checkBoxDECReverse.Checked = false;
                                    }
                                    else
                                    {
                                        this.checkBoxDECReverse.Checked = true;
                                    }
                                    isDoBackLashCancel = true;
                                }

                                // Position is stored at index statusCalibrationStage + 1 before
                                // the stage advances, matching the time stored in MOVE_DONE.
                                calibrationGeoX[statusCalibrationStage + 1] = iagGeo.XOfGravityCenter256;
                                calibrationGeoY[statusCalibrationStage + 1] = iagGeo.YOfGravityCenter256;

                                statusCalibrationStage++;
                                retryCounter = 0;
                                totalTime = totalTime - calTimemsec;
                                totalTime = totalTime - 500;
                                gsw.Reset();
                            }

                            // The reference point is updated on both the retry and the passed
                            // path, so each speed check covers only the latest pulse; status
                            // returns to BEFORE either way, and a retry re-pulses on the next
                            // call.
                            previousCalibrationX256 = iagGeo.XOfGravityCenter256;
                            previousCalibrationY256 = iagGeo.YOfGravityCenter256;
                            calibrationStatus = STATUS_CALIBRATION_BEFORE;
                        }
                        break;
                }
            }
            else 
            {
                // Same countdown as in doRACalibrationMotion, shown while the DEC axis reports
                // locked.
                messageCalib = ((totalTime + 500 - gsw.ElapsedMilliseconds) / 1000).ToString() + "sec. to go";
                if (isLoggingEnable) { logger.Debug("Calibration:Now Waiting for finishing moving"); }
            }
        }

        /// <summary>
        /// Watches DEC drift without pulsing for calTimemsec, fits the samples, and uses the fitted
        /// change to disable DEC plus, DEC minus or neither; with auto dead zone on it also sets
        /// the dead zone size from the fit's Sigma. It advances one step per call and ends by
        /// incrementing statusCalibrationStage and returning status to BEFORE.
        /// </summary>
        private void WaitForAuto1WayDisable(int calTimemsec)
        {
            // The watch starts only on a call where status is BEFORE and frameCounter equals
            // maxFrameCounterValue; other BEFORE calls do nothing.
            if ((calibrationStatus == STATUS_CALIBRATION_BEFORE) && (maxFrameCounterValue == frameCounter))
            {
                // The wait runs if one-way auto disable is on for an enabled DEC axis, or if auto
                // dead zone sizing is on; otherwise the stage is skipped at once and both DEC
                // directions stay enabled.
                if ((isDec1WayAutoDisable && !isDecDisable) || isAutoDeadZoneSizeEnable)
                {// waiting for detecting DEC operation.
                    calibrationStatus = STAUTS_DEC_1WAY_DISABLE_MOVE_DONE;

                    // The star centre at the start is the origin each later sample is measured
                    // from.
                    dec1WayDisableOriginalX256 = iagGeo.XOfGravityCenter256;
                    dec1WayDisableOriginalY256 = iagGeo.YOfGravityCenter256;

                    if (isLoggingEnable)
                    {
                        logger.Debug("Calibration Stage:" + statusCalibrationStage.ToString() + ":Start to Waiting for detecting DEC gap");
                        logger.Debug("+OriginalPoint(RA.DEC)=" + dec1WayDisableOriginalX256.ToString() + "," + dec1WayDisableOriginalY256.ToString());
                    }
                    // A fresh LeastSquareMethod and a restarted gsw time every sample in seconds
                    // from this origin; the graph is cleared and started to plot them.
                    lsm = new LeastSquareMethod();

                    gsw.Reset();
                    gsw.Start();

                    graphPlugins[numberOfGraphPlugin].Clear();
                    graphPlugins[numberOfGraphPlugin].Start();
                }
                else
                {
                    statusCalibrationStage++;
                    calibrationParameter.IsDecPlusDisable = false;
                    calibrationParameter.IsDecMinusDisble = false;
                }
            }
            else
            {
                switch (calibrationStatus)
                {
                    case STATUS_CALIBRATION_BEFORE:
                        break;
                    case STAUTS_DEC_1WAY_DISABLE_MOVE_DONE:
                        if (maxFrameCounterValue == frameCounter)
                        {
                            long currentX256 = iagGeo.XOfGravityCenter256;
                            long currentY256 = iagGeo.YOfGravityCenter256;

                            // current = current position  original = first position;

                            previousCalibrationX256 = iagGeo.XOfGravityCenter256;
                            previousCalibrationY256 = iagGeo.YOfGravityCenter256;

                            // A sample with X or Y exactly 0 is skipped with a warning, although
                            // previousCalibration has already been taken from it.
                            if ((currentX256 != 0) && (currentY256 != 0))
                            {
                                if (isLoggingEnable) { logger.Debug("+DetectPoint(RA.DEC)=" + currentX256.ToString() + "," + currentY256.ToString()); }
                                // convert DEC minus point
                                double decMinusPoint = (dec1WayDisableOriginalX256 - currentX256) * Math.Sin(calibrationParameter.RotateAngle256 / RAD_TO_DEG256) + (currentY256 - dec1WayDisableOriginalY256) * Math.Cos(calibrationParameter.RotateAngle256 / RAD_TO_DEG256);

                                // decMinusPoint is the displacement from the origin projected
                                // through RotateAngle256 / RAD_TO_DEG256; at angle 0 the sine term
                                // vanishes and it is current Y minus original Y, so Y moving from
                                // 1000 to 1256 gives 256, shown as 1.00 in the DEC label.
                                graphPlugins[numberOfGraphPlugin].Draw(0, (long)decMinusPoint, 0, 0, DrawStatus.No);
                                // Each sample pairs seconds since the watch began with the
                                // projected drift, for example (12.5, 256).
                                lsm.addParameter(gsw.ElapsedMilliseconds / 1000.0, decMinusPoint);

                                labelDeltaRAPixelValue.Text = "-";
                                labelDeltaDECPixelValue.Text = (decMinusPoint / 256.0).ToString("F");

                                if (isLoggingEnable) { logger.Debug("Calibration Stage:" + statusCalibrationStage.ToString() + ":(ElapsedSeconds.DEC)=" + (gsw.ElapsedMilliseconds / 1000) + "," + decMinusPoint.ToString()); }

                            }
                            else
                            {
                                if (isLoggingEnable) { logger.Warn("Skipped for Geometry Data is 0."); }
                            }
                        }
                        // The time limit is checked on every call in this state, not only on
                        // matching frames; once gsw passes calTimemsec the graph stops and the
                        // state moves to STOP_DONE.
                        if (gsw.ElapsedMilliseconds > calTimemsec)
                        {
                            if (isLoggingEnable) { logger.Debug("Calibration Stage:" + statusCalibrationStage.ToString() + ":CalibrationTime=" + (60000 * waitingTimeDec1WayAutoDisable).ToString()); }
                            gsw.Stop();
                            graphPlugins[numberOfGraphPlugin].Stop();
                            calibrationStatus = STAUTS_DEC_1WAY_DISABLE_STOP_DONE;
                        }

                        break;
                    case STAUTS_DEC_1WAY_DISABLE_STOP_DONE:
                        if (maxFrameCounterValue == frameCounter)
                        {
                            calibrationStatus = STAUTS_DEC_1WAY_DISABLE_SET_VALUE;
                        }
                        break;
                    case STAUTS_DEC_1WAY_DISABLE_SET_VALUE:
                        if (maxFrameCounterValue == frameCounter)
                        {

                            // The fit is computed once here; detectedGap is the fitted drift
                            // between 0 and calTimemsec / 1000 seconds, an integer division, so
                            // 60500 ms is evaluated at 60 s.
                            lsm.calcParameter();
                            long detectedGap = (long)(lsm.getY(calTimemsec / 1000) - lsm.getY(0));

                            if (isLoggingEnable)
                            {
                                logger.Info("Calculate DEC gap and stdev in waiting time");
                                logger.Info("+detected gap:" + detectedGap.ToString());
                                logger.Info("+stdev:" + lsm.Sigma.ToString());
                                logger.Debug("+(LSL)gradient:" + lsm.Gradient.ToString());
                                logger.Debug("+(LSL)intercept:" + lsm.InterceptY.ToString());
                            }

                            // clear
                            labelDeltaRAPixelValue.Text = "0.00";
                            labelDeltaDECPixelValue.Text = "0.00";

                            // With dec1WayAutoDisableGapThreshold 256 and auto disable on, a gap
                            // of 300 disables DEC plus and enables backlash cancel, -300 disables
                            // DEC minus, and 100 keeps both; when only auto dead zone sizing is
                            // on, both directions always stay enabled.
                            if (detectedGap > dec1WayAutoDisableGapThreshold && isDec1WayAutoDisable)
                            {
                                Dec1WayDisable(true, false);
                                if (isLoggingEnable) { logger.Info("DEC (Screen) Plus Disabled"); }
                                this.isDoBackLashCancel = true;
                            }
                            else
                            {
                                this.isDoBackLashCancel = false;
                                if (detectedGap < dec1WayAutoDisableGapThreshold * -1 && isDec1WayAutoDisable)
                                {
                                    Dec1WayDisable(false, true);
                                    if (isLoggingEnable) { logger.Info("DEC (Screen) Minus Disabled"); }
                                }
                                else
                                {
                                    Dec1WayDisable(false, false);
                                    if (isLoggingEnable) { logger.Info("DEC 2Way Enabled for cannot detect gap over threshold or user setting"); }
                                }
                            }



                            // Auto dead zone size 
                            if (isAutoDeadZoneSizeEnable)
                            {
                                {
                                    // Dead zone size is Sigma / 64 truncated to one decimal with a
                                    // floor of 0.5: Sigma 100 gives 1.5625, hence 1.5; Sigma 20
                                    // gives 0.3, raised to 0.5.
                                    calibrationParameter.ThresholdPixel = (int)((lsm.Sigma / 64.0) * 10.0) / 10.0;
                                    if (calibrationParameter.ThresholdPixel < 0.5)
                                    {
                                        // fixed 0.5px minimum value.
                                        calibrationParameter.ThresholdPixel = 0.5;
                                    }
                                    // The plus and minus thresholds are the size times 91,
                                    // truncated toward zero, and distance2Threshold is the size
                                    // squared times 128 squared: a size of 1.5 gives 136, -136 and
                                    // 36864.
                                    calibrationParameter.ThresholdPixelPlus256 = (int)(calibrationParameter.ThresholdPixel * 91.0);
                                    calibrationParameter.ThresholdPixelMinus256 = (int)(calibrationParameter.ThresholdPixel * (91.0 * -1));
                                    distance2Threshold = (long)(calibrationParameter.ThresholdPixel * calibrationParameter.ThresholdPixel * 128 * 128);

                                    labelDeadZoneSizeValue.Text = calibrationParameter.ThresholdPixel.ToString();
                                    if (isLoggingEnable) { logger.Info("DeadZoneSize is automatically set:" + calibrationParameter.ThresholdPixel.ToString()); }
                                }
                            }
                            // totalTime drops by the wait length only, without the extra 500 ms
                            // the motion stages subtract; Sigma is kept as an int in Sigma256.
                            totalTime = totalTime - calTimemsec;
                            gsw.Reset();
                            calibrationParameter.Sigma256 = (int)lsm.Sigma;
                            statusCalibrationStage++;
                            calibrationStatus = STATUS_CALIBRATION_BEFORE;
                        }
                        break;
                }
            }

            // Unlike in the motion methods, the countdown here is refreshed on every call.
            messageCalib = ((totalTime + 500 - gsw.ElapsedMilliseconds) / 1000).ToString() + "secs to go";

        }
        /// <summary>
        /// Stores both DEC disable flags and shows each disabled direction's speed label with
        /// foreground and background colours swapped; passing false, false restores both labels to
        /// normal colours.
        /// </summary>
        private void Dec1WayDisable(bool isDisablePlus, bool isDisableMinus)
        {
            calibrationParameter.IsDecPlusDisable = isDisablePlus;
            calibrationParameter.IsDecMinusDisble = isDisableMinus;

            if (isDisablePlus)
            {
                labelDECPlusSpeedValue.BackColor = Color.FromKnownColor(KnownColor.ControlText);
                labelDECPlusSpeedValue.ForeColor = Color.FromKnownColor(KnownColor.Control);
            }
            else
            {
                labelDECPlusSpeedValue.BackColor = Color.FromKnownColor(KnownColor.Control);
                labelDECPlusSpeedValue.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
            }

            if (isDisableMinus)
            {
                labelDECMinusSpeedValue.ForeColor = Color.FromKnownColor(KnownColor.Control);
                labelDECMinusSpeedValue.BackColor = Color.FromKnownColor(KnownColor.ControlText);
            }
            else
            {
                labelDECMinusSpeedValue.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                labelDECMinusSpeedValue.BackColor = Color.FromKnownColor(KnownColor.Control);
            }
        }

        /// <summary>
        /// Runs on user clicks and when calibration sets Checked; it copies the flag to
        /// calibrationParameter, isRaReverse, the saved settings and the graph plugin, then swaps
        /// the RA label positions, so each change of the flag swaps them once.
        /// </summary>
        private void checkBoxRAReverse_CheckedChanged(object sender, EventArgs e)
        {
            calibrationParameter.IsRaReverse = this.checkBoxRAReverse.Checked;
            isRaReverse = calibrationParameter.IsRaReverse;
            Properties.Settings.Default.IsRaReverse = calibrationParameter.IsRaReverse;

            this.graphPlugins[numberOfGraphPlugin].IsRaReverse = calibrationParameter.IsRaReverse;
            this.reverseRALabel();

            if (isLoggingEnable) { logger.Info("RA Reverse flag is set to " + isRaReverse.ToString()); }

        }

        /// <summary>
        /// Mirrors checkBoxRAReverse_CheckedChanged for DEC, swapping the DEC labels vertically
        /// through reverseDECLabel.
        /// </summary>
        private void checkBoxDECReverse_CheckedChanged(object sender, EventArgs e)
        {
            calibrationParameter.IsDecReverse = this.checkBoxDECReverse.Checked;
            isDecReverse = calibrationParameter.IsDecReverse;
            Properties.Settings.Default.IsDecReverse = calibrationParameter.IsDecReverse;
            this.graphPlugins[numberOfGraphPlugin].IsDecReverse = calibrationParameter.IsDecReverse;
            this.reverseDECLabel();

            if (isLoggingEnable) { logger.Info("DEC Reverse flag is set to " + isDecReverse.ToString()); }
        }

        /// <summary>
        /// Swaps the X positions of the RA minus and plus labels and of their value labels; each
        /// pair takes its Y from the minus label, and a second call swaps the X positions back.
        /// </summary>
        private void reverseRALabel()
        {
            int tmpX;
            int topPlusX;
            int currentY;
            int currentSpeedLabelY;

            tmpX = labelRAMinusSpeed.Location.X;
            topPlusX = labelRAPlusSpeed.Location.X;
            currentY = labelRAMinusSpeed.Location.Y;
            currentSpeedLabelY = labelRAMinusSpeedValue.Location.Y;

            labelRAMinusSpeed.Location = new Point(topPlusX, currentY);
            labelRAPlusSpeed.Location = new Point(tmpX, currentY);
            labelRAMinusSpeedValue.Location = new Point(topPlusX, currentSpeedLabelY);
            labelRAPlusSpeedValue.Location = new Point(tmpX, currentSpeedLabelY);
        }

        /// <summary>
        /// Swaps the Y positions of the DEC minus and plus labels and of their value labels,
        /// placing all four at the X of labelDECMinusSpeed.
        /// </summary>
        private void reverseDECLabel()
        {
            int tmpY;
            int topPlusY;
            int currentMinusSpeedY;
            int currentPlusSpeedY;
            int currentX;

            tmpY = labelDECMinusSpeed.Location.Y;
            topPlusY = labelDECPlusSpeed.Location.Y;
            currentMinusSpeedY = labelDECMinusSpeedValue.Location.Y;
            currentPlusSpeedY = labelDECPlusSpeedValue.Location.Y;
            currentX = labelDECMinusSpeed.Location.X;

            labelDECMinusSpeed.Location = new Point(currentX, topPlusY);
            labelDECPlusSpeed.Location = new Point(currentX, tmpY);
            labelDECMinusSpeedValue.Location = new Point(currentX, currentPlusSpeedY);
            labelDECPlusSpeedValue.Location = new Point(currentX, currentMinusSpeedY);
        }

        /// <summary>
        /// The correction ratio label shows the RA and DEC variable-mode ratios, such as 80/60,
        /// only when GUIDE_MODE_VARIABLE is selected, and '-' otherwise.
        /// </summary>
        private void comboBoxGuideMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.guideMode = comboBoxGuideMode.SelectedIndex;

            if (guideMode == GUIDE_MODE_VARIABLE)
            {
                this.labelCorrectRatioValue.Text = variableModeEffectiveRatio.ToString() + "/" + variableModeEffectiveDECRatio.ToString();
            }
            else
            {
                this.labelCorrectRatioValue.Text = "-";
            }
        }

        /// <summary>
        /// Clears the rotation angle and all four speeds and sets the guide mode to index 0, which
        /// runs comboBoxGuideMode_SelectedIndexChanged if the index changes; the DEC disable flags
        /// and Sigma256 are cleared too, but the DEC label colours are restored only when DEC is
        /// not disabled.
        /// </summary>
        private void buttonCalibrationReset_Click(object sender, EventArgs e)
        {
            calibrationParameter.RotateAngle256 = 0;
            calibrationParameter.RaPlusSpeed = 0;
            calibrationParameter.RaMinusSpeed = 0;
            calibrationParameter.DecPlusSpeed = 0;
            calibrationParameter.DecMinusSpeed = 0;

            this.comboBoxGuideMode.SelectedIndex = 0;
            this.labelAngleValue.Text = "0.00";
            this.labelRAPlusSpeedValue.Text = "0.00";
            this.labelRAMinusSpeedValue.Text = "0.00";
            this.labelDECPlusSpeedValue.Text = "0.00";
            this.labelDECMinusSpeedValue.Text = "0.00";

            checkBoxRAReverse.Enabled = true;
            checkBoxDECReverse.Enabled = true;

            // DEC Auto Disable initialization
            calibrationParameter.IsDecMinusDisble = false;
            calibrationParameter.IsDecPlusDisable = false;
            calibrationParameter.Sigma256 = 0;
            if (!isDecDisable)
            {
                this.labelDECPlusSpeedValue.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                this.labelDECMinusSpeedValue.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                this.labelDECPlusSpeedValue.BackColor = Color.FromKnownColor(KnownColor.Control);
                this.labelDECMinusSpeedValue.BackColor = Color.FromKnownColor(KnownColor.Control);
            }

            if (isLoggingEnable) { logger.Info("Calibrated values are reset."); }
        }

        /// <summary>
        /// Answering No cancels the close. On Yes the exposure plugin is inactivated only if
        /// canExposure is set and the telescope plugin always is; the settings, including the
        /// reverse flags the checkbox handlers stored, are saved between two half-second pauses.
        /// </summary>
        private void iAG_Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageBox.Show(iAGTextResource.MsgConfirmTerminate, iAGTextResource.CaptionConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                e.Cancel = true;
            }
            else
            {
                if (canExposure)
                {
                    exposurePlugins[numberOfExposurePlugin].Inactivate();
                }
                telescopeControlPlugins[numberOfTelescopeControlPlugin].Inactivate();

                Thread.Sleep(500);
                if (this.isLoggingEnable) { logger.Info("Stopping iAG 0.9.2 beta1"); }

                Properties.Settings.Default.Save();
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Zeroes imageMatrixSize entries for each of MAX_MOVING_AVERAGE_FRAMES frames in the
        /// moving-average buffer.
        /// </summary>
        private void RefreshRgbMovingAverageArray()
        {
            for (int i = 0; i < (imageMatrixSize * MAX_MOVING_AVERAGE_FRAMES); i++)
            {
                this.rgbMovingAverageArray[i] = 0;
            }
        }

        /// <summary>
        /// Zeroes imageMatrixSize * 4 entries of rgbArray, four per matrix element.
        /// </summary>
        private void RefreshRgbArray()
        {
            for (int i = 0; i < (imageMatrixSize * 4); i++)
            {
                this.rgbArray[i] = 0;
            }
        }

        /// <summary>
        /// Sets the threshold of the appender named LogFileAppender from logLevel: 0 and 1 mean
        /// Error, 2 Warn, 3 Info, 4 Debug and 5 All, and 0 also turns isLoggingEnable off. A value
        /// outside 0 to 5, or no appender with that name, leaves the threshold and isLoggingEnable
        /// unchanged.
        /// </summary>
        private void ChangeLogLevel(int logLevel)
        {
            Level[] thresholdTable ={ Level.Error, Level.Error, Level.Warn, Level.Info, Level.Debug, Level.All};
            foreach (log4net.Appender.IAppender a in logger.Logger.Repository.GetAppenders())
            {
                if (a.Name == "LogFileAppender" && logLevel >= 0 && logLevel < thresholdTable.Length)
                {
                    // The cast requires the appender with that name to be a RollingFileAppender;
                    // any other type throws InvalidCastException.
                    log4net.Appender.RollingFileAppender rfa = (log4net.Appender.RollingFileAppender)a;
                    rfa.Threshold = thresholdTable[logLevel];

                    if (logLevel == 0)
                    {
                        isLoggingEnable = false;
                    }
                    else
                    {
                        isLoggingEnable = true;
                    }
                    if (isLoggingEnable)
                    {
                        logger.Info("Log Level threshold is set to " + thresholdTable[logLevel].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Keeps one FormOperation window: a new one is built from the current telescope and
        /// focuser plugins and reverse flags when none exists or the last one was disposed by
        /// closing; otherwise the open one is brought to the front.
        /// </summary>
        private void buttonOperation_Click(object sender, EventArgs e)
        {
            if (formOperation == null || formOperation.IsDisposed)
            {
                formOperation = new FormOperation(telescopeControlPlugins[numberOfTelescopeControlPlugin], focuserControlPlugins[numberOfFocuserControlPlugin], calibrationParameter.IsRaReverse, calibrationParameter.IsDecReverse);
                formOperation.Show();
            }
            else
            {
                formOperation.Activate();
            }
        }

        /// <summary>
        /// With dark subtraction off, darkRgbValue keeps its previous contents.
        /// </summary>
        private void setupDarkFrame()
        {
            if (this.isUseDarkSubtraction)
            {
                this.darkRgbValue = VideoCapture.BitmapToByteArray(this.darkBitmap);
            }
        }

        /// <summary>
        /// Returns the form to the not-guiding state: the guide button is disabled, the camera,
        /// configuration, calibration reset and guide mode controls are enabled, and the status
        /// label shows the ready text on green-yellow.
        /// </summary>
        private void setReadyMode()
        {
            this.sysStatus = STATUS_NOT_GUIDE;
            buttonGuide.Enabled = false;
            buttonCamera.Enabled = true;
            buttonConfig.Enabled = true;
            buttonCalibrationReset.Enabled = true;
            comboBoxGuideMode.Enabled = true;
            labelStatus.Text = iAGTextResource.LabelReady;
            labelStatus.BackColor = Color.GreenYellow;
        }

        /// <summary>
        /// Parses a comma-separated string into one int per field; fields that fail to parse or are
        /// negative become 0, so '3,-2,x' gives [3, 0, 0] and an empty string gives a single 0.
        /// </summary>
        private int[] convertArrayStringToInt(string inString)
        {
            string[] stringValues = (inString).Split(',');
            int arraySize = stringValues.Length;
            int[] intValues = new int[arraySize];
            int tmpIntValue;

            for (int i = 0; i < arraySize; i++)
            {
                if (!(int.TryParse(stringValues[i], out tmpIntValue)))
                {
                    intValues[i] = 0;
                }
                else if (Int32.Parse(stringValues[i]) < 0)
                {
                    intValues[i] = 0;
                }
                else
                {
                    intValues[i] = Int32.Parse(stringValues[i]);
                }
            }
            return intValues;

        }

        /// <summary>
        /// Joins the values with commas and no trailing comma, the format convertArrayStringToInt
        /// reads: [1, 2, 3] gives '1,2,3' and an empty array gives an empty string.
        /// </summary>
        private string convertArrayIntToString(int[] inIntArray)
        {
            string outString = "";
            int arraySize = inIntArray.Length;
            for (int i = 0; i < arraySize; )
            {
                outString += inIntArray[i].ToString();
                i++;
                if (i != arraySize)
                {
                    outString += ",";
                }
            }
            return outString;
        }

        /// <summary>
        /// When idle, starts an exposure run; otherwise each click switches between the two suspend
        /// states.
        /// </summary>
        private void buttonExposure_Click(object sender, EventArgs e)
        {
            if (exposureStatus == STATUS_EXPOSURE_IDLE)
            {
                this.buttonExposure.BackColor = Color.Red;

                List<int> lstExpArray = new List<int>();
                int totalExpSecs = 0;
                // Each exposure time is repeated exposureTiemCountArray times; entries with a zero
                // or negative count or time are skipped.
                for (int i = 0; i < this.exposureTiemCountArray.Length; i++)
                {
                    if (this.exposureTiemCountArray[i] > 0 && this.exposureTimeArray[i] > 0)
                    {
                        for (int j = 0; j < this.exposureTiemCountArray[i]; j++)
                        {
                            lstExpArray.Add(this.exposureTimeArray[i]);
                            // Each frame adds its time, the before and after times, pulsOnTime /
                            // 1000 and 1 second: exposure 60, before 2, after 3 and pulsOnTime 500
                            // give 60 + 2 + 3 + 0 + 1 = 66, because the division is integer.
                            totalExpSecs += (this.exposureTimeArray[i] + beforeTimeExposure + afterTimeExposure + pulsOnTime / 1000 + 1);
                        }
                    }
                }

                DateTime expFinishTime = DateTime.Now.AddSeconds(totalExpSecs);
                this.finishedTimeExposureString = expFinishTime.ToLongTimeString();


                // After the exposure times the list carries pulsOnTime, beforeTimeExposure,
                // afterTimeExposure and totalExpSecs in that order, so the receiver finds them as
                // the last four entries.
                lstExpArray.Add(this.pulsOnTime);
                lstExpArray.Add(this.beforeTimeExposure);
                lstExpArray.Add(this.afterTimeExposure);
                lstExpArray.Add(totalExpSecs);

                // BeginInvoke starts expCtl asynchronously and returns at once, so the click
                // handler does not wait for the run.
                this.expCtl.BeginInvoke(lstExpArray, null, null);

            }
            else
            {
     
                if (isLoggingEnable) { logger.Info("Suspend Exposure by user action."); }

                // Each click while not idle clears the finish time and moves SUSPEND2 to SUSPEND,
                // and any other non-idle status to SUSPEND2.
                if (exposureStatus == STATUS_EXPOSURE_SUSPEND2)
                {
                    this.finishedTimeExposureString = "-";
                    exposureStatus = STATUS_EXPOSURE_SUSPEND;
                }
                else
                {
                    this.finishedTimeExposureString = "-";
                    exposureStatus = STATUS_EXPOSURE_SUSPEND2;
                }

            }
        }

    }
}
