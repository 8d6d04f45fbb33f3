/*
 * Lists the plugins installed under the plugin folder beside the executable in a tree grouped by
 * plugin type, and adds or removes them. At construction every *Info.xml under that folder is read
 * against the iAGPluginInfo.xsd schema into PluginXmlInfo records kept in xmlInfoList, and each
 * record becomes a child node named type_name under its type folder. Adding extracts a chosen zip
 * into a temp folder, reads its single Info.xml, asks the user to confirm, replaces any plugin
 * with the same key and copies the listed files. Removing deletes a plugin's files and its
 * Info.xml. Each operation updates xmlInfoList and the tree together, because nodes and records
 * are matched only by that type_name key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Ionic.Zip;
using System.Xml;
using System.Xml.Schema;

namespace com.bridenia.iAG.PluginManager
{
    public partial class FormPluginManager : Form
    {
        private const string VERSION_STRING = "2.5.0";
        /// <summary>
        /// Each type name is both the Name and the Text of a folder node built in
        /// InitializeComponent. The PluginType read from an Info.xml must equal one of these names
        /// for addPluginToNode to find a folder to place the plugin under.
        /// </summary>
        const string EXPOSURE_CONTROL_PLUGIN_PREFIX_NAME = "ExposureControl";
        const string GRAPH_PLUGIN_PREFIX_NAME = "Graph";
        const string PROCESSING_FILTER_PLUGIN_PREFIX_NAME = "ProcessingFilter";
        const string TELESCOPE_CONTROL_PLUGIN_PREFIX_NAME = "TelescopeControl";
        const string CAPTURE_DEVICE_PLUGIN_PREFIX_NAME = "CaptureDevice";
        const string FOCUSER_CONTROL_PLUGIN_PREFIX_NAME = "FocuserControl";
        const string SOUND_PACKAGE_PREFIX_NAME = "Sound";

        /// <summary>
        /// These are the minimum InterfaceVersion values for each type. addPluginToNode compares
        /// the parsed integer against them and gives a plugin below its minimum the failing image.
        /// For example, a Graph plugin declaring InterfaceVersion 1 is below 2 and is marked as
        /// failing.
        /// </summary>
        const int REQUIRE_VERSION_OF_EXPOSURE_CONTROL = 1;
        const int REQUIRE_VERSION_OF_GRAPH = 2;
        const int REQUIRE_VERSION_OF_PROCESSING_FILTER = 1;
        const int REQUIRE_VERSION_OF_TELESCOPE_CONTROL = 3;
        const int REQUIRE_VERSION_OF_CAPTURE_DEVICE = 4;
        const int REQUIRE_VERSION_OF_FOCUSER_CONTROL = 1;        

        /// <summary>
        /// This is the folder of the running executable. The plugin folder, the temp folder and the
        /// schema file are all located relative to it.
        /// </summary>
        public static readonly string iAGPathName = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

        /// <summary>
        /// Holds one record per installed plugin, each matched to its tree node by PluginType + "_"
        /// + Name. Add and Remove change this list and the tree together so that the two stay in
        /// step.
        /// </summary>
        List<PluginXmlInfo> xmlInfoList = new List<PluginXmlInfo>();

        public FormPluginManager()
        {
            try
            {
                InitializeComponent();
                // The list is emptied before loading so that loadCurrentPlugin starts from no
                // records. On a freshly constructed form the list is already empty.
                refreshXmlInfoList(); // ここまでにxmlの情報は最新。
                loadCurrentPlugin(); // ここでcurrentのpluginを読み込む。                              
                this.treeViewPlugin.ExpandAll();
            }
            catch (Exception e)
            {
                // Any startup failure, such as a missing plugin folder or schema file, is reported
                // only by its stack trace. The form still opens with whatever had been loaded
                // before the failure.
                MessageBox.Show(e.StackTrace);
            }
        }

        // a placeholder image of one colour for the tree: folder, plugin, NG plugin
        private static System.Drawing.Bitmap plainImage(System.Drawing.Color color)
        {
            // The Graphics used to paint is disposed by the using block. The bitmap itself is
            // returned undisposed and is kept by the caller.
            System.Drawing.Bitmap image = new System.Drawing.Bitmap(16, 16);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image))
            {
                g.Clear(color);
            }
            return image;
        }


        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Closing this form ends the application, because Program runs it as the main form.
            Close();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Both paths start empty so that the finally block can tell whether a temp folder was
            // ever chosen.
            string zipFilePath ="";
            string tmpDirectoryPath = "";
            
            try
            {                
                OpenFileDialog ofd = new OpenFileDialog();            
                // Only zips whose file names start with one of the six type prefixes are offered.
                // The plugin's type is still taken from its Info.xml, not from the zip name.
                ofd.Filter = "iAG Plugin(*.zip)|CaptureDevice*.zip;TelescopeControl*.zip;Graph*.zip;ExposureControl*.zip;ProcessingFilter*.zip;FocuserControl*.zip";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // zip解凍
                    zipFilePath = ofd.FileName;
                                        
                    // The temp folder sits beside the executable. It is wiped first so that files
                    // from an earlier run cannot mix with this package.
                    tmpDirectoryPath = iAGPathName + @"\" + "temp";

                    if (Directory.Exists(tmpDirectoryPath))
                    {
                        Directory.Delete(tmpDirectoryPath, true);
                    }
                    Directory.CreateDirectory(tmpDirectoryPath);
                    
                    // Entry names inside the archive are decoded as Shift_JIS.
                    using (ZipFile zip1 = ZipFile.Read(zipFilePath, new ReadOptions { Encoding = System.Text.Encoding.GetEncoding("shift_jis") }))
                    {
                        foreach (ZipEntry entry in zip1)
                        {
                            // Every entry is checked before anything is written. Path.Combine
                            // followed by GetFullPath resolves names with .. segments or rooted
                            // paths, and any entry that lands outside the temp folder aborts the
                            // whole add through the catch below.
                            if (!isInsideDirectory(Path.Combine(tmpDirectoryPath, entry.FileName), tmpDirectoryPath))
                            {
                                throw new IOException("Illegal characters is contained:" + entry.FileName);
                            }
                        }
                        zip1.ExtractAll(tmpDirectoryPath);
                    }

                    // Info.xmlを読み込んで中のファイルを確認
                    string[] infoFiles = Directory.GetFiles(tmpDirectoryPath, "*Info.xml", SearchOption.AllDirectories);

                    // Info files are searched in all subfolders, so the package may nest them.
                    // Exactly one must be found, otherwise the add is aborted.
                    if (infoFiles.Length == 1)
                    {
                        string infoFile = infoFiles[0];

                        // NewInfo情報を得る。
                        PluginXmlInfo newXmlInfo = getPluginXmlInfo(infoFile);

                        // ファイルがあるかどうか
                        if (!checkFileExist(newXmlInfo, Path.GetDirectoryName(infoFile)))
                        {
                            // A listed file missing from the package aborts the add before
                            // anything is copied. The finally block still removes the temp folder.
                            MessageBox.Show("Aborted: Adding Plugin. A file of Info.xml is not in the package.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        string pluginRootPath = iAGPathName + "\\plugin";
                        // PluginType comes from the package's own Info.xml, so it is checked to
                        // resolve under the plugin folder before it is used in any path.
                        if (!isInsideDirectory(pluginRootPath + "\\" + newXmlInfo.PluginType, pluginRootPath))
                        {
                            MessageBox.Show("Illegal characters is contained:" + newXmlInfo.PluginType, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // This key equals the Name of the node that addPluginToNode creates. It is
                        // how an installed plugin with the same type and name is found.
                        string pluginTypeAndName = newXmlInfo.PluginType + "_" + newXmlInfo.Name;

                        treeViewPlugin.Focus();
                        bool proceedOverwrite = false;
                        // Find searches every level of the tree, so any match means a plugin with
                        // this key is already installed.
                        TreeNode[] node2_array = this.treeViewPlugin.Nodes.Find(pluginTypeAndName, true);
                        if (node2_array.Length > 0) // 指定したプラグインはあった
                        {
                            // The record for the found node is located by the same key. On Yes,
                            // its files, record and node are removed before the new copy goes in.
                            // On No, the loop ends with proceedOverwrite still false and the add
                            // is aborted.
                            for (int i = (xmlInfoList.Count) - 1; i >= 0; i--)
                            {
                                if (xmlInfoList[i].PluginType + "_" + xmlInfoList[i].Name == node2_array[0].Name) // xmlインフォと名前が一緒
                                {
                                    // 確認メッセージ.
                                    string m = "Replace " + xmlInfoList[i].PluginType + " plugin:" + xmlInfoList[i].Name + " " + xmlInfoList[i].Version + " with "
                                       + newXmlInfo.Name + " " + newXmlInfo.Version + ". Are you sure?";
                                    DialogResult r = MessageBox.Show(m, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                                    if (r == DialogResult.Yes)
                                    {
                                        deleteFiles(xmlInfoList[i]);
                                        xmlInfoList.RemoveAt(i);
                                        node2_array[0].Remove();
                                        proceedOverwrite = true;
                                    }                                    
                                    break;
                                }
                            }
                        }
                        else // なかったらまず確認番目メッセージを出す。
                        {
                            // When no plugin with this key is installed, the user is only asked to
                            // confirm the add.
                            string m = "Add " + newXmlInfo.PluginType + " plugin:" + newXmlInfo.Name + " " + newXmlInfo.Version + ". Are you sure?";
                            DialogResult r = MessageBox.Show(m, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                            if (r == DialogResult.Yes)
                            {
                                proceedOverwrite = true;                                
                            }
                        }
                        if (proceedOverwrite) // ファイルをコピー開始
                        {
                            // Each listed file is copied from beside the Info.xml into
                            // plugin\<type>, overwriting any existing file. A name containing ..
                            // or resolving outside the plugin folder is skipped with a message,
                            // and the remaining files are still copied.
                            foreach (string file in newXmlInfo.PluginFiles)
                            {
                                if (!file.Contains("..") && isInsideDirectory(iAGPathName + "\\plugin\\" + newXmlInfo.PluginType + @"\" + file, pluginRootPath))
                                {
                                    File.Copy(Path.GetDirectoryName(infoFile) + @"\" + file, iAGPathName + "\\plugin\\" + newXmlInfo.PluginType + @"\" + file, true);
                                }
                                else
                                {
                                    MessageBox.Show("Illegal characters is contained:" + file, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }

                            // Info.xmlのパスを正す。
                            
                            File.Copy(infoFile, iAGPathName + "\\plugin\\" + newXmlInfo.PluginType + @"\" + Path.GetFileName(newXmlInfo.InfoFilePath), true);
                            // The node's image is chosen from the InterfaceVersion in the record.
                            // addPluginToNode does not read InfoFilePath, so the path rewrite that
                            // follows does not affect the tree.
                            addPluginToNode(newXmlInfo);
                            // Info.xmlのパスを変更しておく。
                            newXmlInfo.InfoFilePath = iAGPathName + "\\plugin\\" + newXmlInfo.PluginType + @"\" + Path.GetFileName(newXmlInfo.InfoFilePath); ;                            
                            
                            // InfoFilePath now points at the installed copy rather than the temp
                            // copy. This means a later Replace or Remove deletes the installed
                            // Info.xml.
                            xmlInfoList.Add(newXmlInfo);
                            MessageBox.Show("Finish: Adding Plugin " + newXmlInfo.Name + " " + newXmlInfo.Version, "Infomation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        } else {
                            MessageBox.Show("Aborted: Adding Plugin", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    } else {
                        MessageBox.Show("Aborted: Adding Plugin", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                } else {
                    MessageBox.Show("Aborted: Adding Plugin", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            } catch (Exception excep) {
                // Any exception is shown by its message only, including an entry rejected above or
                // a failed copy. Files already copied before the failure are left as they are.
                MessageBox.Show(excep.Message);                
            } finally {
                // This runs on every exit path, including the early returns, so the extracted
                // package is removed after each add attempt.
                if (Directory.Exists(tmpDirectoryPath) && tmpDirectoryPath != "")
                {
                    Directory.Delete(tmpDirectoryPath, true);
                }
                treeViewPlugin.ExpandAll();
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            treeViewPlugin.Focus();
            TreeNode t = this.treeViewPlugin.SelectedNode;
            if (t == null) return;
            string name = t.Name;
            // Folder nodes, meaning the six type folders and the Plugin root, cannot be removed.
            // Only plugin nodes, whose Name is type_name, go on to the lookup.
            if (name != CAPTURE_DEVICE_PLUGIN_PREFIX_NAME
                 && name != TELESCOPE_CONTROL_PLUGIN_PREFIX_NAME
                 && name != GRAPH_PLUGIN_PREFIX_NAME
                 && name != EXPOSURE_CONTROL_PLUGIN_PREFIX_NAME
                 && name != PROCESSING_FILTER_PLUGIN_PREFIX_NAME
                 && name != FOCUSER_CONTROL_PLUGIN_PREFIX_NAME
                 && name != "Plugin")
            {

               // The list is scanned from the end, and the first record whose key matches is
               // offered for removal. On No, the scan continues to earlier records with the same
               // key, so the user may be asked again.
               for (int i = (xmlInfoList.Count) - 1; i >= 0; i--)
                {
                    if (xmlInfoList[i].PluginType + "_" + xmlInfoList[i].Name == name) // xmlインフォと名前が一緒
                    {
                        string m = "Remove " + xmlInfoList[i].PluginType + " plugin:" + xmlInfoList[i].Name + " " + xmlInfoList[i].Version + ". Are you sure?";
                        DialogResult r = MessageBox.Show(m, "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (r == DialogResult.Yes)
                        {
                            // Files are deleted first, then the node and the record, keeping the
                            // tree and the list in step. deleteFiles reports its own errors
                            // instead of throwing.
                            deleteFiles(xmlInfoList[i]);
                            t.Remove();
                            xmlInfoList.RemoveAt(i);
                            MessageBox.Show("Finished: Removing Plugin.", "Infomation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }                        
                    }
                }
            }
        }

        /**
         * xmlInfoListを空にする。
         */
        private void refreshXmlInfoList()
        {
            if (this.xmlInfoList.Count > 0)
            {
                this.xmlInfoList.RemoveRange(0, this.xmlInfoList.Count);
            }
        }

        private void loadCurrentPlugin()
        {
            // Every *Info.xml at any depth under plugin is loaded. Directory.GetFiles throws if
            // the plugin folder is missing, and the constructor's catch reports that.
            string[] infofiles = Directory.GetFiles(iAGPathName+"\\plugin\\", "*Info.xml", SearchOption.AllDirectories);
            foreach (string infofile in infofiles)
            {
                this.xmlInfoList.Add(getPluginXmlInfo(infofile));
            }
            
            // Nodes are added only after every file has been parsed. addPluginToNode skips a key
            // that already has a node, so two Info.xml files with the same type and name give one
            // node but two records.
            foreach (PluginXmlInfo pxi in xmlInfoList)
            {
                addPluginToNode(pxi);
            }
            
            treeViewPlugin.ExpandAll();
        }

        private void addPluginToNode(PluginXmlInfo _pxi)
        {
            string pluginTypeStr = _pxi.PluginType;
            string pluginName = _pxi.Name;
            string pluginVersion = _pxi.Version;
            string interfaceVersion = _pxi.InterfaceVersion;

            int interfaceVersionInt = 0;
            // A missing or non-numeric InterfaceVersion counts as 0. That is below every required
            // version, so such a plugin of a known type is shown as failing.
            if (!int.TryParse(interfaceVersion, out interfaceVersionInt))
            {
                interfaceVersionInt = 0;
            }

            // The type folder is found by name anywhere in the tree. A PluginType that matches no
            // folder, or matches more than one node, gets no node at all, although its record
            // stays in xmlInfoList.
            TreeNode[] nodefind1 = treeViewPlugin.Nodes.Find(pluginTypeStr, true);
            if (nodefind1.Length == 1)
            {
                // A plugin already listed under its type folder is not added a second time.
                if (nodefind1[0].Nodes.Find(pluginTypeStr + "_" + pluginName, true).Length == 0)
                {
                    bool isOk = true;
                    // isOk becomes false when the version is below the minimum for its type. For
                    // example, a CaptureDevice plugin with version 3 fails against 4, while
                    // version 4 or 5 passes.
                    if (pluginTypeStr == EXPOSURE_CONTROL_PLUGIN_PREFIX_NAME)
                    {
                        if (interfaceVersionInt < REQUIRE_VERSION_OF_EXPOSURE_CONTROL)
                        {
                            isOk = false;
                        }
                    }
                    if (pluginTypeStr == GRAPH_PLUGIN_PREFIX_NAME)
                    {
                        if (interfaceVersionInt < REQUIRE_VERSION_OF_GRAPH)
                        {
                            isOk = false;
                        }
                    }
                    if (pluginTypeStr == PROCESSING_FILTER_PLUGIN_PREFIX_NAME)
                    {
                        if (interfaceVersionInt < REQUIRE_VERSION_OF_PROCESSING_FILTER)
                        {
                            isOk = false;
                        }
                    }
                    if (pluginTypeStr == TELESCOPE_CONTROL_PLUGIN_PREFIX_NAME)
                    {
                        if (interfaceVersionInt < REQUIRE_VERSION_OF_TELESCOPE_CONTROL)
                        {
                            isOk = false;
                        }
                    }
                    if (pluginTypeStr == CAPTURE_DEVICE_PLUGIN_PREFIX_NAME)
                    {
                        if (interfaceVersionInt < REQUIRE_VERSION_OF_CAPTURE_DEVICE)
                        {
                            isOk = false;
                        }
                    }
                    if (pluginTypeStr == FOCUSER_CONTROL_PLUGIN_PREFIX_NAME)
                    {
                        if (interfaceVersionInt < REQUIRE_VERSION_OF_FOCUSER_CONTROL)
                        {
                            isOk = false;
                        }
                    }

                    if (isOk)
                    {
                        // The node key is type_name and its text is the name plus the version.
                        // Image index 1 marks a passing plugin and 2 marks one below the required
                        // interface version, both normally and when selected.
                        nodefind1[0].Nodes.Add(pluginTypeStr + "_" + pluginName, pluginName + " " + pluginVersion, 1, 1);
                    }
                    else
                    {
                        nodefind1[0].Nodes.Add(pluginTypeStr + "_" + pluginName, pluginName + " " + pluginVersion, 2, 2);
                    }
                }
            }
        }

        private PluginXmlInfo getPluginXmlInfo(string _path)
        {
            PluginXmlInfo pxi = new PluginXmlInfo();
            
            string schemaFile = iAGPathName + "\\" + "iAGPluginInfo.xsd";
            string xmlFile = _path;

            // XmlSchemaSetオブジェクトを生成する
            XmlSchemaSet schemaSet = new XmlSchemaSet();
            // The schema beside the executable is loaded here, outside the try below. A missing or
            // invalid schema file therefore throws to the caller instead of being shown here.
            schemaSet.Add(null, schemaFile);

            // XmlReaderSettingsクラスを使ってXMLスキーマを設定する
            XmlReader reader = null;
            XmlReaderSettings settings = new XmlReaderSettings();
            
            try {
                // Schema validation is on and no ValidationEventHandler is set, so a document that
                // breaks the schema throws during Read.
                settings.ValidationType = ValidationType.Schema;
                settings.Schemas = schemaSet;

                reader = XmlReader.Create(xmlFile, settings);
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        // Elements are matched by local name at any depth. Each FileName element
                        // adds one entry to PluginFiles, and a repeated single-value element keeps
                        // its last value.
                        switch (reader.LocalName)
                        {
                            case "Name":
                                pxi.Name = reader.ReadString();
                                break;
                            case "FullName":
                                pxi.FullName = reader.ReadString();
                                break;
                            case "Version":
                                pxi.Version = reader.ReadString();
                                break;
                            case "PluginType":
                                pxi.PluginType = reader.ReadString();
                                break;
                            case "Explanation":
                                pxi.Explanation = reader.ReadString();
                                break;
                            case "InterfaceVersion":
                                pxi.InterfaceVersion = reader.ReadString();
                                break;
                            case "FileName":
                                pxi.PluginFiles.Add(reader.ReadString());
                                break;
                            default:
                                break;
                        }
                    }
                }                
            } catch(Exception e) {
                // A read or validation error is shown, and fields read before it are kept. The
                // caller still receives a record, possibly with a null Name or PluginType.
                MessageBox.Show(e.Message);
            }
            if (reader != null) reader.Close();
            // InfoFilePath is set to the given path even when parsing failed.
            pxi.InfoFilePath = _path;
            return pxi;
        }

        private bool checkFileExist(PluginXmlInfo _pxi, string _baseDirctory)
        {
            // Returns true only when every listed file exists under the base folder. An empty
            // PluginFiles list gives true.
            bool filesExist = true;            
            foreach (string file in _pxi.PluginFiles)
            {
                if (!File.Exists(_baseDirctory+ "\\"+file)){
                    filesExist = false;
                }
            }
            return filesExist;
        }

        private void deleteFiles(PluginXmlInfo _pxi)
        {
            List<string> pluginFiles = _pxi.PluginFiles;
            foreach (string file in pluginFiles)
            {
                try
                {
                    // A file is deleted only when its path resolves under the plugin folder and
                    // the file exists. A failure on one file is reported, and the loop moves on to
                    // the next file.
                    string target = iAGPathName + "\\plugin\\" + _pxi.PluginType + "\\" + file;
                    if (isInsideDirectory(target, iAGPathName + "\\plugin") && File.Exists(target))
                        File.Delete(target);
                }
                catch
                {
                    MessageBox.Show("Error Occured in removing files", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }
            }

            try
            {
                // The Info.xml is deleted last, using the path stored in the record.
                if (File.Exists(_pxi.InfoFilePath))
                    File.Delete(_pxi.InfoFilePath);
            }
            catch
            {
                MessageBox.Show("Error Occured in removing files", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);                
            }
        }

        private static bool isInsideDirectory(string _path, string _baseDirectory)
        {
            string fullPath = Path.GetFullPath(_path);
            // A separator is appended to the base path so that a sibling folder sharing its prefix
            // does not pass. With base C:\app\plugin, C:\app\plugin2\x is rejected and
            // C:\app\plugin\x is accepted, while the base folder itself counts as outside. The
            // comparison ignores case.
            string basePath = Path.GetFullPath(_baseDirectory).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        private void treeViewPlugin_MouseDown(object sender, MouseEventArgs e)
        {
            this.treeViewPlugin.Focus();
            // Selecting the node under the pointer on mouse down makes Remove act on the clicked
            // node. Clicking empty space sets the selection to null, so Remove then does nothing.
            this.treeViewPlugin.SelectedNode = this.treeViewPlugin.GetNodeAt(e.X, e.Y);
            if (this.treeViewPlugin.SelectedNode!=null) {
                TreeNode t = this.treeViewPlugin.SelectedNode;
                string name = t.Name;
                if (name != CAPTURE_DEVICE_PLUGIN_PREFIX_NAME
                     && name != TELESCOPE_CONTROL_PLUGIN_PREFIX_NAME
                     && name != GRAPH_PLUGIN_PREFIX_NAME
                     && name != EXPOSURE_CONTROL_PLUGIN_PREFIX_NAME
                     && name != PROCESSING_FILTER_PLUGIN_PREFIX_NAME
                     && name != FOCUSER_CONTROL_PLUGIN_PREFIX_NAME
                     && name != "Plugin")
                {
                    // Shows the Explanation of the last record whose key matches. If no record
                    // matches, the label keeps its previous text.
                    for (int i = (xmlInfoList.Count) - 1; i >= 0; i--)
                    {
                        if (xmlInfoList[i].PluginType + "_" + xmlInfoList[i].Name == name)
                        {
                            this.labelExplanation.Text = xmlInfoList[i].Explanation;
                            return;
                        }
                    }
                } else
                {
                    this.labelExplanation.Text = "";
                }
            } else
            {
                this.labelExplanation.Text = "";
            }
        }

        private void buttonAbout_Click(object sender, EventArgs e)
        {
            MessageBox.Show("iAG Plugin Installer ver. "+VERSION_STRING + ".\r\n Copyright (c) 2009-2010 Y.Bridenia (bridenia.com) All Rights Reserved.", "About", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }              
    }

    /// <summary>
    /// This record is filled by getPluginXmlInfo with strings exactly as read from Info.xml. Only
    /// PluginFiles starts non-null, so any field absent from the file stays null.
    /// </summary>
    class PluginXmlInfo
    {
        public string Name;
        public string FullName;
        public string Version;
        public string PluginType;
        public string Explanation;
        public string InterfaceVersion;
        public string InfoFilePath;

        public List<string> PluginFiles = new List<string>();

    }
}
