/*
 * Dialog for editing the plugin's start and stop commands and their arguments. The constructor
 * copies the plugin's current values into the text boxes. OK writes them back only when both
 * command paths are valid, then closes the form. Browse buttons pick a file path, and Test buttons
 * run the current text-box values directly without saving them.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace com.bridenia.iAG.IO.ExposureControlExternalCommand
{
	public partial class FormConfig : System.Windows.Forms.Form
	{
	    private ExposureControlExternalCommand host;

		public FormConfig( ExposureControlExternalCommand _host)
		{
			host = _host;
			InitializeComponent();
			textBoxCommandStart.Text = _host.CommandForStart;
			textBoxCommandStop.Text = _host.CommandForStop;
			textBoxArgStart.Text = _host.ArgForStart;
			textBoxArgStop.Text = _host.ArgForStop;
		}

         /// <summary>
         /// Each command must be an existing file or empty; arguments are not checked. Nothing is
         /// written back unless both commands pass, so a rejected entry leaves the plugin unchanged
         /// and the dialog open.
         /// </summary>
         private void buttonOK_Click(object sender, System.EventArgs e)
         {
			if(File.Exists(textBoxCommandStart.Text) || textBoxCommandStart.Text == "")
			{
				if(File.Exists(textBoxCommandStop.Text) || textBoxCommandStop.Text == "")
				{
					host.CommandForStart = textBoxCommandStart.Text;
					host.CommandForStop = textBoxCommandStop.Text;
					host.ArgForStart = textBoxArgStart.Text; 
					host.ArgForStop = textBoxArgStop.Text; 
					Close();
				}else{
					MessageBox.Show("File does not Exist.","ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}else{
			    MessageBox.Show("File does not Exist.","ERROR",MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
         }

		 private void buttonBrowsStart_Click(object sender, EventArgs e)
		 {
			 try
			 {
				 string tmpPath = "";
				 // With the ".\\" fallback, GetFileName yields "" and GetDirectoryName yields ".",
				 // so the dialog opens in the current directory with no file preselected.
				 if(System.IO.File.Exists(textBoxCommandStart.Text)){
					 tmpPath = textBoxCommandStart.Text;
				 }else{
					 tmpPath = ".\\";
				 }
				 OpenFileDialog ofd = new OpenFileDialog();
				 ofd.Title = "Select Command File";
				 ofd.FileName = Path.GetFileName(tmpPath);
				 ofd.InitialDirectory = Path.GetDirectoryName(tmpPath);
				 // Only a confirmed selection replaces the text; cancelling keeps the typed value.
				 if(ofd.ShowDialog(this) == DialogResult.OK){
				 textBoxCommandStart.Text = ofd.FileName;
				 }
			 }catch(Exception ex)
			 {
				 MessageBox.Show(ex.Message,"ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			 }
		 }

		 private void buttonBrowsStop_Click(object sender, EventArgs e)
		 {
			 try
			 {
			 string tmpPath = "";
				 if(System.IO.File.Exists(textBoxCommandStop.Text)){
					 tmpPath = textBoxCommandStop.Text;
				 }else{
					 tmpPath = ".\\";
				 }
			 OpenFileDialog ofd = new OpenFileDialog();
			 ofd.Title = "Select Command File";
			 ofd.FileName = Path.GetFileName(tmpPath);
			 ofd.InitialDirectory = Path.GetDirectoryName(tmpPath);
			 if(ofd.ShowDialog(this) == DialogResult.OK){
				 textBoxCommandStop.Text = ofd.FileName;
			 }
			 }catch(Exception ex)
			 {
				 MessageBox.Show(ex.Message,"ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			 }
		 }

		 private void buttonTestStart_Click(object sender, EventArgs e)
		 {
			 DoProc(textBoxCommandStart.Text, textBoxArgStart.Text);
		 }
		 private void buttonTestStop_Click(object sender, EventArgs e)
		 {
			 DoProc(textBoxCommandStop.Text, textBoxArgStop.Text);
		 }
		 /// <summary>
		 /// Does not set CreateNoWindow or UseShellExecute, so the test run starts with the
		 /// ProcessStartInfo defaults and may behave differently from the plugin's own launch.
		 /// </summary>
		 private void DoProc(string filename, string arg){
			 if(File.Exists(filename)){
				 ProcessStartInfo psInfo = new ProcessStartInfo();
				 psInfo.FileName = filename;
				 psInfo.Arguments = arg; 
				 try
				 {
				     Process.Start(psInfo);
				 }catch(Exception ex)
				 {
					 MessageBox.Show(ex.Message);
					 MessageBox.Show(ex.StackTrace);
				 }
			 }else{
				 MessageBox.Show("File does not exist.","ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				 return;
			 }
		 }
	}
}
