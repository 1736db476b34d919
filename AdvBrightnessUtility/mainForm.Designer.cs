namespace AdvBrightnessUtility
{
	partial class mainForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
			this.sliBrightness = new AdvControl.Slider.Slider();
			this.pnlAutoBrightness = new System.Windows.Forms.Panel();
			this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
			this.mToggleAutoBrightness = new MetroFramework.Controls.MetroToggle();
			this.timerReloadBrightness = new System.Windows.Forms.Timer(this.components);
			this.metroStyleManager1 = new MetroFramework.Components.MetroStyleManager(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.pnlAutoBrightness.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.metroStyleManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// sliBrightness
			// 
			this.sliBrightness.BackColor = System.Drawing.Color.Transparent;
			this.sliBrightness.BarInnerColor = System.Drawing.Color.White;
			this.sliBrightness.BarOuterColor = System.Drawing.Color.White;
			this.sliBrightness.BarPenColor = System.Drawing.Color.Black;
			this.sliBrightness.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.sliBrightness.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.sliBrightness.DrawFlyOutRectangle = false;
			this.sliBrightness.DrawFocusRectangle = false;
			this.sliBrightness.DrawSemitransparentThumb = false;
			this.sliBrightness.DrawTickLine = false;
			this.sliBrightness.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.sliBrightness.ElapsedOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.sliBrightness.ForeColor = System.Drawing.Color.Black;
			this.sliBrightness.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.sliBrightness.LargeChange = ((uint)(1u));
			this.sliBrightness.Location = new System.Drawing.Point(20, 97);
			this.sliBrightness.Maximum = 8;
			this.sliBrightness.Minimum = 1;
			this.sliBrightness.MouseEffects = false;
			this.sliBrightness.MouseWheelBarPartitions = 7;
			this.sliBrightness.Name = "sliBrightness";
			this.sliBrightness.ShowCurentValueOnThumb = false;
			this.sliBrightness.Size = new System.Drawing.Size(505, 78);
			this.sliBrightness.SmallChange = ((uint)(1u));
			this.sliBrightness.TabIndex = 4;
			this.sliBrightness.ThumbOuterColor = System.Drawing.Color.Gainsboro;
			this.sliBrightness.ThumbPenColor = System.Drawing.Color.Gainsboro;
			this.sliBrightness.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
			this.sliBrightness.ThumbSize = 20;
			this.sliBrightness.TickLineColor = System.Drawing.Color.Black;
			this.sliBrightness.Value = 1;
			this.sliBrightness.ValueChanged += new System.EventHandler(this.sliBrightness_ValueChanged);
			// 
			// pnlAutoBrightness
			// 
			this.pnlAutoBrightness.BackColor = System.Drawing.Color.Transparent;
			this.pnlAutoBrightness.Controls.Add(this.metroLabel1);
			this.pnlAutoBrightness.Controls.Add(this.mToggleAutoBrightness);
			this.pnlAutoBrightness.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlAutoBrightness.Location = new System.Drawing.Point(329, 60);
			this.pnlAutoBrightness.MaximumSize = new System.Drawing.Size(250, 40);
			this.pnlAutoBrightness.Name = "pnlAutoBrightness";
			this.pnlAutoBrightness.Size = new System.Drawing.Size(196, 37);
			this.pnlAutoBrightness.TabIndex = 5;
			this.pnlAutoBrightness.Visible = false;
			// 
			// metroLabel1
			// 
			this.metroLabel1.AutoSize = true;
			this.metroLabel1.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			this.metroLabel1.FontWeight = MetroFramework.Drawing.MetroFontWeight.Regular;
			this.metroLabel1.Location = new System.Drawing.Point(15, 9);
			this.metroLabel1.Name = "metroLabel1";
			this.metroLabel1.Size = new System.Drawing.Size(109, 19);
			this.metroLabel1.TabIndex = 5;
			this.metroLabel1.Text = "Auto-Brightness";
			// 
			// mToggleAutoBrightness
			// 
			this.mToggleAutoBrightness.FontSize = MetroFramework.Drawing.MetroFontSize.Medium;
			this.mToggleAutoBrightness.FontWeight = MetroFramework.Drawing.MetroFontWeight.Regular;
			this.mToggleAutoBrightness.Location = new System.Drawing.Point(125, 9);
			this.mToggleAutoBrightness.Name = "mToggleAutoBrightness";
			this.mToggleAutoBrightness.Size = new System.Drawing.Size(56, 19);
			this.mToggleAutoBrightness.TabIndex = 4;
			this.mToggleAutoBrightness.Text = "Off";
			this.mToggleAutoBrightness.UseVisualStyleBackColor = false;
			this.mToggleAutoBrightness.CheckedChanged += new System.EventHandler(this.mToggleAutoBrightness_CheckedChanged);
			// 
			// timerReloadBrightness
			// 
			this.timerReloadBrightness.Interval = 500;
			this.timerReloadBrightness.Tick += new System.EventHandler(this.timerReloadBrightness_Tick);
			// 
			// metroStyleManager1
			// 
			this.metroStyleManager1.Owner = this;
			this.metroStyleManager1.Style = "IAG_Green";
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 50;
			this.toolTip1.BackColor = System.Drawing.SystemColors.ControlLight;
			// 
			// mainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(545, 195);
			this.Controls.Add(this.pnlAutoBrightness);
			this.Controls.Add(this.sliBrightness);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "mainForm";
			this.Resizable = false;
			this.Style = "IAG_Green";
			this.Text = "Contoso Brightness Utility";
			this.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.mainForm_FormClosed);
			this.Load += new System.EventHandler(this.mainForm_Load);
			this.pnlAutoBrightness.ResumeLayout(false);
			this.pnlAutoBrightness.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.metroStyleManager1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private AdvControl.Slider.Slider sliBrightness;
		private System.Windows.Forms.Panel pnlAutoBrightness;
		private MetroFramework.Controls.MetroLabel metroLabel1;
		private MetroFramework.Controls.MetroToggle mToggleAutoBrightness;
		private System.Windows.Forms.Timer timerReloadBrightness;
		private MetroFramework.Components.MetroStyleManager metroStyleManager1;
		private System.Windows.Forms.ToolTip toolTip1;
	}
}
