namespace HeaderFooterEditor
{
	partial class FmPattern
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmPattern));
			this.labelMsg01 = new System.Windows.Forms.Label();
			this.labelMsg02 = new System.Windows.Forms.Label();
			this.labelMsg03 = new System.Windows.Forms.Label();
			this.labelMsg04 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.tabName1_before = new System.Windows.Forms.Label();
			this.tabName2_before = new System.Windows.Forms.Label();
			this.tabName3_before = new System.Windows.Forms.Label();
			this.tabName4_before = new System.Windows.Forms.Label();
			this.tabName5_before = new System.Windows.Forms.Label();
			this.arrow1 = new System.Windows.Forms.PictureBox();
			this.arrow2 = new System.Windows.Forms.PictureBox();
			this.arrow3 = new System.Windows.Forms.PictureBox();
			this.arrow4 = new System.Windows.Forms.PictureBox();
			this.arrow5 = new System.Windows.Forms.PictureBox();
			this.tabName1 = new System.Windows.Forms.TextBox();
			this.tabName2 = new System.Windows.Forms.TextBox();
			this.tabName3 = new System.Windows.Forms.TextBox();
			this.tabName4 = new System.Windows.Forms.TextBox();
			this.tabName5 = new System.Windows.Forms.TextBox();
			this.btnPtnChange = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.arrow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.arrow2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.arrow3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.arrow4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.arrow5)).BeginInit();
			this.SuspendLayout();
			// 
			// labelMsg01
			// 
			resources.ApplyResources(this.labelMsg01, "labelMsg01");
			this.labelMsg01.Name = "labelMsg01";
			// 
			// labelMsg02
			// 
			resources.ApplyResources(this.labelMsg02, "labelMsg02");
			this.labelMsg02.Name = "labelMsg02";
			// 
			// labelMsg03
			// 
			resources.ApplyResources(this.labelMsg03, "labelMsg03");
			this.labelMsg03.Name = "labelMsg03";
			// 
			// labelMsg04
			// 
			resources.ApplyResources(this.labelMsg04, "labelMsg04");
			this.labelMsg04.Name = "labelMsg04";
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// pictureBox2
			// 
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox3
			// 
			resources.ApplyResources(this.pictureBox3, "pictureBox3");
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox4
			// 
			resources.ApplyResources(this.pictureBox4, "pictureBox4");
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.TabStop = false;
			// 
			// pictureBox5
			// 
			resources.ApplyResources(this.pictureBox5, "pictureBox5");
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.TabStop = false;
			// 
			// tabName1_before
			// 
			resources.ApplyResources(this.tabName1_before, "tabName1_before");
			this.tabName1_before.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.tabName1_before.Name = "tabName1_before";
			// 
			// tabName2_before
			// 
			resources.ApplyResources(this.tabName2_before, "tabName2_before");
			this.tabName2_before.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.tabName2_before.Name = "tabName2_before";
			// 
			// tabName3_before
			// 
			resources.ApplyResources(this.tabName3_before, "tabName3_before");
			this.tabName3_before.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.tabName3_before.Name = "tabName3_before";
			// 
			// tabName4_before
			// 
			resources.ApplyResources(this.tabName4_before, "tabName4_before");
			this.tabName4_before.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.tabName4_before.Name = "tabName4_before";
			// 
			// tabName5_before
			// 
			resources.ApplyResources(this.tabName5_before, "tabName5_before");
			this.tabName5_before.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.tabName5_before.Name = "tabName5_before";
			// 
			// arrow1
			// 
			resources.ApplyResources(this.arrow1, "arrow1");
			this.arrow1.Name = "arrow1";
			this.arrow1.TabStop = false;
			// 
			// arrow2
			// 
			resources.ApplyResources(this.arrow2, "arrow2");
			this.arrow2.Name = "arrow2";
			this.arrow2.TabStop = false;
			// 
			// arrow3
			// 
			resources.ApplyResources(this.arrow3, "arrow3");
			this.arrow3.Name = "arrow3";
			this.arrow3.TabStop = false;
			// 
			// arrow4
			// 
			resources.ApplyResources(this.arrow4, "arrow4");
			this.arrow4.Name = "arrow4";
			this.arrow4.TabStop = false;
			// 
			// arrow5
			// 
			resources.ApplyResources(this.arrow5, "arrow5");
			this.arrow5.Name = "arrow5";
			this.arrow5.TabStop = false;
			// 
			// tabName1
			// 
			resources.ApplyResources(this.tabName1, "tabName1");
			this.tabName1.Name = "tabName1";
			// 
			// tabName2
			// 
			resources.ApplyResources(this.tabName2, "tabName2");
			this.tabName2.Name = "tabName2";
			// 
			// tabName3
			// 
			resources.ApplyResources(this.tabName3, "tabName3");
			this.tabName3.Name = "tabName3";
			// 
			// tabName4
			// 
			resources.ApplyResources(this.tabName4, "tabName4");
			this.tabName4.Name = "tabName4";
			// 
			// tabName5
			// 
			resources.ApplyResources(this.tabName5, "tabName5");
			this.tabName5.Name = "tabName5";
			// 
			// btnPtnChange
			// 
			resources.ApplyResources(this.btnPtnChange, "btnPtnChange");
			this.btnPtnChange.Name = "btnPtnChange";
			this.btnPtnChange.UseVisualStyleBackColor = true;
			this.btnPtnChange.Click += new System.EventHandler(this.btnPtnChange_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// FmPattern
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelMsg01);
			this.Controls.Add(this.labelMsg02);
			this.Controls.Add(this.labelMsg03);
			this.Controls.Add(this.labelMsg04);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.pictureBox5);
			this.Controls.Add(this.tabName1_before);
			this.Controls.Add(this.tabName2_before);
			this.Controls.Add(this.tabName3_before);
			this.Controls.Add(this.tabName4_before);
			this.Controls.Add(this.tabName5_before);
			this.Controls.Add(this.arrow1);
			this.Controls.Add(this.arrow2);
			this.Controls.Add(this.arrow3);
			this.Controls.Add(this.arrow4);
			this.Controls.Add(this.arrow5);
			this.Controls.Add(this.tabName1);
			this.Controls.Add(this.tabName2);
			this.Controls.Add(this.tabName3);
			this.Controls.Add(this.tabName4);
			this.Controls.Add(this.tabName5);
			this.Controls.Add(this.btnPtnChange);
			this.Controls.Add(this.btnCancel);
			this.Name = "FmPattern";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.arrow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.arrow2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.arrow3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.arrow4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.arrow5)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label labelMsg01;
		private System.Windows.Forms.Label labelMsg02;
		private System.Windows.Forms.Label labelMsg03;
		private System.Windows.Forms.Label labelMsg04;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.Label tabName1_before;
		private System.Windows.Forms.Label tabName2_before;
		private System.Windows.Forms.Label tabName3_before;
		private System.Windows.Forms.Label tabName4_before;
		private System.Windows.Forms.Label tabName5_before;
		private System.Windows.Forms.PictureBox arrow1;
		private System.Windows.Forms.PictureBox arrow2;
		private System.Windows.Forms.PictureBox arrow3;
		private System.Windows.Forms.PictureBox arrow4;
		private System.Windows.Forms.PictureBox arrow5;
		private System.Windows.Forms.TextBox tabName1;
		private System.Windows.Forms.TextBox tabName2;
		private System.Windows.Forms.TextBox tabName3;
		private System.Windows.Forms.TextBox tabName4;
		private System.Windows.Forms.TextBox tabName5;
		private System.Windows.Forms.Button btnPtnChange;
		private System.Windows.Forms.Button btnCancel;
	}
}
