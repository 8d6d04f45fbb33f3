using System;
using System.Diagnostics;
using System.Text;

namespace com.bridenia.iAG
{
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class iAGTextResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal iAGTextResource()
        {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("com.bridenia.iAG.iAGTextResource", typeof(iAGTextResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string CaptionConfirm {
            get {
                return ResourceManager.GetString("CaptionConfirm", resourceCulture);
            }
        }
        
        internal static string CaptionError {
            get {
                return ResourceManager.GetString("CaptionError", resourceCulture);
            }
        }
        
        internal static string CaptionInfo {
            get {
                return ResourceManager.GetString("CaptionInfo", resourceCulture);
            }
        }
        
        internal static string CaptionWarning {
            get {
                return ResourceManager.GetString("CaptionWarning", resourceCulture);
            }
        }
        
        internal static string ClickWhereZoom {
            get {
                return ResourceManager.GetString("ClickWhereZoom", resourceCulture);
            }
        }
        
        internal static string LabelCameraStart {
            get {
                return ResourceManager.GetString("LabelCameraStart", resourceCulture);
            }
        }
        
        internal static string LabelCameraStop {
            get {
                return ResourceManager.GetString("LabelCameraStop", resourceCulture);
            }
        }
        
        internal static string LabelFocusAssist {
            get {
                return ResourceManager.GetString("LabelFocusAssist", resourceCulture);
            }
        }
        
        internal static string LabelGetDarkFrame {
            get {
                return ResourceManager.GetString("LabelGetDarkFrame", resourceCulture);
            }
        }
        
        internal static string LabelGuide {
            get {
                return ResourceManager.GetString("LabelGuide", resourceCulture);
            }
        }
        
        internal static string LabelIdle {
            get {
                return ResourceManager.GetString("LabelIdle", resourceCulture);
            }
        }
        
        internal static string LabelMetcalfGuide {
            get {
                return ResourceManager.GetString("LabelMetcalfGuide", resourceCulture);
            }
        }
        
        internal static string LabelReady {
            get {
                return ResourceManager.GetString("LabelReady", resourceCulture);
            }
        }
        
        internal static string LabelSbCount {
            get {
                return ResourceManager.GetString("LabelSbCount", resourceCulture);
            }
        }
        
        internal static string LabelSbExp {
            get {
                return ResourceManager.GetString("LabelSbExp", resourceCulture);
            }
        }
        
        internal static string LabelSbFinish {
            get {
                return ResourceManager.GetString("LabelSbFinish", resourceCulture);
            }
        }
        
        internal static string MsgAtLeastOneShouldEnable {
            get {
                return ResourceManager.GetString("MsgAtLeastOneShouldEnable", resourceCulture);
            }
        }
        
        internal static string MsgCalibrationComplete {
            get {
                return ResourceManager.GetString("MsgCalibrationComplete", resourceCulture);
            }
        }
        
        internal static string MsgCalibrationError {
            get {
                return ResourceManager.GetString("MsgCalibrationError", resourceCulture);
            }
        }
        
        internal static string MsgCalibrationFailed {
            get {
                return ResourceManager.GetString("MsgCalibrationFailed", resourceCulture);
            }
        }
        
        internal static string MsgCannotDetectCaptureDevice {
            get {
                return ResourceManager.GetString("MsgCannotDetectCaptureDevice", resourceCulture);
            }
        }
        
        internal static string MsgCannotDetectECPlugin {
            get {
                return ResourceManager.GetString("MsgCannotDetectECPlugin", resourceCulture);
            }
        }
        
        internal static string MsgCannotDetectGRPlugin {
            get {
                return ResourceManager.GetString("MsgCannotDetectGRPlugin", resourceCulture);
            }
        }
        
        internal static string MsgCannotDetectTCPlugin {
            get {
                return ResourceManager.GetString("MsgCannotDetectTCPlugin", resourceCulture);
            }
        }
        
        internal static string MsgConfigReload {
            get {
                return ResourceManager.GetString("MsgConfigReload", resourceCulture);
            }
        }
        
        internal static string MsgConfigReset {
            get {
                return ResourceManager.GetString("MsgConfigReset", resourceCulture);
            }
        }
        
        internal static string MsgConfirmExitFocusAssist {
            get {
                return ResourceManager.GetString("MsgConfirmExitFocusAssist", resourceCulture);
            }
        }
        
        internal static string MsgConfirmFocusAssist {
            get {
                return ResourceManager.GetString("MsgConfirmFocusAssist", resourceCulture);
            }
        }
        
        internal static string MsgConfirmOutputImage {
            get {
                return ResourceManager.GetString("MsgConfirmOutputImage", resourceCulture);
            }
        }
        
        internal static string MsgConfirmReadyGetDarkFrame {
            get {
                return ResourceManager.GetString("MsgConfirmReadyGetDarkFrame", resourceCulture);
            }
        }
        
        internal static string MsgConfirmRestoreCalibrationSettings {
            get {
                return ResourceManager.GetString("MsgConfirmRestoreCalibrationSettings", resourceCulture);
            }
        }
        
        internal static string MsgConfirmSaveCalibrationSetting {
            get {
                return ResourceManager.GetString("MsgConfirmSaveCalibrationSetting", resourceCulture);
            }
        }
        
        internal static string MsgConfirmStartCalibration {
            get {
                return ResourceManager.GetString("MsgConfirmStartCalibration", resourceCulture);
            }
        }
        
        internal static string MsgConfirmStartCamera {
            get {
                return ResourceManager.GetString("MsgConfirmStartCamera", resourceCulture);
            }
        }
        
        internal static string MsgConfirmStartFocusAssist {
            get {
                return ResourceManager.GetString("MsgConfirmStartFocusAssist", resourceCulture);
            }
        }
        
        internal static string MsgConfirmStartGuide {
            get {
                return ResourceManager.GetString("MsgConfirmStartGuide", resourceCulture);
            }
        }
        
        internal static string MsgConfirmTerminate {
            get {
                return ResourceManager.GetString("MsgConfirmTerminate", resourceCulture);
            }
        }
        
        internal static string MsgExposureFinished {
            get {
                return ResourceManager.GetString("MsgExposureFinished", resourceCulture);
            }
        }
        
        internal static string MsgFinishedGetDarkFrame {
            get {
                return ResourceManager.GetString("MsgFinishedGetDarkFrame", resourceCulture);
            }
        }
        
        internal static string MsgGuideStarLost {
            get {
                return ResourceManager.GetString("MsgGuideStarLost", resourceCulture);
            }
        }
        
        internal static string MsgOnChangeLanguage {
            get {
                return ResourceManager.GetString("MsgOnChangeLanguage", resourceCulture);
            }
        }
        
        internal static string MsgWaitingTCFinish {
            get {
                return ResourceManager.GetString("MsgWaitingTCFinish", resourceCulture);
            }
        }

    }

    internal class iAGGeometry
    {
        private int imageGeoWidth;              // 画像幅
        private int imageGeoHeight;              // 画像高さ

        // 座標計算に使用する変数
        private long totalX;                    // X座標の総和
        private long totalY;                    // Y座標の総和

        // 重心座標・回転重心座標計算に使用する変数
        private long xOfGravityCenter256;       // 重心座標(X)
        private long yOfGravityCenter256;       // 重心座標(Y)
        private long deltaXOfRotatedGravityCenter256;   // 回転重心座標(X)
        private long deltaYOfRotatedGravityCenter256;   // 回転重心座標(Y)

        // 恒星検出に使用する変数
        private long countOfValidPixel;         // 閾値以上の輝度を持つピクセルの個数

        public iAGGeometry( int imageWidth, int imageHight, int magnifaction )
        {
            imageGeoWidth = imageWidth;
            imageGeoHeight = imageHight;
            refresh();
        }

        /// <summary>
        /// 関連します変数のリセット
        /// </summary>
        public void refresh()
        {
            countOfValidPixel = 0;
            xOfGravityCenter256 = 0;
            yOfGravityCenter256 = 0;
            deltaXOfRotatedGravityCenter256 = 0;
            deltaYOfRotatedGravityCenter256 = 0;
            totalX = 0;
            totalY = 0;
        }

        /// <summary>
        /// 関連します変数の更新
        /// </summary>
        /// <param name="pointer">ピクセルへのポインタ</param>
        /// <param name="brightness">ピクセルの輝度</param>
        public void addGeometryData( long pointer, int brightness )
        {
            // underflow can be ignored
            countOfValidPixel += brightness;
            long y = ( pointer >> 2 ) / imageGeoWidth;

            totalY += y * brightness;
            totalX += ( ( pointer >> 2 ) - imageGeoWidth * y ) * brightness;
        }

        /// <summary>
        /// 計算した重心座標(x)
        /// </summary>
        public long XOfGravityCenter256
        {
            get { return xOfGravityCenter256; }
        }

        /// <summary>
        /// 計算した重心座標(y)
        /// </summary>
        public long YOfGravityCenter256
        {
            get { return yOfGravityCenter256; }
        }

        /// <summary>
        /// 計算した回転重心座標(x)
        /// </summary>
        public long DeltaXOfRotatedGravityCenter256
        {
            get { return deltaXOfRotatedGravityCenter256; }
        }

        public long DeltaYOfRotatedGravityCenter256
        {
            get { return deltaYOfRotatedGravityCenter256; }
        }

        public long CountOfValidPixel
        {
            get { return countOfValidPixel; }
        }

        // 重心座標を計算する
        public void calcGravityCenter()
        {
            if ( CountOfValidPixel != 0 )
            {
                xOfGravityCenter256 = ( totalX << 8 ) / CountOfValidPixel;
                yOfGravityCenter256 = ( totalY << 8 ) / CountOfValidPixel;
            }
        }

        public void rotateGravityCenter( long originalX256, long originalY256, int angle256 )
        {
            if ( angle256 != 0 )
            {
                deltaXOfRotatedGravityCenter256 = (long)( ( XOfGravityCenter256 - originalX256 ) * Math.Cos( angle256 / RAD_TO_DEG256 ) )
                                      + (long)( ( YOfGravityCenter256 - originalY256 ) * Math.Sin( angle256 / RAD_TO_DEG256 ) );

                deltaYOfRotatedGravityCenter256 = -(long)( ( XOfGravityCenter256 - originalX256 ) * Math.Sin( angle256 / RAD_TO_DEG256 ) )
                                      + (long)( ( YOfGravityCenter256 - originalY256 ) * Math.Cos( angle256 / RAD_TO_DEG256 ) );
            }
            else
            {
                deltaXOfRotatedGravityCenter256 = XOfGravityCenter256 - originalX256;
                deltaYOfRotatedGravityCenter256 = YOfGravityCenter256 - originalY256;
            }
        }

        public const double RAD_TO_DEG256 = 14667.71956;
    }

    public class FormManualInput : System.Windows.Forms.Form
    {
        private iAG_Form iAGF;
        private CalibrationParameter cp;
        private double rotateAngle256;
        private double decPlusSpeed;
        private double decMinusSpeed;
        private double raPlusSpeed;
        private double raMinusSpeed;

        public FormManualInput(iAG_Form _iagf)
        {
            InitializeComponent();
            cp = _iagf.CalibrationParameterValue;
            iAGF = _iagf;
            rotateAngle256 = cp.RotateAngle256;
            decPlusSpeed = cp.DecPlusSpeed;
            decMinusSpeed = cp.DecMinusSpeed;
            raPlusSpeed = cp.RaPlusSpeed;
            raMinusSpeed = cp.RaMinusSpeed;
            checkBoxIsRaReverse.Checked = cp.IsRaReverse;
            checkBoxIsDecReverse.Checked = cp.IsDecReverse;

            if (decPlusSpeed == 0)
            {
                decPlusSpeed = 256;
            }
            if (decMinusSpeed == 0)
            {
                decMinusSpeed = 256;
            }
            if (raPlusSpeed == 0)
            {
                raPlusSpeed = 256;
            }
            if (raMinusSpeed == 0)
            {
                raMinusSpeed = 256;
            }

            textBoxRotateAngle.Text = (rotateAngle256 / 256.0).ToString("F");
            textBoxDecPlusSpeed.Text = (decPlusSpeed / 256.0).ToString("F");
            textBoxDecMinusSpeed.Text = (decMinusSpeed / 256.0).ToString("F");
            textBoxRAPlusSpeed.Text = (raPlusSpeed / 256.0).ToString("F");
            textBoxRAMinusSpeed.Text = (raMinusSpeed / 256.0).ToString("F");

        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                decPlusSpeed = double.Parse(textBoxDecPlusSpeed.Text) * 256;
                decMinusSpeed = double.Parse(textBoxDecMinusSpeed.Text) * 256;
                raPlusSpeed = double.Parse(textBoxRAPlusSpeed.Text) * 256;
                raMinusSpeed = double.Parse(textBoxRAMinusSpeed.Text) * 256;

                cp.RotateAngle256 = (int)rotateAngle256;
                cp.DecPlusSpeed = (int)decPlusSpeed;
                cp.DecMinusSpeed = (int)decMinusSpeed;
                cp.RaPlusSpeed = (int)raPlusSpeed;
                cp.RaMinusSpeed = (int)raMinusSpeed;
                cp.IsDecReverse = this.checkBoxIsDecReverse.Checked;
                cp.IsRaReverse = this.checkBoxIsRaReverse.Checked;

                iAGF.UpdateCalibrationParameter();
                this.Close();

            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Invalid value");
            }
        }

        private void textBoxRotateAngle_TextChanged(object sender, System.EventArgs e)
        {
            double rangle;
            if(double.TryParse( textBoxRotateAngle.Text,  out rangle))
            {
                rangle = rangle % 360;
                rotateAngle256 = rangle * 256;
            }
            else
            {
                textBoxRotateAngle.Text = ("0");
                rotateAngle256 = 0;
            }
         }

        private void textBoxSpeed_TextChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TextBox tBox = (System.Windows.Forms.TextBox)sender;
            double speed;
            if (double.TryParse(tBox.Text, out speed))
            {
                if (speed <= 0)
                {
                    tBox.Text = "1";
                }
            }
            else
            {
                tBox.Text = "1";
            }
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormManualInput));
            this.textBoxRotateAngle = new System.Windows.Forms.TextBox();
            this.textBoxDecMinusSpeed = new System.Windows.Forms.TextBox();
            this.textBoxDecPlusSpeed = new System.Windows.Forms.TextBox();
            this.textBoxRAMinusSpeed = new System.Windows.Forms.TextBox();
            this.textBoxRAPlusSpeed = new System.Windows.Forms.TextBox();
            this.checkBoxIsRaReverse = new System.Windows.Forms.CheckBox();
            this.checkBoxIsDecReverse = new System.Windows.Forms.CheckBox();
            this.labelRotateAngle = new System.Windows.Forms.Label();
            this.labelDec = new System.Windows.Forms.Label();
            this.labelRA = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxRotateAngle
            // 

            resources.ApplyResources(this.textBoxRotateAngle, "textBoxRotateAngle");
            this.textBoxRotateAngle.Name = "textBoxRotateAngle";
            this.textBoxRotateAngle.Leave += new System.EventHandler(this.textBoxRotateAngle_TextChanged);
            // 
            // textBoxDecMinusSpeed
            // 

            resources.ApplyResources(this.textBoxDecMinusSpeed, "textBoxDecMinusSpeed");
            this.textBoxDecMinusSpeed.Name = "textBoxDecMinusSpeed";
            this.textBoxDecMinusSpeed.Leave += new System.EventHandler(this.textBoxSpeed_TextChanged);
            // 
            // textBoxDecPlusSpeed
            // 

            resources.ApplyResources(this.textBoxDecPlusSpeed, "textBoxDecPlusSpeed");
            this.textBoxDecPlusSpeed.Name = "textBoxDecPlusSpeed";
            this.textBoxDecPlusSpeed.Leave += new System.EventHandler(this.textBoxSpeed_TextChanged);
            // 
            // textBoxRAMinusSpeed
            // 

            resources.ApplyResources(this.textBoxRAMinusSpeed, "textBoxRAMinusSpeed");
            this.textBoxRAMinusSpeed.Name = "textBoxRAMinusSpeed";
            this.textBoxRAMinusSpeed.Leave += new System.EventHandler(this.textBoxSpeed_TextChanged);
            // 
            // textBoxRAPlusSpeed
            // 

            resources.ApplyResources(this.textBoxRAPlusSpeed, "textBoxRAPlusSpeed");
            this.textBoxRAPlusSpeed.Name = "textBoxRAPlusSpeed";
            this.textBoxRAPlusSpeed.Leave += new System.EventHandler(this.textBoxSpeed_TextChanged);
            // 
            // checkBoxIsRaReverse
            // 

            resources.ApplyResources(this.checkBoxIsRaReverse, "checkBoxIsRaReverse");
            this.checkBoxIsRaReverse.Name = "checkBoxIsRaReverse";
            this.checkBoxIsRaReverse.UseVisualStyleBackColor = true;
            // 
            // checkBoxIsDecReverse
            // 

            resources.ApplyResources(this.checkBoxIsDecReverse, "checkBoxIsDecReverse");
            this.checkBoxIsDecReverse.Name = "checkBoxIsDecReverse";
            this.checkBoxIsDecReverse.UseVisualStyleBackColor = true;
            // 
            // labelRotateAngle
            // 

            resources.ApplyResources(this.labelRotateAngle, "labelRotateAngle");
            this.labelRotateAngle.Name = "labelRotateAngle";
            // 
            // labelDec
            // 

            resources.ApplyResources(this.labelDec, "labelDec");
            this.labelDec.Name = "labelDec";
            // 
            // labelRA
            // 

            resources.ApplyResources(this.labelRA, "labelRA");
            this.labelRA.Name = "labelRA";
            // 
            // buttonOK
            // 

            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 

            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormManualInput
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelRA);
            this.Controls.Add(this.labelDec);
            this.Controls.Add(this.labelRotateAngle);
            this.Controls.Add(this.checkBoxIsDecReverse);
            this.Controls.Add(this.checkBoxIsRaReverse);
            this.Controls.Add(this.textBoxRAPlusSpeed);
            this.Controls.Add(this.textBoxRAMinusSpeed);
            this.Controls.Add(this.textBoxDecPlusSpeed);
            this.Controls.Add(this.textBoxDecMinusSpeed);
            this.Controls.Add(this.textBoxRotateAngle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormManualInput";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBoxRotateAngle;
        private System.Windows.Forms.TextBox textBoxDecMinusSpeed;
        private System.Windows.Forms.TextBox textBoxDecPlusSpeed;
        private System.Windows.Forms.TextBox textBoxRAMinusSpeed;
        private System.Windows.Forms.TextBox textBoxRAPlusSpeed;
        private System.Windows.Forms.CheckBox checkBoxIsRaReverse;
        private System.Windows.Forms.CheckBox checkBoxIsDecReverse;
        private System.Windows.Forms.Label labelRotateAngle;
        private System.Windows.Forms.Label labelDec;
        private System.Windows.Forms.Label labelRA;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }

}
