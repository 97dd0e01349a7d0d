using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DesktopBarrier
{
partial class frmMain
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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
		this.components = new System.ComponentModel.Container();
		this.timActive = new System.Windows.Forms.Timer(this.components);
		this.palWebPage = new System.Windows.Forms.Panel();
		this.webBrowser1 = new System.Windows.Forms.WebBrowser();
		this.chkSturtupShortcut = new System.Windows.Forms.CheckBox();
		this.chkDispHide = new System.Windows.Forms.CheckBox();
		this.chkAppStartBarrier = new System.Windows.Forms.CheckBox();
		this.btnChangeSize = new System.Windows.Forms.Button();
		this.pnlDisp = new System.Windows.Forms.Panel();
		this.chkDispTopMost = new System.Windows.Forms.CheckBox();
		this.btnBarrierSetting = new DesktopBarrier.NotFoucsButton();
		this.palWebPage.SuspendLayout();
		this.pnlDisp.SuspendLayout();
		this.SuspendLayout();
		// 
		// timActive
		// 
		this.timActive.Interval = 300;
		this.timActive.Tick += new System.EventHandler(this.timActive_Tick);
		// 
		// palWebPage
		// 
		this.palWebPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.palWebPage.Controls.Add(this.webBrowser1);
		this.palWebPage.Location = new System.Drawing.Point(6, 119);
		this.palWebPage.Name = "palWebPage";
		this.palWebPage.Size = new System.Drawing.Size(501, 135);
		this.palWebPage.TabIndex = 19;
		// 
		// webBrowser1
		// 
		this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.webBrowser1.Location = new System.Drawing.Point(0, 0);
		this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
		this.webBrowser1.Name = "webBrowser1";
		this.webBrowser1.Size = new System.Drawing.Size(499, 133);
		this.webBrowser1.TabIndex = 15;
		this.webBrowser1.Url = new System.Uri("http://vendor.example/DesktopBarrier/ListDesktopBarrier.php", System.UriKind.Absolute);
		// 
		// chkSturtupShortcut
		// 
		this.chkSturtupShortcut.AutoSize = true;
		this.chkSturtupShortcut.Location = new System.Drawing.Point(6, 60);
		this.chkSturtupShortcut.Name = "chkSturtupShortcut";
		this.chkSturtupShortcut.Size = new System.Drawing.Size(200, 16);
		this.chkSturtupShortcut.TabIndex = 23;
		this.chkSturtupShortcut.Text = "パソコンの起動時にソフトを起動する。";
		this.chkSturtupShortcut.UseVisualStyleBackColor = true;
		// 
		// chkDispHide
		// 
		this.chkDispHide.AutoSize = true;
		this.chkDispHide.Location = new System.Drawing.Point(6, 97);
		this.chkDispHide.Name = "chkDispHide";
		this.chkDispHide.Size = new System.Drawing.Size(269, 16);
		this.chkDispHide.TabIndex = 24;
		this.chkDispHide.Text = "デスクトップに表示されている内容を見えない様にする";
		this.chkDispHide.UseVisualStyleBackColor = true;
		// 
		// chkAppStartBarrier
		// 
		this.chkAppStartBarrier.AutoSize = true;
		this.chkAppStartBarrier.Location = new System.Drawing.Point(6, 78);
		this.chkAppStartBarrier.Name = "chkAppStartBarrier";
		this.chkAppStartBarrier.Size = new System.Drawing.Size(168, 16);
		this.chkAppStartBarrier.TabIndex = 25;
		this.chkAppStartBarrier.Text = "ソフト起動時にバリアーを張る。";
		this.chkAppStartBarrier.UseVisualStyleBackColor = true;
		// 
		// btnChangeSize
		// 
		this.btnChangeSize.Location = new System.Drawing.Point(123, 4);
		this.btnChangeSize.Name = "btnChangeSize";
		this.btnChangeSize.Size = new System.Drawing.Size(28, 23);
		this.btnChangeSize.TabIndex = 26;
		this.btnChangeSize.Text = "－";
		this.btnChangeSize.UseVisualStyleBackColor = true;
		this.btnChangeSize.Click += new System.EventHandler(this.btnChange_Click);
		// 
		// pnlDisp
		// 
		this.pnlDisp.Controls.Add(this.btnBarrierSetting);
		this.pnlDisp.Controls.Add(this.btnChangeSize);
		this.pnlDisp.Location = new System.Drawing.Point(2, 3);
		this.pnlDisp.Name = "pnlDisp";
		this.pnlDisp.Size = new System.Drawing.Size(156, 32);
		this.pnlDisp.TabIndex = 27;
		// 
		// chkDispTopMost
		// 
		this.chkDispTopMost.AutoSize = true;
		this.chkDispTopMost.Location = new System.Drawing.Point(6, 41);
		this.chkDispTopMost.Name = "chkDispTopMost";
		this.chkDispTopMost.Size = new System.Drawing.Size(175, 16);
		this.chkDispTopMost.TabIndex = 28;
		this.chkDispTopMost.Text = "常に画面を最前面へ表示する。";
		this.chkDispTopMost.UseVisualStyleBackColor = true;
		this.chkDispTopMost.CheckedChanged += new System.EventHandler(this.chkDispTopMost_CheckedChanged);
		// 
		// btnBarrierSetting
		// 
		this.btnBarrierSetting.BackColor = System.Drawing.SystemColors.Control;
		this.btnBarrierSetting.Location = new System.Drawing.Point(4, 5);
		this.btnBarrierSetting.Name = "btnBarrierSetting";
		this.btnBarrierSetting.Size = new System.Drawing.Size(115, 23);
		this.btnBarrierSetting.TabIndex = 0;
		this.btnBarrierSetting.TabStop = false;
		this.btnBarrierSetting.Text = "バリアー";
		this.btnBarrierSetting.UseVisualStyleBackColor = false;
		this.btnBarrierSetting.Click += new System.EventHandler(this.btnBarrierSetting_Click);
		// 
		// frmMain
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6, 12);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.White;
		this.ClientSize = new System.Drawing.Size(513, 266);
		this.Controls.Add(this.chkDispTopMost);
		this.Controls.Add(this.pnlDisp);
		this.Controls.Add(this.chkAppStartBarrier);
		this.Controls.Add(this.chkDispHide);
		this.Controls.Add(this.chkSturtupShortcut);
		this.Controls.Add(this.palWebPage);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.Name = "frmMain";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "デスクトップバリアー Ver1.07";
		this.Load += new System.EventHandler(this.frmMain_Load);
		this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
		this.palWebPage.ResumeLayout(false);
		this.pnlDisp.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private NotFoucsButton btnBarrierSetting;
	private Timer timActive;
	private Panel palWebPage;
	private WebBrowser webBrowser1;
	private CheckBox chkSturtupShortcut;
	private CheckBox chkDispHide;
	private CheckBox chkAppStartBarrier;
	private Button btnChangeSize;
	private Panel pnlDisp;
	private CheckBox chkDispTopMost;
}
}
