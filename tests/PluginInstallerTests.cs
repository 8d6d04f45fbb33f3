/*
 * Drives the FormPluginManager window of PluginInstaller.exe by reflection, on a fresh temporary
 * program folder that each test instance creates in its constructor and deletes in Dispose. Every
 * step that may open a modal dialog runs through Answering, whose timer answers the dialog from
 * inside its modal loop and records its text in shown for the tests to assert on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace iAG.Tests
{
	// PluginInstaller.exe's window, on a program folder of its own (its schema and plugin/<Kind>/)
	public class PluginInstallerTests : IDisposable
	{
		const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		/// <summary>
		/// Loaded once from the test output folder; all tests share this type and so its static
		/// fields.
		/// </summary>
		static readonly Type formType = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PluginInstaller.exe"))
			.GetType("com.bridenia.iAG.PluginManager.FormPluginManager");
		string dir = Path.Combine(Path.GetTempPath(), "iAGInstallerTest" + Guid.NewGuid().ToString("N"));
		// the texts of the dialogs that were answered
		List<string> shown = new List<string>();

		public PluginInstallerTests()
		{
			// Mono's file dialog opens on the desktop folder and stops with a message when there is none
			Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
			Directory.CreateDirectory(Path.Combine(dir, "plugin", "Graph"));
			Directory.CreateDirectory(Path.Combine(dir, "plugin", "FocuserControl"));
			Directory.CreateDirectory(Path.Combine(dir, "package"));
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "iAGPluginInfo.xsd"), Path.Combine(dir, "iAGPluginInfo.xsd"));
			// A static field, so it takes a null target; it is set before Open creates the form,
			// and each test overwrites the previous folder.
			formType.GetField("iAGPathName").SetValue(null, dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// Builds an unescaped descriptor: Descriptor("New", "Graph", "2", "GraphNew.dll") gives
		/// Name New, FullName "New Plugin", Version 1.0.0, PluginType Graph, InterfaceVersion 2 and
		/// one FileName, while a null type omits PluginType entirely.
		/// </summary>
		static string Descriptor(string name, string type, string interfaceVersion, params string[] files)
		{
			return "<iAGPluginInfo><Name>" + name + "</Name><FullName>" + name + " Plugin</FullName><Version>1.0.0</Version>"
				+ (type == null ? "" : "<PluginType>" + type + "</PluginType>") + "<Explanation>test</Explanation><InterfaceVersion>"
				+ interfaceVersion + "</InterfaceVersion>" + string.Concat(files.Select(f => "<FileName>" + f + "</FileName>")) + "</iAGPluginInfo>";
		}

		// a plugin package as the README makes it, with DotNetZip (beside PluginInstaller.exe)
		string Package(params string[] entryAndText)
		{
			Type zipType = Type.GetType("Ionic.Zip.ZipFile, DotNetZip");
			object zip = Activator.CreateInstance(zipType);
			// Arguments come in pairs of entry name and text, so an odd count fails at i + 1.
			for (int i = 0; i < entryAndText.Length; i += 2)
				zipType.GetMethod("AddEntry", new[] { typeof(string), typeof(string) }).Invoke(zip, new object[] { entryAndText[i], entryAndText[i + 1] });
			string path = Path.Combine(dir, "package", "FocuserControlTest.zip");
			zipType.GetMethod("Save", new[] { typeof(string) }).Invoke(zip, new object[] { path });
			((IDisposable)zip).Dispose();
			return path;
		}

		// runs a step of the window; the dialogs it opens are answered: the file dialog opens the package, the others Yes
		T Answering<T>(Func<T> step, string package = null)
		{
			// A WinForms timer ticks on the UI thread's message loop, which keeps pumping while a
			// modal dialog's own loop runs, so step can block in ShowDialog and still be answered;
			// the using disposes it once step returns.
			using (Timer t = new Timer { Interval = 200 })
			{
				t.Tick += (s, e) =>
				{
					// The last modal form is the innermost dialog; with none open the tick does
					// nothing, and the non-modal main form is never picked.
					Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal);
					if (f == null) return;
					if (f.Text == "Open")
					{
						// Types the package path into the dialog's second ComboBox, then presses
						// its Open button.
						f.Controls.OfType<ComboBox>().Skip(1).First().Text = package;
						f.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
						return;
					}
					// Any other modal form is taken as a message box: its text is read from a
					// private field before Yes closes it.
					shown.Add((string)f.GetType().GetField("msgbox_text", all).GetValue(f));
					f.DialogResult = DialogResult.Yes;
				};
				t.Start();
				return step();
			}
		}

		Form Open()
		{
			// Construction runs under Answering so any dialog opened while loading descriptors is
			// answered and recorded.
			Form form = Answering(() => (Form)Activator.CreateInstance(formType));
			form.Show();
			return form;
		}

		void Click(Form form, string button, string package = null)
		{
			Answering(() => { ((Button)formType.GetField(button, all).GetValue(form)).PerformClick(); return 0; }, package);
		}

		static TreeView Tree(Form form)
		{
			return (TreeView)formType.GetField("treeViewPlugin", all).GetValue(form);
		}

		[Fact]
		public void ListsTheInstalledPluginsAndMarksAnOldInterfaceNG()
		{
			File.WriteAllText(Path.Combine(dir, "plugin", "Graph", "GraphNewInfo.xml"), Descriptor("New", "Graph", "2", "GraphNew.dll"));
			File.WriteAllText(Path.Combine(dir, "plugin", "Graph", "GraphOldInfo.xml"), Descriptor("Old", "Graph", "1", "GraphOld.dll"));
			using (Form form = Open())
			{
				Assert.Empty(shown);
				// Node keys are the kind, an underscore and the descriptor's Name; Find searches
				// all levels and Single demands exactly one match.
				TreeNode ok = Tree(form).Nodes.Find("Graph_New", true).Single();
				TreeNode ng = Tree(form).Nodes.Find("Graph_Old", true).Single();
				Assert.Equal("New 1.0.0", ok.Text);
				Assert.Equal(1, ok.ImageIndex);
				Assert.Equal(2, ng.ImageIndex);
				ImageList images = Tree(form).ImageList;
				// Comparing one pixel of images 1 and 2 checks that the OK and NG icons really
				// differ, not just their indices.
				Assert.NotEqual(((System.Drawing.Bitmap)images.Images[1]).GetPixel(8, 8), ((System.Drawing.Bitmap)images.Images[2]).GetPixel(8, 8));
				// a plugin's row shows its explanation, every kind's row clears it
				Label explanation = (Label)formType.GetField("labelExplanation", all).GetValue(form);
				foreach (string kind in new[] { "CaptureDevice", "ExposureControl", "FocuserControl", "Graph", "ProcessingFilter", "TelescopeControl" })
				{
					Press(form, ok);
					Assert.Equal("test", explanation.Text);
					Press(form, Tree(form).Nodes.Find(kind, true).Single());
					Assert.Equal("", explanation.Text);
				}
			}
		}

		void Press(Form form, TreeNode node)
		{
			System.Drawing.Rectangle b = node.Bounds;
			// Calls the private MouseDown handler directly with a left click two pixels inside the
			// node's left edge and halfway down, so no real mouse is needed.
			formType.GetMethod("treeViewPlugin_MouseDown", all).Invoke(form, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, b.X + 2, b.Y + b.Height / 2, 0) });
		}

		[Fact]
		public void ADescriptorWithoutPluginTypeIsRefusedByTheSchema()
		{
			string path = Path.Combine(dir, "package", "BadInfo.xml");
			File.WriteAllText(path, Descriptor("Bad", null, "1", "Bad.dll"));
			using (Form form = Open())
			{
				// The validation message is a dialog, so the call runs under Answering; Single
				// then asserts exactly one was shown.
				object info = Answering(() => formType.GetMethod("getPluginXmlInfo", all).Invoke(form, new object[] { path }));
				Assert.Contains("PluginType", shown.Single());
				Assert.Null(TestHost.Get(info, "PluginType"));
			}
		}

		[Fact]
		public void AddsAPackageIntoItsKindAndRemovesIt()
		{
			// The DLL entry is plain text, and the test expects that text installed unchanged in
			// the kind folder.
			string package = Package("FocuserControlTestInfo.xml", Descriptor("Test", "FocuserControl", "1", "FocuserControlTest.dll"),
				"FocuserControlTest.dll", "not a real DLL");
			string kind = Path.Combine(dir, "plugin", "FocuserControl");
			using (Form form = Open())
			{
				Click(form, "buttonAdd", package);
				Assert.Equal("not a real DLL", File.ReadAllText(Path.Combine(kind, "FocuserControlTest.dll")));
				Assert.True(File.Exists(Path.Combine(kind, "FocuserControlTestInfo.xml")));
				TreeNode node = Tree(form).Nodes.Find("FocuserControl_Test", true).Single();
				Assert.False(Directory.Exists(Path.Combine(dir, "temp")));

				// a package that lacks a file its descriptor names is refused before the installed plugin is touched
				Click(form, "buttonAdd", Package("FocuserControlTestInfo.xml", Descriptor("Test", "FocuserControl", "1", "FocuserControlTest.dll", "Missing.dll"),
					"FocuserControlTest.dll", "new"));
				Assert.Contains("not in the package", shown.Last());
				Assert.Equal("not a real DLL", File.ReadAllText(Path.Combine(kind, "FocuserControlTest.dll")));
				// Assert.Same shows the existing tree node was kept rather than rebuilt.
				Assert.Same(node, Tree(form).Nodes.Find("FocuserControl_Test", true).Single());

				Tree(form).SelectedNode = node;
				Click(form, "buttonRemove");
				Assert.Empty(Directory.GetFiles(kind));
				Assert.Empty(Tree(form).Nodes.Find("FocuserControl_Test", true));
			}
		}

		[Fact]
		public void RefusesAnEntryThatWouldLandOutsideTheTemporaryFolder()
		{
			// The entry ../Evil.dll climbs one level out of the extraction folder; the test
			// expects the whole package refused, with Evil.dll absent from the program folder and
			// nothing installed.
			string package = Package("FocuserControlTestInfo.xml", Descriptor("Test", "FocuserControl", "1", "FocuserControlTest.dll"),
				"FocuserControlTest.dll", "not a real DLL", "../Evil.dll", "outside");
			using (Form form = Open())
			{
				Click(form, "buttonAdd", package);
				Assert.Contains("Illegal characters is contained:../Evil.dll", shown.Single());
				Assert.False(File.Exists(Path.Combine(dir, "Evil.dll")));
				Assert.Empty(Directory.GetFiles(Path.Combine(dir, "plugin", "FocuserControl")));
			}
		}
	}
}
