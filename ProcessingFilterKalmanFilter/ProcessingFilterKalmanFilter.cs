/*
 * Smooths the RA and DEC inputs with two independent two-state Kalman filters and exposes the
 * results as integer outputs. Correct folds the current input into the state and sets the outputs,
 * and Predict extrapolates state and covariance for the next input. Initialize must run before
 * Activate, because Refresh calls Predict, which reads transition arrays that only Initialize
 * assigns. A disabled axis passes its input through and keeps its filter state frozen.
 */
using System;
using com.bridenia.iAG.PluginHost;

namespace com.bridenia.iAG.ProcessingFilter.ProcessingFilterKalmanFilter {
  public class ProcessingFilterKalmanFilter : IProcessingFilterPlugin {
  #region Constants & Static Variables
    private const string PLUGIN_VERSION_STRING = "1.0.1";
    private const int INTERFACE_VERSION = 1;//Do not change

    private const string PLUGIN_NAME = "KalmanFilter";
    /// <summary>
    /// Dimension of the state. Each 2x2 matrix is stored column-major in a 4-element array, so
    /// element (row i, column j) is at index i + j * 2.
    /// </summary>
    private const int MMAX = 2; 
    private const double INITIAL_SIGMA256 = 256.0;

    private static IiAGPluginHost filterHost;

    private static bool isLoggingEnable;
  #endregion

  #region Member Variables
    
    private double sigma256 = INITIAL_SIGMA256;

    /// <summary>
    /// f2 is the transition matrix, xf and vf2 are the corrected state and covariance, xp and vp2
    /// are the predicted ones, wk2 is scratch for f2 times vf2, and km is the gain.
    /// </summary>
    private double[] f2Ra = new double[4];
    private double[] xfRa = new double[2];
    private double[] xpRa = new double[2];
    private double[] vf2Ra = new double[4];
    private double[] vp2Ra = new double[4];
    private double[] wk2Ra = new double[4];
    private double[] kmRa = new double[2];
    private double[] aRa;
    private double sigqRa;
    private double sigrRa;
    private double ydRa;
    private long outRa;
    private bool isRaEnable = true;
    
    private double[] f2Dec = new double[4];
    private double[] xfDec = new double[2];
    private double[] xpDec = new double[2];
    private double[] vf2Dec = new double[4];
    private double[] vp2Dec = new double[4];
    private double[] wk2Dec = new double[4];
    private double[] kmDec = new double[2];
    private double[] aDec;
    private double sigqDec;
    private double sigrDec;
    private double ydDec;
    private long outDec;
    private bool isDecEnable = true;

    private bool isSkip;

    public bool IsRaEnable {
      get { return isRaEnable; }
      set { this.isRaEnable = value; }
    }
    public bool IsDecEnable {
      get { return isDecEnable; }
      set { this.isDecEnable = value; }
    }
  #endregion

  #region Original Member Functions
    private void loadConfig() {
      isRaEnable = Properties.Settings.Default.IsRaEnable;
      isDecEnable = Properties.Settings.Default.IsDecEnable;
    }
    private void saveConfig() {
      Properties.Settings.Default.IsRaEnable = isRaEnable;
      Properties.Settings.Default.IsDecEnable = isDecEnable;
      Properties.Settings.Default.Save();
    }
  #endregion

  #region DrMonitor PlugIn I/F

    public void Activate() {
      if (isLoggingEnable) {
        filterHost.Logging(Loglevel.Info, "iAG ProcessingFilter Plugin for "
          + "KalmanFilter " + PLUGIN_VERSION_STRING + " is activated.");
      }
      Refresh();
    }

    /// <summary>
    /// The input is treated as a direct observation of element 0. The gain is column 0 of vp2
    /// divided by (vp2[0] + sigr), and vf2 = vp2 - gain times row 0 of vp2. After Refresh, vp2 =
    /// [34.5, 1.5, 1.5, 1], sigr is 256 and the input is 100, so the gain is 34.5 / 290.5 ≈ 0.119,
    /// xf[0] ≈ 11.9 and the output is 11.
    /// </summary>
    public void Correct() {
      if (isRaEnable) {
        kmRa[0] = vp2Ra[0] / (vp2Ra[0] + sigrRa);
        kmRa[1] = vp2Ra[1] / (vp2Ra[0] + sigrRa);
        xfRa[0] = xpRa[0] + kmRa[0] * (ydRa - xpRa[0]);
        xfRa[1] = xpRa[1] + kmRa[1] * (ydRa - xpRa[0]);
        vf2Ra[0] = vp2Ra[0] - kmRa[0] * vp2Ra[0];
        vf2Ra[1] = vp2Ra[1] - kmRa[1] * vp2Ra[0];
        vf2Ra[2] = vp2Ra[2] - kmRa[0] * vp2Ra[1];
        vf2Ra[3] = vp2Ra[3] - kmRa[1] * vp2Ra[1];
        // The cast truncates toward zero, so 11.9 becomes 11 and -11.9 becomes -11.
        outRa = (long)xfRa[0];
      } else {
        outRa = (long)ydRa;
      }
      if (isDecEnable) {
        kmDec[0] = vp2Dec[0] / (vp2Dec[0] + sigrDec);
        kmDec[1] = vp2Dec[1] / (vp2Dec[0] + sigrDec);
        xfDec[0] = xpDec[0] + kmDec[0] * (ydDec - xpDec[0]);
        xfDec[1] = xpDec[1] + kmDec[1] * (ydDec - xpDec[0]);
        vf2Dec[0] = vp2Dec[0] - kmDec[0] * vp2Dec[0];
        vf2Dec[1] = vp2Dec[1] - kmDec[1] * vp2Dec[0];
        vf2Dec[2] = vp2Dec[2] - kmDec[0] * vp2Dec[1];
        vf2Dec[3] = vp2Dec[3] - kmDec[1] * vp2Dec[1];
        outDec = (long)xfDec[0];
      } else {
        outDec = (long)ydDec;
      }
      return;
    }

    public long OutputDECValue { get { return outDec; } }

    public long OutputRAValue { get { return outRa; } }

    public string FullName {
      get { return PLUGIN_NAME + " " + PLUGIN_VERSION_STRING; }
    }

    public void Inactivate() {
    }

    public void Initialize(IiAGPluginHost _host) {
      filterHost = _host;
      isLoggingEnable = filterHost.IsLoggingEnable;
      if (isLoggingEnable) {
        filterHost.Logging(Loglevel.Info, "iAG ProcessingFilter Plugin for "
          + "KalmanFilter " + PLUGIN_VERSION_STRING + " is initialized.");
      }
      // On the first run, Upgrade copies user settings from a previous version's store if one
      // exists, and the flag then keeps this from repeating.
      if (!Properties.Settings.Default.IsDoneUpdated) {
        Properties.Settings.Default.Upgrade();
        loadConfig();
        Properties.Settings.Default.IsDoneUpdated = true;
        saveConfig();
        Properties.Settings.Default.Save();
        if (isLoggingEnable) {
          filterHost.Logging(Loglevel.Info, "iAG ProcessingFilter Plugin for "
            + "KalmanFilter" + " :User config data is imported from previous version if exists.");
        }
      } else {
        loadConfig();
      }
      // Transition matrix [[1.5, -0.5], [1, 0]] in column-major order: the next value is x + 0.5 *
      // (x - previous x), and the old x shifts into element 1.
      this.aRa = new double[] { 1.5, -0.5 };
      f2Ra[0] = aRa[0]; f2Ra[2] = aRa[1]; f2Ra[1] = 1.0; f2Ra[3] = 0.0;
      this.aDec = new double[] { 1.5, -0.5 };
      f2Dec[0] = aDec[0]; f2Dec[2] = aDec[1]; f2Dec[1] = 1.0; f2Dec[3] = 0.0;
    }

    public int InterfaceVersion {
      get { return INTERFACE_VERSION; }
    }

    public bool IsSkip { get { return isSkip; } set { isSkip = value; } }
    public bool IsEnableDEC { get { return isDecEnable; } set { isDecEnable = value; } }
    public bool IsEnableRA { get { return isRaEnable; } set { isRaEnable = value; } }

    public string Name {
      get { return PLUGIN_NAME; }
    }

    /// <summary>
    /// Scales the predicted state by magRa percent, so 50 halves it. The 100.0 keeps the division
    /// in floating point.
    /// </summary>
    public void NoticeControlRa(int magRa) {
      xpRa[0] *= magRa / 100.0;
      xpRa[1] *= magRa / 100.0;
    }

    public void NoticeControlDec(int magDec) {
      xpDec[0] *= magDec / 100.0;
      xpDec[1] *= magDec / 100.0;
    }

    public long InputDECValue { get { return (long)ydDec; } set { this.ydDec = value; } }

    public long InputRAValue { get { return (long)ydRa; } set { this.ydRa = value; } }

    public void Predict() {
      if (isRaEnable) {
        // For example, xf = [10, 8] gives xp[0] = 15 - 4 = 11, and xp[1] takes the old xf[0] of
        // 10.
        xpRa[0] = aRa[0] * xfRa[0] + aRa[1] * xfRa[1];
        xpRa[1] = xfRa[0];

        // Starts vp2 at the process noise, which is zero except for sigq in element 0, because the
        // loops below add f2 * vf2 * f2-transpose into it rather than assigning.
        Array.Clear(vp2Ra, 1, 3);
        vp2Ra[0] = sigqRa;
        int ii, ij, ik;
        for (ii = 0; ii < MMAX; ii++)
          for (ij = 0; ij < MMAX; ij++) {
            wk2Ra[ii + ij * 2] = 0.0;
            for (ik = 0; ik < MMAX; ik++) {
              wk2Ra[ii + ij * 2] += f2Ra[ii + ik * 2] * vf2Ra[ik + ij * 2];
            }
          }
        for (ii = 0; ii < MMAX; ii++)
          for (ij = 0; ij < MMAX; ij++)
            for (ik = 0; ik < MMAX; ik++) {
              vp2Ra[ii + ij * 2] += wk2Ra[ii + ik * 2] * f2Ra[ij + ik * 2];
            }
      }
      if (isDecEnable) {
        xpDec[0] = aDec[0] * xfDec[0] + aDec[1] * xfDec[1];
        xpDec[1] = xfDec[0];

        Array.Clear(vp2Dec, 1, 3);
        vp2Dec[0] = sigqDec;
        int ii, ij, ik;

        for (ii = 0; ii < MMAX; ii++)
          for (ij = 0; ij < MMAX; ij++) {
            wk2Dec[ii + ij * 2] = 0.0;
            for (ik = 0; ik < MMAX; ik++) {
              wk2Dec[ii + ij * 2] += f2Dec[ii + ik * 2] * vf2Dec[ik + ij * 2];
            }
          }
        for (ii = 0; ii < MMAX; ii++)
          for (ij = 0; ij < MMAX; ij++)
            for (ik = 0; ik < MMAX; ik++) {
              vp2Dec[ii + ij * 2] += wk2Dec[ii + ik * 2] * f2Dec[ij + ik * 2];
            }
      }
    }

    /// <summary>
    /// Resets both axes to a zero state, identity covariance, sigq 32 and sigr 256, discarding any
    /// StDev256 set earlier. It then predicts once so that Correct has xp and vp2 to use.
    /// </summary>
    public void Refresh() {
      sigma256 = INITIAL_SIGMA256;
      xfRa[0] = 0.0;
      xfRa[1] = 0.0;
      vf2Ra[0] = 1.0;
      vf2Ra[3] = 1.0;
      vf2Ra[2] = 0.0;
      vf2Ra[1] = 0.0;
      sigqRa = 32.0;
      sigrRa = sigma256;
      xfDec[0] = 0.0;
      xfDec[1] = 0.0;
      vf2Dec[0] = 1.0;
      vf2Dec[3] = 1.0;
      vf2Dec[2] = 0.0;
      vf2Dec[1] = 0.0;
      sigqDec = 32.0;
      sigrDec = sigma256;
      Predict();
    }

    public string SettingInfo {
      get { return ""; }
    }

    /// <summary>
    /// The form changes the enable flags on this object as boxes are toggled, and saveConfig
    /// persists them only after the dialog closes.
    /// </summary>
    public void ShowConfig() {
      FormConfig fc = new FormConfig(this);
      fc.ShowDialog();
      fc.Dispose();
      saveConfig();
    }

    /// <summary>
    /// Changes the measurement noise of both axes at once. A larger value shrinks the gain, so the
    /// outputs follow the inputs more slowly.
    /// </summary>
    public int StDev256 { get { return (int)sigma256; } set { sigma256 = value; sigrRa = sigma256; sigrDec = sigma256; } }

  #endregion
  }
}
