namespace HeaderFooterEditor {
    partial class FmMain {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox pictureBoxH;
        private System.Windows.Forms.PictureBox pictureBoxF;
        private System.Windows.Forms.TextBox textBoxH;
        private System.Windows.Forms.TextBox textBoxF;
        private System.Windows.Forms.Button btnImageAddH;
        private System.Windows.Forms.Button btnImageAddF;
        private System.Windows.Forms.Panel panelH;
        private System.Windows.Forms.RadioButton radioHBottom;
        private System.Windows.Forms.RadioButton radioHTop;
        private System.Windows.Forms.Panel panelF;
        private System.Windows.Forms.RadioButton radioFBottom;
        private System.Windows.Forms.RadioButton radioFTop;
        private System.Windows.Forms.Button btnChgFontH;
        private System.Windows.Forms.Button btnChgFontF;
        private System.Windows.Forms.Button btnClearH1;
        private System.Windows.Forms.Button btnClearH2;
        private System.Windows.Forms.Button btnClearF1;
        private System.Windows.Forms.Button btnClearF2;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnTransfer;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuFileNew;
        private System.Windows.Forms.ToolStripMenuItem menuFileOpen;
        private System.Windows.Forms.ToolStripComboBox menuFileOpenCombo;
        private System.Windows.Forms.ToolStripMenuItem menuFileSave;
        private System.Windows.Forms.ToolStripMenuItem menuFileSaveAs;
        private System.Windows.Forms.ToolStripMenuItem menuFileDelete;
        private System.Windows.Forms.ToolStripComboBox menuFileDeleteCombo;
        private System.Windows.Forms.ToolStripMenuItem menuFileQuit;
        private System.Windows.Forms.ToolStripMenuItem menuPatternChange;
        private System.Windows.Forms.ToolStripMenuItem menuLang;
        private System.Windows.Forms.ToolStripMenuItem menuLangJa;
        private System.Windows.Forms.ToolStripMenuItem menuLangEn;
        private System.Windows.Forms.ToolStripMenuItem menuInfo;
        private System.Windows.Forms.ToolStripMenuItem menuInfoHelp;
        private System.Windows.Forms.ToolStripMenuItem menuInfoProperty;
        private System.Windows.Forms.ToolStripMenuItem menuInfoAgreement;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.Label labelFooter;
        private System.Windows.Forms.PictureBox pictureBoxBGH;
        private System.Windows.Forms.PictureBox pictureBoxBGF;
        private System.Windows.Forms.ImageList imageList;

        /// <summary>
        /// Die zu verwendenden Ressourcen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileOpenCombo = new System.Windows.Forms.ToolStripComboBox();
            this.menuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileDeleteCombo = new System.Windows.Forms.ToolStripComboBox();
            this.menuFileQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPatternChange = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLang = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLangJa = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLangEn = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInfoHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInfoProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInfoAgreement = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBoxH = new System.Windows.Forms.PictureBox();
            this.pictureBoxF = new System.Windows.Forms.PictureBox();
            this.textBoxH = new System.Windows.Forms.TextBox();
            this.textBoxF = new System.Windows.Forms.TextBox();
            this.btnImageAddH = new System.Windows.Forms.Button();
            this.btnImageAddF = new System.Windows.Forms.Button();
            this.panelH = new System.Windows.Forms.Panel();
            this.radioHBottom = new System.Windows.Forms.RadioButton();
            this.radioHTop = new System.Windows.Forms.RadioButton();
            this.panelF = new System.Windows.Forms.Panel();
            this.radioFBottom = new System.Windows.Forms.RadioButton();
            this.radioFTop = new System.Windows.Forms.RadioButton();
            this.btnChgFontH = new System.Windows.Forms.Button();
            this.btnChgFontF = new System.Windows.Forms.Button();
            this.btnClearH1 = new System.Windows.Forms.Button();
            this.btnClearF1 = new System.Windows.Forms.Button();
            this.btnClearH2 = new System.Windows.Forms.Button();
            this.btnClearF2 = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnTransfer = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.labelHeader = new System.Windows.Forms.Label();
            this.labelFooter = new System.Windows.Forms.Label();
            this.pictureBoxBGH = new System.Windows.Forms.PictureBox();
            this.pictureBoxBGF = new System.Windows.Forms.PictureBox();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxF)).BeginInit();
            this.panelH.SuspendLayout();
            this.panelF.SuspendLayout();
            this.tabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBGH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBGF)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuPatternChange,
            this.menuLang,
            this.menuInfo});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // menuFile
            // 
            resources.ApplyResources(this.menuFile, "menuFile");
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileNew,
            this.menuFileOpen,
            this.menuFileSave,
            this.menuFileSaveAs,
            this.menuFileDelete,
            this.menuFileQuit});
            this.menuFile.Name = "menuFile";
            // 
            // menuFileNew
            // 
            resources.ApplyResources(this.menuFileNew, "menuFileNew");
            this.menuFileNew.Name = "menuFileNew";
            this.menuFileNew.Click += new System.EventHandler(this.menuFileNew_Click);
            // 
            // menuFileOpen
            // 
            resources.ApplyResources(this.menuFileOpen, "menuFileOpen");
            this.menuFileOpen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileOpenCombo});
            this.menuFileOpen.Name = "menuFileOpen";
            // 
            // menuFileOpenCombo
            // 
            this.menuFileOpenCombo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(229)))), ((int)(((byte)(237)))));
            resources.ApplyResources(this.menuFileOpenCombo, "menuFileOpenCombo");
            this.menuFileOpenCombo.DropDownWidth = 200;
            this.menuFileOpenCombo.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuFileOpenCombo.Name = "menuFileOpenCombo";
            this.menuFileOpenCombo.SelectedIndexChanged += new System.EventHandler(this.menuFileOpenCombo_TextChanged);
            // 
            // menuFileSave
            // 
            resources.ApplyResources(this.menuFileSave, "menuFileSave");
            this.menuFileSave.Name = "menuFileSave";
            this.menuFileSave.Click += new System.EventHandler(this.menuFileSave_Click);
            // 
            // menuFileSaveAs
            // 
            resources.ApplyResources(this.menuFileSaveAs, "menuFileSaveAs");
            this.menuFileSaveAs.Name = "menuFileSaveAs";
            this.menuFileSaveAs.Click += new System.EventHandler(this.menuFileSaveAs_Click);
            // 
            // menuFileDelete
            // 
            resources.ApplyResources(this.menuFileDelete, "menuFileDelete");
            this.menuFileDelete.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileDeleteCombo});
            this.menuFileDelete.Name = "menuFileDelete";
            // 
            // menuFileDeleteCombo
            // 
            this.menuFileDeleteCombo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(196)))), ((int)(((byte)(196)))));
            resources.ApplyResources(this.menuFileDeleteCombo, "menuFileDeleteCombo");
            this.menuFileDeleteCombo.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuFileDeleteCombo.Name = "menuFileDeleteCombo";
            this.menuFileDeleteCombo.SelectedIndexChanged += new System.EventHandler(this.menuFileDeleteCombo_TextChanged);
            // 
            // menuFileQuit
            // 
            resources.ApplyResources(this.menuFileQuit, "menuFileQuit");
            this.menuFileQuit.Name = "menuFileQuit";
            this.menuFileQuit.Click += new System.EventHandler(this.menuFileQuit_Click);
            // 
            // menuPatternChange
            // 
            resources.ApplyResources(this.menuPatternChange, "menuPatternChange");
            this.menuPatternChange.Name = "menuPatternChange";
            this.menuPatternChange.Click += new System.EventHandler(this.menuPatternChange_Click);
            // 
            // menuLang
            // 
            resources.ApplyResources(this.menuLang, "menuLang");
            this.menuLang.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLangJa,
            this.menuLangEn});
            this.menuLang.Name = "menuLang";
            // 
            // menuLangJa
            // 
            resources.ApplyResources(this.menuLangJa, "menuLangJa");
            this.menuLangJa.Checked = true;
            this.menuLangJa.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuLangJa.Name = "menuLangJa";
            this.menuLangJa.Click += new System.EventHandler(this.menuLangJa_Click);
            // 
            // menuLangEn
            // 
            resources.ApplyResources(this.menuLangEn, "menuLangEn");
            this.menuLangEn.Name = "menuLangEn";
            this.menuLangEn.Click += new System.EventHandler(this.menuLangEn_Click);
            // 
            // menuInfo
            // 
            resources.ApplyResources(this.menuInfo, "menuInfo");
            this.menuInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuInfoHelp,
            this.menuInfoProperty,
            this.menuInfoAgreement});
            this.menuInfo.Name = "menuInfo";
            // 
            // menuInfoHelp
            // 
            resources.ApplyResources(this.menuInfoHelp, "menuInfoHelp");
            this.menuInfoHelp.Name = "menuInfoHelp";
            this.menuInfoHelp.Click += new System.EventHandler(this.menuInfoHelp_Click);
            // 
            // menuInfoProperty
            // 
            resources.ApplyResources(this.menuInfoProperty, "menuInfoProperty");
            this.menuInfoProperty.Name = "menuInfoProperty";
            this.menuInfoProperty.Click += new System.EventHandler(this.menuInfoProperty_Click);
            // 
            // menuInfoAgreement
            // 
            resources.ApplyResources(this.menuInfoAgreement, "menuInfoAgreement");
            this.menuInfoAgreement.Name = "menuInfoAgreement";
            this.menuInfoAgreement.Click += new System.EventHandler(this.menuInfoAgreement_Click);
            // 
            // pictureBoxH
            // 
            this.pictureBoxH.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBoxH, "pictureBoxH");
            this.pictureBoxH.Name = "pictureBoxH";
            this.pictureBoxH.TabStop = false;
            // 
            // pictureBoxF
            // 
            this.pictureBoxF.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBoxF, "pictureBoxF");
            this.pictureBoxF.Name = "pictureBoxF";
            this.pictureBoxF.TabStop = false;
            // 
            // textBoxH
            // 
            resources.ApplyResources(this.textBoxH, "textBoxH");
            this.textBoxH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxH.Name = "textBoxH";
            // 
            // textBoxF
            // 
            resources.ApplyResources(this.textBoxF, "textBoxF");
            this.textBoxF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxF.Name = "textBoxF";
            // 
            // btnImageAddH
            // 
            resources.ApplyResources(this.btnImageAddH, "btnImageAddH");
            this.btnImageAddH.Name = "btnImageAddH";
            this.btnImageAddH.UseVisualStyleBackColor = true;
            this.btnImageAddH.Click += new System.EventHandler(this.btnImageAddH_Click);
            // 
            // btnImageAddF
            // 
            resources.ApplyResources(this.btnImageAddF, "btnImageAddF");
            this.btnImageAddF.Name = "btnImageAddF";
            this.btnImageAddF.UseVisualStyleBackColor = true;
            this.btnImageAddF.Click += new System.EventHandler(this.btnImageAddF_Click);
            // 
            // panelH
            // 
            this.panelH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panelH.Controls.Add(this.radioHBottom);
            this.panelH.Controls.Add(this.radioHTop);
            resources.ApplyResources(this.panelH, "panelH");
            this.panelH.Name = "panelH";
            // 
            // radioHBottom
            // 
            resources.ApplyResources(this.radioHBottom, "radioHBottom");
            this.radioHBottom.Name = "radioHBottom";
            this.radioHBottom.UseVisualStyleBackColor = true;
            this.radioHBottom.Click += new System.EventHandler(this.radioButtonHBottom_Click);
            // 
            // radioHTop
            // 
            resources.ApplyResources(this.radioHTop, "radioHTop");
            this.radioHTop.Checked = true;
            this.radioHTop.Name = "radioHTop";
            this.radioHTop.TabStop = true;
            this.radioHTop.UseVisualStyleBackColor = true;
            this.radioHTop.Click += new System.EventHandler(this.radioButtonHTop_Click);
            // 
            // panelF
            // 
            this.panelF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panelF.Controls.Add(this.radioFBottom);
            this.panelF.Controls.Add(this.radioFTop);
            resources.ApplyResources(this.panelF, "panelF");
            this.panelF.Name = "panelF";
            // 
            // radioFBottom
            // 
            resources.ApplyResources(this.radioFBottom, "radioFBottom");
            this.radioFBottom.Name = "radioFBottom";
            this.radioFBottom.UseVisualStyleBackColor = true;
            this.radioFBottom.Click += new System.EventHandler(this.radioButtonFBottom_Click);
            // 
            // radioFTop
            // 
            resources.ApplyResources(this.radioFTop, "radioFTop");
            this.radioFTop.Checked = true;
            this.radioFTop.Name = "radioFTop";
            this.radioFTop.TabStop = true;
            this.radioFTop.UseVisualStyleBackColor = true;
            this.radioFTop.Click += new System.EventHandler(this.radioButtonFTop_Click);
            // 
            // btnChgFontH
            // 
            resources.ApplyResources(this.btnChgFontH, "btnChgFontH");
            this.btnChgFontH.Name = "btnChgFontH";
            this.btnChgFontH.UseVisualStyleBackColor = true;
            this.btnChgFontH.Click += new System.EventHandler(this.btnChgFontH_Click);
            // 
            // btnChgFontF
            // 
            resources.ApplyResources(this.btnChgFontF, "btnChgFontF");
            this.btnChgFontF.Name = "btnChgFontF";
            this.btnChgFontF.UseVisualStyleBackColor = true;
            this.btnChgFontF.Click += new System.EventHandler(this.btnChgFontF_Click);
            // 
            // btnClearH1
            // 
            resources.ApplyResources(this.btnClearH1, "btnClearH1");
            this.btnClearH1.Name = "btnClearH1";
            this.btnClearH1.UseVisualStyleBackColor = true;
            this.btnClearH1.Click += new System.EventHandler(this.btnClearH1_Click);
            // 
            // btnClearF1
            // 
            resources.ApplyResources(this.btnClearF1, "btnClearF1");
            this.btnClearF1.Name = "btnClearF1";
            this.btnClearF1.UseVisualStyleBackColor = true;
            this.btnClearF1.Click += new System.EventHandler(this.btnClearF1_Click);
            // 
            // btnClearH2
            // 
            resources.ApplyResources(this.btnClearH2, "btnClearH2");
            this.btnClearH2.Name = "btnClearH2";
            this.btnClearH2.UseVisualStyleBackColor = true;
            this.btnClearH2.Click += new System.EventHandler(this.btnClearH2_Click);
            // 
            // btnClearF2
            // 
            resources.ApplyResources(this.btnClearF2, "btnClearF2");
            this.btnClearF2.Name = "btnClearF2";
            this.btnClearF2.UseVisualStyleBackColor = true;
            this.btnClearF2.Click += new System.EventHandler(this.btnClearF2_Click);
            // 
            // btnPreview
            // 
            resources.ApplyResources(this.btnPreview, "btnPreview");
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnTransfer
            // 
            resources.ApplyResources(this.btnTransfer, "btnTransfer");
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.UseVisualStyleBackColor = true;
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Controls.Add(this.tabPage5);
            this.tabControl.ImageList = this.imageList;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabSelected);
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "tab2_SK.png");
            this.imageList.Images.SetKeyName(1, "tab3_SK.png");
            this.imageList.Images.SetKeyName(2, "tab4_SK.png");
            this.imageList.Images.SetKeyName(3, "tab5_SK.png");
            this.imageList.Images.SetKeyName(4, "tab1_SK.png");
            this.imageList.Images.SetKeyName(5, "tab1_HCK.png");
            this.imageList.Images.SetKeyName(6, "tab2_HCK.png");
            this.imageList.Images.SetKeyName(7, "tab3_HCK.png");
            this.imageList.Images.SetKeyName(8, "tab4_HCK.png");
            this.imageList.Images.SetKeyName(9, "tab5_HCK.png");
            // 
            // labelHeader
            // 
            this.labelHeader.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.Name = "labelHeader";
            // 
            // labelFooter
            // 
            this.labelFooter.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.labelFooter, "labelFooter");
            this.labelFooter.Name = "labelFooter";
            // 
            // pictureBoxBGH
            // 
            this.pictureBoxBGH.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBoxBGH, "pictureBoxBGH");
            this.pictureBoxBGH.Name = "pictureBoxBGH";
            this.pictureBoxBGH.TabStop = false;
            // 
            // pictureBoxBGF
            // 
            this.pictureBoxBGF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(205)))), ((int)(((byte)(211)))));
            resources.ApplyResources(this.pictureBoxBGF, "pictureBoxBGF");
            this.pictureBoxBGF.Name = "pictureBoxBGF";
            this.pictureBoxBGF.TabStop = false;
            // 
            // FmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pictureBoxH);
            this.Controls.Add(this.pictureBoxF);
            this.Controls.Add(this.textBoxH);
            this.Controls.Add(this.textBoxF);
            this.Controls.Add(this.btnImageAddH);
            this.Controls.Add(this.btnImageAddF);
            this.Controls.Add(this.panelH);
            this.Controls.Add(this.panelF);
            this.Controls.Add(this.btnChgFontH);
            this.Controls.Add(this.btnChgFontF);
            this.Controls.Add(this.btnClearH1);
            this.Controls.Add(this.btnClearH2);
            this.Controls.Add(this.btnClearF1);
            this.Controls.Add(this.btnClearF2);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnTransfer);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.labelHeader);
            this.Controls.Add(this.labelFooter);
            this.Controls.Add(this.pictureBoxBGH);
            this.Controls.Add(this.pictureBoxBGF);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FmMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FmMain_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxF)).EndInit();
            this.panelH.ResumeLayout(false);
            this.panelH.PerformLayout();
            this.panelF.ResumeLayout(false);
            this.panelF.PerformLayout();
            this.tabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBGH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBGF)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
