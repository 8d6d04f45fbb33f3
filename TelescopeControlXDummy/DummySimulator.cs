/*
 * Simulates telescope guiding moves in a small always-on-top window, where each move lights one of
 * four direction labels red for a given number of milliseconds. MoveRA and MoveDEC each start a
 * new thread. That thread's worker marshals a light-on handler to the UI thread, sleeps, then
 * marshals the matching light-off handler. The handlers also set and clear the static RA and DEC
 * lock flags of TelescopeControlXDummy, so the plugin reports an axis as busy while its label is
 * lit.
 */
using System.Windows.Forms;
using System.Threading;
using System.Drawing;

namespace com.bridenia.iAG.IO.TelescopeControlXDummy {
  public class DummySimulator : Form {
    private System.ComponentModel.IContainer components;

    public Label labelRAPlus;
    public Label labelRAMinus;
    public Label labelDECPlus;
    public Label labelDECMinus;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    
    /// <summary>
    /// The labels form a cross: DEC- at the top (y 19), DEC+ at the bottom (y 86), RA- on the left
    /// (x 27) and RA+ on the right (x 103). With ControlBox off, the title bar has no close box.
    /// </summary>
    private void InitializeComponent() {
      labelRAPlus = new System.Windows.Forms.Label();
      labelRAMinus = new System.Windows.Forms.Label();
      labelDECPlus = new System.Windows.Forms.Label();
      labelDECMinus = new System.Windows.Forms.Label();
      SuspendLayout();

      labelRAPlus.AutoSize = true;
      labelRAPlus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      labelRAPlus.Location = new System.Drawing.Point(103, 54);
      labelRAPlus.Name = "labelRAPlus";
      labelRAPlus.Size = new System.Drawing.Size(29, 14);
      labelRAPlus.TabIndex = 0;
      labelRAPlus.Text = "RA+";

      labelRAMinus.AutoSize = true;
      labelRAMinus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      labelRAMinus.Location = new System.Drawing.Point(27, 54);
      labelRAMinus.Name = "labelRAMinus";
      labelRAMinus.Size = new System.Drawing.Size(29, 14);
      labelRAMinus.TabIndex = 1;
      labelRAMinus.Text = "RA-";

      labelDECPlus.AutoSize = true;
      labelDECPlus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      labelDECPlus.Location = new System.Drawing.Point(60, 86);
      labelDECPlus.Name = "labelDECPlus";
      labelDECPlus.Size = new System.Drawing.Size(36, 14);
      labelDECPlus.TabIndex = 2;
      labelDECPlus.Text = "DEC+";

      labelDECMinus.AutoSize = true;
      labelDECMinus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      labelDECMinus.Location = new System.Drawing.Point(60, 19);
      labelDECMinus.Name = "labelDECMinus";
      labelDECMinus.Size = new System.Drawing.Size(36, 14);
      labelDECMinus.TabIndex = 3;
      labelDECMinus.Text = "DEC-";

      AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(161, 120);
      ControlBox = false;
      Controls.Add(labelDECMinus);
      Controls.Add(labelDECPlus);
      Controls.Add(labelRAMinus);
      Controls.Add(labelRAPlus);
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "DummySimulator";
      SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      Text = "DummySimulator";
      TopMost = true;
      ResumeLayout(false);
      PerformLayout();
    }
 
    public DummySimulator() {
      InitializeComponent();
    }

    /// <summary>
    /// t is a signed duration in milliseconds whose sign chooses RA+ or RA-, and 0 starts a thread
    /// that does nothing. Each call gets its own thread, so a call never waits for an earlier move
    /// to end.
    /// </summary>
    public void MoveRA( int t ){
      Thread raCtl = new Thread( new System.Threading.ParameterizedThreadStart( RaCtlWorker ) );
      raCtl.Start( t );
    }
    
    public void MoveDEC( int t ){
      Thread decCtl = new Thread( new System.Threading.ParameterizedThreadStart( DecCtlWorker ) );
      decCtl.Start( t );
    }

    /// <summary>
    /// Runs off the UI thread, so label changes go through Invoke, which blocks until the handler
    /// has run on the UI thread. Example: t = -500 lights RA-, sleeps 500 ms, then unlights it.
    /// </summary>
    private void RaCtlWorker( object o ){
      int t = (int) o;
      if ( t > 0 ){
        // the form is gone once the plugin is inactivated: a move asked for after it, or still running, lights nothing on it
        if ( !this.IsDisposed ) this.Invoke( new moveRaDelegate( raPlusOn ) );
        System.Threading.Thread.Sleep( t );
        if ( !this.IsDisposed ) this.Invoke( new moveRaDelegate( raPlusOff ) );
      }
      if ( t < 0 ){
        if ( !this.IsDisposed ) this.Invoke( new moveRaDelegate( raMinusOn ) );
        System.Threading.Thread.Sleep( t * -1 );
        if ( !this.IsDisposed ) this.Invoke( new moveRaDelegate( raMinusOff ) );
      }
    }

    /// <summary>
    /// Same scheme as RaCtlWorker, driving the DEC labels and isDecLocked.
    /// </summary>
    private void DecCtlWorker( object o ){
      int t = (int) o;
      if ( t > 0 ){
        if ( !this.IsDisposed ) this.Invoke( new moveDecDelegate( decPlusOn ) );
        System.Threading.Thread.Sleep( t );
        if ( !this.IsDisposed ) this.Invoke( new moveDecDelegate( decPlusOff ) );
      }
      if ( t < 0 ){
        if ( !this.IsDisposed ) this.Invoke( new moveDecDelegate( decMinusOn ) );
        System.Threading.Thread.Sleep( t * -1 );
        if ( !this.IsDisposed ) this.Invoke( new moveDecDelegate( decMinusOff ) );
      }
    }



    /// <summary>
    /// The lock is set before the label turns red. Refresh repaints at once instead of waiting for
    /// the message loop.
    /// </summary>
    private void raPlusOn(){
      TelescopeControlXDummy.isRaLocked = true;
      this.labelRAPlus.BackColor = Color.Red;
      this.Refresh();
    }

    /// <summary>
    /// The lock is released only after the label is unlit and repainted, so a cleared lock means
    /// the display already shows the axis idle.
    /// </summary>
    private void raPlusOff(){
      this.labelRAPlus.BackColor = Color.Transparent;
      this.Refresh();
      TelescopeControlXDummy.isRaLocked = false;
    }
    private void raMinusOn(){
      TelescopeControlXDummy.isRaLocked = true;
      this.labelRAMinus.BackColor = Color.Red;
      this.Refresh();
    }

    private void raMinusOff(){
      this.labelRAMinus.BackColor = Color.Transparent;
      this.Refresh();
      TelescopeControlXDummy.isRaLocked = false;
    }
    private void decPlusOn(){
      TelescopeControlXDummy.isDecLocked = true;
      this.labelDECPlus.BackColor = Color.Red;
      this.Refresh();
    }
    private void decPlusOff(){
      this.labelDECPlus.BackColor = Color.Transparent;
      this.Refresh();
      TelescopeControlXDummy.isDecLocked = false;
    }
    private void decMinusOn(){
      TelescopeControlXDummy.isDecLocked = true;
      this.labelDECMinus.BackColor = Color.Red;
      this.Refresh();
    }

    private void decMinusOff(){
      this.labelDECMinus.BackColor = Color.Transparent;
      this.Refresh();
      TelescopeControlXDummy.isDecLocked = false;
    }

    private delegate void moveDecDelegate();
    private delegate void moveRaDelegate();
  }

}
