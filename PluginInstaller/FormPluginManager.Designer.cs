namespace com.bridenia.iAG.PluginManager
{
    partial class FormPluginManager
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode(CAPTURE_DEVICE_PLUGIN_PREFIX_NAME);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode(EXPOSURE_CONTROL_PLUGIN_PREFIX_NAME);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode(FOCUSER_CONTROL_PLUGIN_PREFIX_NAME);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode(GRAPH_PLUGIN_PREFIX_NAME);
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode(PROCESSING_FILTER_PLUGIN_PREFIX_NAME);
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode(TELESCOPE_CONTROL_PLUGIN_PREFIX_NAME);
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Plugin", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPluginManager));
            this.buttonRemove = new System.Windows.Forms.Button();
            this.treeViewPlugin = new System.Windows.Forms.TreeView();
            this.imageListPluginMgr = new System.Windows.Forms.ImageList(this.components);
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelExplanation = new System.Windows.Forms.Label();
            this.buttonAbout = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(287, 43);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(76, 25);
            this.buttonRemove.TabIndex = 5;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // treeViewPlugin
            // 
            this.treeViewPlugin.ImageIndex = 0;
            this.treeViewPlugin.ImageList = this.imageListPluginMgr;
            this.treeViewPlugin.Location = new System.Drawing.Point(12, 12);
            this.treeViewPlugin.Name = "treeViewPlugin";
            treeNode1.Name = CAPTURE_DEVICE_PLUGIN_PREFIX_NAME;
            treeNode1.Text = CAPTURE_DEVICE_PLUGIN_PREFIX_NAME;
            treeNode2.Name = EXPOSURE_CONTROL_PLUGIN_PREFIX_NAME;
            treeNode2.Text = EXPOSURE_CONTROL_PLUGIN_PREFIX_NAME;
            treeNode3.Name = FOCUSER_CONTROL_PLUGIN_PREFIX_NAME;
            treeNode3.Text = FOCUSER_CONTROL_PLUGIN_PREFIX_NAME;
            treeNode4.Name = GRAPH_PLUGIN_PREFIX_NAME;
            treeNode4.Text = GRAPH_PLUGIN_PREFIX_NAME;
            treeNode5.Name = PROCESSING_FILTER_PLUGIN_PREFIX_NAME;
            treeNode5.Text = PROCESSING_FILTER_PLUGIN_PREFIX_NAME;
            treeNode6.Name = TELESCOPE_CONTROL_PLUGIN_PREFIX_NAME;
            treeNode6.Text = TELESCOPE_CONTROL_PLUGIN_PREFIX_NAME;
            treeNode7.Name = "Plugin";
            treeNode7.Text = "Plugin";
            this.treeViewPlugin.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode7});
            this.treeViewPlugin.SelectedImageIndex = 0;
            this.treeViewPlugin.Size = new System.Drawing.Size(269, 363);
            this.treeViewPlugin.TabIndex = 4;
            this.treeViewPlugin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewPlugin_MouseDown);
            // 
            // imageListPluginMgr
            // 
            this.imageListPluginMgr.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPluginMgr.ImageStream")));
            this.imageListPluginMgr.Images.AddRange(new System.Drawing.Image[] { plainImage(System.Drawing.Color.Khaki), plainImage(System.Drawing.Color.LimeGreen), plainImage(System.Drawing.Color.Red) });
            this.imageListPluginMgr.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPluginMgr.Images.SetKeyName(0, "folder.png");
            this.imageListPluginMgr.Images.SetKeyName(1, "plugin_icon.png");
            this.imageListPluginMgr.Images.SetKeyName(2, "plugin_ng_icon.png");
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(287, 12);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(76, 25);
            this.buttonAdd.TabIndex = 3;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(287, 350);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(76, 25);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "Exit";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelExplanation
            // 
            this.labelExplanation.Location = new System.Drawing.Point(10, 392);
            this.labelExplanation.Name = "labelExplanation";
            this.labelExplanation.Size = new System.Drawing.Size(326, 49);
            this.labelExplanation.TabIndex = 7;
            // 
            // buttonAbout
            // 
            this.buttonAbout.Location = new System.Drawing.Point(287, 307);
            this.buttonAbout.Name = "buttonAbout";
            this.buttonAbout.Size = new System.Drawing.Size(76, 25);
            this.buttonAbout.TabIndex = 8;
            this.buttonAbout.Text = "About";
            this.buttonAbout.UseVisualStyleBackColor = true;
            this.buttonAbout.Click += new System.EventHandler(this.buttonAbout_Click);
            // 
            // FormPluginManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 450);
            this.Controls.Add(this.buttonAbout);
            this.Controls.Add(this.labelExplanation);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.treeViewPlugin);
            this.Controls.Add(this.buttonAdd);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPluginManager";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "iAG Plugin Installer";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.TreeView treeViewPlugin;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelExplanation;
        private System.Windows.Forms.Button buttonAbout;
        private System.Windows.Forms.ImageList imageListPluginMgr;
    }
}
