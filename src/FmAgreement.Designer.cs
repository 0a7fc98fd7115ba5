namespace HeaderFooterEditor
{
	partial class FmAgreement
	{
		private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmAgreement));
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.btnAgree = new System.Windows.Forms.Button();
			this.btnDisagree = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// richTextBox1
			// 
			resources.ApplyResources(this.richTextBox1, "richTextBox1");
			this.richTextBox1.BackColor = System.Drawing.SystemColors.HighlightText;
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.TabStop = false;
			// 
			// btnAgree
			// 
			resources.ApplyResources(this.btnAgree, "btnAgree");
			this.btnAgree.Name = "btnAgree";
			this.btnAgree.UseVisualStyleBackColor = true;
			this.btnAgree.Click += new System.EventHandler(this.btnAgree_Click);
			// 
			// btnDisagree
			// 
			resources.ApplyResources(this.btnDisagree, "btnDisagree");
			this.btnDisagree.Name = "btnDisagree";
			this.btnDisagree.UseVisualStyleBackColor = true;
			this.btnDisagree.Click += new System.EventHandler(this.btnDisagree_Click);
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// FmAgreement
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnDisagree);
			this.Controls.Add(this.btnAgree);
			this.Controls.Add(this.richTextBox1);
			this.Name = "FmAgreement";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmAgreement_FormClosing);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.Button btnAgree;
		private System.Windows.Forms.Button btnDisagree;
		private System.Windows.Forms.Button btnClose;
	}
}
