/*
 * Small windows used by iAG_Form: a message box, a full-screen picker that stores a clicked screen
 * point, a manual control panel that sends button presses to the telescope and focuser plugins,
 * and a plugin enabler. The enabler edits the enabled and disabled DLL name lists that iAG_Form
 * owns. It changes them in place and has iAG_Form save the config on OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using com.bridenia.iAG.IO;
using com.bridenia.iAG.PluginHost;

namespace com.bridenia.iAG
{
	/// <summary>
	/// メッセージと OK ボタンだけのフォーム (モードレスでも表示できる)
	/// </summary>
	public class MyMessageBox : Form
	{
		public MyMessageBox(string message)
		{
			Label label = new Label();
			label.Text = message;
			label.AutoSize = true;
			label.Location = new Point(12, 12);
			Button buttonOK = new Button();
			buttonOK.Text = "OK";
			buttonOK.DialogResult = DialogResult.OK;
			// Closing in the Click handler lets the box close when shown modeless too;
			// DialogResult alone only ends a modal ShowDialog.
			buttonOK.Click += delegate { Close(); };
			Controls.Add(label);
			Controls.Add(buttonOK);
			AcceptButton = buttonOK;
			Text = "iAG";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Size preferred = label.GetPreferredSize(Size.Empty);
			// The client area fits the label with 12 px margins and is at least 200 px wide; a
			// 150x20 label gives 200x80.
			ClientSize = new Size(Math.Max(preferred.Width + 24, 200), preferred.Height + 60);
			// The button is centred and sits 12 px below the label's bottom edge (12 top margin +
			// label height + 12); with a 20 px label it lands at y = 44.
			buttonOK.Location = new Point((ClientSize.Width - buttonOK.Width) / 2, preferred.Height + 24);
		}
	}

	/// <summary>
	/// 画面全体を覆う半透明のフォーム: クリックした画面上の位置をフォーカスアシストの中心として iAG_Form に渡す
	/// </summary>
	public class FormHalfTransparent : Form
	{
		public FormHalfTransparent(iAG_Form iAGF)
		{
			FormBorderStyle = FormBorderStyle.None;
			WindowState = FormWindowState.Maximized;
			Opacity = 0.5;
			BackColor = Color.Gray;
			TopMost = true;
			Cursor = Cursors.Cross;
			MouseDown += delegate
			{
				// MousePosition is in screen coordinates and the form covers the screen, so the
				// first press gives the point anywhere on it; the form then closes.
				iAGF.ScreenPoint = Control.MousePosition;
				Close();
			};
		}
	}

	/// <summary>
	/// 手動操作パネル: 方向ボタンを押している間だけ赤道儀を動かす
	/// </summary>
	public class FormOperation : Form
	{
		private ITelescopeControlPlugin telescopeControl;
		private IFocuserControlPlugin focuserControl;
		private Timer focuserTimer = new Timer();
		/// <summary>
		/// -1 or 1, set by the focuser button last pressed and read on each timer tick.
		/// </summary>
		private int focuserDirection;

		public FormOperation(ITelescopeControlPlugin tcp, IFocuserControlPlugin fcp, bool isRaReverse, bool isDecReverse)
		{
			telescopeControl = tcp;
			focuserControl = fcp;
			// While a focuser button is held, one more step is sent every 200 ms.
			focuserTimer.Interval = 200;
			focuserTimer.Tick += delegate { moveFocuser(); };
			// the reverse flags swap the screen direction of the buttons
			addButton("DEC+", 70, 10, isDecReverse ? Direction.DecNegative : Direction.DecPositive);
			addButton("RA-", 10, 50, isRaReverse ? Direction.RaPositive : Direction.RaNegative);
			addButton("RA+", 130, 50, isRaReverse ? Direction.RaNegative : Direction.RaPositive);
			addButton("DEC-", 70, 90, isDecReverse ? Direction.DecPositive : Direction.DecNegative);
			addFocuserButton("In", 10, 140, -1);
			addFocuserButton("Out", 130, 140, 1);
			Text = "Operation";
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ClientSize = new Size(190, 180);
			// The buttons are still added; only the title shows that the mount can't do it.
			if (!telescopeControl.CanOnOffIndependentControl)
			{
				Text += " (" + telescopeControl.Name + ": not supported)";
			}
		}

		private Button newButton(string text, int x, int y)
		{
			Button button = new Button();
			button.Text = text;
			button.Location = new Point(x, y);
			button.Size = new Size(50, 30);
			Controls.Add(button);
			return button;
		}

		private void addButton(string text, int x, int y, Direction direction)
		{
			Button button = newButton(text, x, y);
			// The mount moves only between press and release of the button.
			button.MouseDown += delegate { telescopeControl.StartMoving(direction); };
			button.MouseUp += delegate { telescopeControl.StopMoving(); };
		}

		// the focuser moves step by step while its button is held (-1: in, 1: out)
		private void addFocuserButton(string text, int x, int y, int direction)
		{
			Button button = newButton(text, x, y);
			button.Enabled = focuserControl.CanUse;
			// The direction is set before the first step, which is sent at once rather than after
			// the first 200 ms tick.
			button.MouseDown += delegate { focuserDirection = direction; moveFocuser(); focuserTimer.Start(); };
			// The timer stops before the focuser does, so no later tick sends a new move after
			// Stop.
			button.MouseUp += delegate { focuserTimer.Stop(); focuserControl.Stop(); };
		}

		// one step: to the next position of an absolute focuser, by a step's count of a relative one
		private void moveFocuser()
		{
			// StepSize 25 with direction -1 gives -25: Move(975) for an absolute focuser at 1000,
			// Move(-25) for a relative one. The casts drop fractions.
			int step = (int)(focuserDirection * focuserControl.StepSize);
			focuserControl.Move(focuserControl.IsAbsolute ? (int)focuserControl.Position + step : step);
		}
	}

	/// <summary>
	/// プラグイン DLL の有効/無効の切替え (次回起動時から有効)
	/// </summary>
	public class FormPluginEnabler : Form
	{
		private iAG_Form iAGF;
		private ComboBox comboBoxKind = new ComboBox();
		private ListBox listBoxEnabled = new ListBox();
		private ListBox listBoxDisabled = new ListBox();

		public FormPluginEnabler(iAG_Form iAGForm)
		{
			iAGF = iAGForm;
			comboBoxKind.DropDownStyle = ComboBoxStyle.DropDownList;
			// The item order must match the cases in lists().
			comboBoxKind.Items.AddRange(new object[] { "TelescopeControl", "ExposureControl", "FocuserControl", "CaptureDevice" });
			comboBoxKind.Location = new Point(12, 12);
			comboBoxKind.Width = 200;
			comboBoxKind.SelectedIndexChanged += delegate { refreshLists(); };
			listBoxEnabled.Location = new Point(12, 44);
			listBoxEnabled.Size = new Size(200, 150);
			listBoxDisabled.Location = new Point(272, 44);
			listBoxDisabled.Size = new Size(200, 150);
			Button buttonDisable = new Button();
			buttonDisable.Text = ">>";
			buttonDisable.Name = "buttonDisable";
			buttonDisable.Location = new Point(220, 80);
			buttonDisable.Size = new Size(44, 28);
			buttonDisable.Click += delegate { move(listBoxEnabled, true); };
			Button buttonEnable = new Button();
			buttonEnable.Text = "<<";
			buttonEnable.Name = "buttonEnable";
			buttonEnable.Location = new Point(220, 120);
			buttonEnable.Size = new Size(44, 28);
			buttonEnable.Click += delegate { move(listBoxDisabled, false); };
			Button buttonOK = new Button();
			buttonOK.Text = "OK";
			buttonOK.Location = new Point(397, 204);
			buttonOK.Click += delegate { iAGF.SaveConfig(); Close(); };
			Controls.AddRange(new Control[] { comboBoxKind, listBoxEnabled, listBoxDisabled, buttonDisable, buttonEnable, buttonOK });
			Text = "Plugin Enabler";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ClientSize = new Size(484, 240);
			// Setting the index last fires SelectedIndexChanged, which fills both list boxes after
			// all controls exist.
			comboBoxKind.SelectedIndex = 0;
		}

		// enabled and disabled DLL names of the chosen kind
		private List<string>[] lists()
		{
			switch (comboBoxKind.SelectedIndex)
			{
				// These are iAG_Form's own lists, so move() edits them directly and SaveConfig
				// writes the change.
				case 0: return new List<string>[] { iAGF.EnabledTCPluginDll, iAGF.DisabledTCPluginDll };
				case 1: return new List<string>[] { iAGF.EnabledECPluginDll, iAGF.DisabledECPluginDll };
				case 2: return new List<string>[] { iAGF.EnabledFCPluginDll, iAGF.DisabledFCPluginDll };
				default: return new List<string>[] { iAGF.CaptureDevicePluginEnabledList, iAGF.CaptureDevicePluginDisabledList };
			}
		}

		private void refreshLists()
		{
			List<string>[] l = lists();
			// Each box gets an array copy, and DataSource is cleared first so the new array is
			// bound and shown.
			listBoxEnabled.DataSource = null;
			listBoxEnabled.DataSource = l[0].ToArray();
			listBoxDisabled.DataSource = null;
			listBoxDisabled.DataSource = l[1].ToArray();
		}

		private void move(ListBox from, bool isDisable)
		{
			if (from.SelectedItem == null)
			{
				return;
			}
			List<string>[] l = lists();
			List<string> source = isDisable ? l[0] : l[1];
			// A kind keeps at least one enabled DLL: with only one left, disabling shows a warning
			// and changes nothing.
			if (isDisable && source.Count <= 1)
			{
				MessageBox.Show(iAGTextResource.MsgAtLeastOneShouldEnable, iAGTextResource.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			string name = (string)from.SelectedItem;
			source.Remove(name);
			(isDisable ? l[1] : l[0]).Add(name);
			// The boxes are rebuilt from the changed lists, so the moved name shows on its new
			// side.
			refreshLists();
		}
	}
}
