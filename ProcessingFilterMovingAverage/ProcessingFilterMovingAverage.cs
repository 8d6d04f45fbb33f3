using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.bridenia.iAG.PluginHost;

namespace com.bridenia.iAG.ProcessingFilter.ProcessingFilterMovingAverage
{
    /// <summary>
    /// Averages the latest OrderMA inputs per axis, optionally weighted so that newer samples count
    /// more. All the work happens in Correct; Predict does nothing.
    /// </summary>
    public class ProcessingFilterMovingAverage : IProcessingFilterPlugin
    {

        // constants
        private const string PLUGIN_VERSION_STRING = "1.0.0";
        private const Int32 INTERFACE_VERSION = 1;
        private const string PLUGIN_NAME = "MovingAverage";


        //static
        static IiAGPluginHost filterHost;
        static bool isLoggingEnable;  //Just for performance tuning

        //state
        private bool isSkip = false;

        /// <summary>
        /// Only stored and reported through StDev256; the averaging never reads it.
        /// </summary>
        private Int32 sigma256 = 0;
        private Int64 inputRa = 0;
        private Int64 inputDec = 0;
        private Int64 estimateRa = 0;
        private Int64 estimateDec = 0;
        /// <summary>
        /// When true, the sample at list position i weighs i + 1, so the newest sample weighs most.
        /// </summary>
        private bool isWeightedMA = false;

        public bool IsWeightMA
        {
            get { return isWeightedMA; }
            set { isWeightedMA = value; }
        }

        private List<Int64> raList = new List<long>();
        private List<Int64> decList = new List<long>();
        /// <summary>
        /// Window length, including the current input. A value of 1 or less empties the list on
        /// every Correct, so the output equals the input.
        /// </summary>
        private int orderMA = 2;
        public int OrderMA
        {
            get { return orderMA; }
            set { orderMA = value; }
        }
        
        private bool isRaEnable = true;
        public bool IsRaEnable
        {
            get { return isRaEnable; }
            set { isRaEnable = value; }
        }

        private bool isDecEnable = true;
        public bool IsDecEnable
        {
            get { return isDecEnable; }
            set { isDecEnable = value; }
        }


        private void loadConfig()
        {
            isWeightedMA = com.bridenia.iAG.ProcessingFilter.ProcessingFilterMovingAverage.Properties.Settings.Default.IsWeightedMA;
            isRaEnable = com.bridenia.iAG.ProcessingFilter.ProcessingFilterMovingAverage.Properties.Settings.Default.IsRaEnable;
            isDecEnable = com.bridenia.iAG.ProcessingFilter.ProcessingFilterMovingAverage.Properties.Settings.Default.IsDecEnable;
            orderMA = com.bridenia.iAG.ProcessingFilter.ProcessingFilterMovingAverage.Properties.Settings.Default.OrderMA;

        }

        private void saveConfig()
        {
            com.bridenia.iAG.ProcessingFilter.ProcessingFilterMovingAverage.Properties.Settings.Default.IsWeightedMA = isWeightedMA;
            com.bridenia.iAG.ProcessingFilter.ProcessingFilterMovingAverage.Properties.Settings.Default.IsRaEnable = isRaEnable;
            com.bridenia.iAG.ProcessingFilter.ProcessingFilterMovingAverage.Properties.Settings.Default.IsDecEnable = isDecEnable;
            com.bridenia.iAG.ProcessingFilter.ProcessingFilterMovingAverage.Properties.Settings.Default.OrderMA = orderMA;
            com.bridenia.iAG.ProcessingFilter.ProcessingFilterMovingAverage.Properties.Settings.Default.Save();
        }


        #region IProcessingFilterPlugin メンバ

        public void Activate()
        {

            if (isLoggingEnable)
            {
                filterHost.Logging(Loglevel.Info, "iAG ProcessingFilter Plugin for " + PLUGIN_NAME + " " + PLUGIN_VERSION_STRING + " is activated.");
            }
            this.Refresh();  //first time

        }

        /// <summary>
        /// n needs no zero check, because the new input is added before the loop and the list is
        /// never empty there.
        /// </summary>
        public void Correct()
        {
            Int64 ma = 0;
            Int64 maDec = 0;
            Int32 n = 0;

            if (isRaEnable)
            {
                raList.Add(inputRa);
                for (int i = 0; i < raList.Count; i++)
                {
                    if (isWeightedMA)
                    {
                        // Example with OrderMA 3 and inputs 10, 20, 30. Weighted gives (10 + 40 +
                        // 90) / 6 = 23 after truncation; unweighted gives 60 / 3 = 20.
                        ma += raList[i] * (i+1);
                        n += (i + 1);
                    }
                    else
                    {
                        ma += raList[i];
                        n++;
                    }
                }
                // Integer division truncates toward zero. The trim after it leaves OrderMA - 1
                // samples, so the next Add makes a full window. Lowering OrderMA takes effect only
                // at the next Correct.
                estimateRa = ma / n;

                while (raList.Count >= orderMA) raList.RemoveAt(0);
            }
            else
            {
                // A disabled axis passes its input through and keeps its stored samples.
                // Re-enabling it averages those old samples with the new input.
                estimateRa = inputRa;
            }


            if (isDecEnable)
            {
                // n is shared with the RA branch, so it must be reset here. maDec is kept separate
                // from ma for the same reason.
                n = 0;
                decList.Add(inputDec);
                for (int i = 0; i < decList.Count; i++)
                {
                    if (isWeightedMA)
                    {
                        maDec += decList[i] * (i + 1);
                        n += (i + 1);
                    }
                    else
                    {
                        maDec += decList[i];
                        n++;
                    }
                }
                estimateDec = maDec / n;

                while (decList.Count >= orderMA) decList.RemoveAt(0);
            }
            else
            {
                estimateDec = inputDec;
            }
        }

        public Int64 OutputDECValue
        {
            get
            {
                return estimateDec;
            }
        }

        public Int64 OutputRAValue
        {
            get
            {
                return estimateRa;
            }
        }

        public string FullName
        {
            get
            {
                return PLUGIN_NAME + " " + PLUGIN_VERSION_STRING;
            }
        }

        public void Inactivate()
        {
        }

        public void Initialize(IiAGPluginHost _host)
        {
            filterHost = _host;

            isLoggingEnable = filterHost.IsLoggingEnable;
            if (isLoggingEnable)
            {
                filterHost.Logging(Loglevel.Info, "iAG ProcessingFilter Plugin for " + PLUGIN_NAME + " " + PLUGIN_VERSION_STRING + " is initialized.");
            }

            //Update or load config
            if (!Properties.Settings.Default.IsDoneUpdated)
            {
                // Upgrade imports the previous version's settings. loadConfig then saveConfig
                // write them back with IsDoneUpdated set, so this branch runs only once.
                Properties.Settings.Default.Upgrade();
                this.loadConfig();
                Properties.Settings.Default.IsDoneUpdated = true;
                this.saveConfig();
                Properties.Settings.Default.Save();
                if (isLoggingEnable)
                {
                    filterHost.Logging(Loglevel.Info, "iAG ProcessingFilter Plugin for " + PLUGIN_NAME + " :User config data is imported from previous version if exists.");
                }
            }
            else
            {
                this.loadConfig();
            }

        }

        public Int32 InterfaceVersion
        {
            get
            {
                return INTERFACE_VERSION;
            }
        }

        public bool IsEnableDEC
        {
            get
            {
                return isDecEnable;
            }
            set
            {
                isDecEnable = value;
            }
        }

        public bool IsEnableRA
        {
            get
            {
                return isRaEnable;
            }
            set
            {
                isRaEnable = value;
            }
        }

        public bool IsSkip
        {
            get
            {
                return isSkip;
            }
            set
            {
                isSkip = value;
            }
        }

        public string Name
        {
            get
            {
                return PLUGIN_NAME;
            }
        }

        /// <summary>
        /// Control corrections are not fed back, so the stored samples are never rescaled.
        /// </summary>
        public void NoticeControlDec(Int32 magDec)
        {
            //do nothing
        }

        public void NoticeControlRa(Int32 magRa)
        {
            //do nothing
        }

        public long InputDECValue
        {
            get
            {
                return inputDec;
            }
            set
            {
                inputDec = value;
            }
        }

        public long InputRAValue
        {
            get
            {
                return inputRa;
            }
            set
            {
                inputRa = value;
            }
        }

        public void Predict()
        {
        }

        public void Refresh()
        {
            // Activate calls this, so every activation starts with empty windows.
            raList.RemoveRange(0, raList.Count);
            decList.RemoveRange(0, decList.Count);

        }

        public string SettingInfo
        {
            get
            {
                return "";
            }
        }

        public void ShowConfig()
        {

            FormConfig f = new FormConfig(this);
            f.ShowDialog();
            f.Dispose();
            // Settings are saved whenever the dialog returns, however it was closed.
            this.saveConfig();

        }

        public Int32 StDev256
        {
            get
            {
                return sigma256;
            }
            set
            {
                sigma256 = value;
            }
        }

        #endregion


    }
}
