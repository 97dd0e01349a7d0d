using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DesktopBarrier
{
partial class frmWall
{
	private IContainer components = null;
	protected override void Dispose(bool disposing)
	{
		if (disposing)
			if (components != null)
				components.Dispose();
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWall));
		this.SuspendLayout();
		// 
		// frmWall
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6, 12);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
		this.ClientSize = new System.Drawing.Size(25, 19);
		this.ControlBox = false;
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "frmWall";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.Text = "frmWall";
		this.TopMost = true;
		this.Load += new System.EventHandler(this.frmWall_Load);
		this.ResumeLayout(false);
	}
}
}
