/*
 * Keeps four option checkboxes in a binary settings file under the common application data folder,
 * and switches the window between a settings view and a locked "barrier" view. Load reads the
 * settings and can lock straight away. FormClosed updates the startup shortcut and writes the
 * settings back. btnBarrierSetting_Click toggles AppliMode: locking shows a frmWall over the
 * screen and starts timActive, and unlocking stops the timer and closes that wall. The timer
 * handler reaches the same dlgWall, so it must only run while a wall exists.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using CommonUtil;

namespace DesktopBarrier
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// The file holds one byte per field, written and read in this declared order, so a new
		/// field needs matching Write and Read calls appended at the end of both lists.
		/// </summary>
		[Serializable]
		public struct DesktopBarrierSetting
		{
			public bool	chkSturtupShortcut;
			public bool	chkAppStartBarrier;
			public bool	chkDispHide;
			public bool chkDispTopMost;
		}
		
		public frmMain()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Any failure here falls to the defaults: no folder, no file, or a file shorter than four
		/// bytes (EndOfStreamException).
		/// </summary>
		private void  frmMain_Load(System.Object sender, System.EventArgs e)
		{
			// 全ユーザー共通の特殊フォルダを取得する  ユーザー間で　共有情報をコントロールできる
			string appDataPath;
			appDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\デスクトップバリアー\";
			
			string settingFilePath;
			settingFilePath = appDataPath + @"DesktopBarrierSetting.txt";
			
			try
			{
				// ファイルストリームを開く
				FileStream fileStreamIn = new FileStream(settingFilePath, FileMode.Open, FileAccess.Read);
				
				// 設定値を読み込むオブジェクト
				BinaryReader readerIn = new BinaryReader(fileStreamIn);
				
				// 設定値を読み込んで構造体を再構築する
				DesktopBarrierSetting state;
				// This read order must match the write order in frmMain_FormClosed.
				state.chkSturtupShortcut	= readerIn.ReadBoolean();
				state.chkAppStartBarrier	= readerIn.ReadBoolean();
				state.chkDispHide			= readerIn.ReadBoolean();
				state.chkDispTopMost		= readerIn.ReadBoolean();
				
				chkSturtupShortcut.Checked	= state.chkSturtupShortcut;
				chkAppStartBarrier.Checked	= state.chkAppStartBarrier;
				// Checking this raises CheckedChanged, which makes the form TopMost.
				chkDispTopMost.Checked		= state.chkDispTopMost;
				chkDispHide.Checked			= state.chkDispHide;
				
				// ファイルストリームを閉じる
				fileStreamIn.Close();
			}
			catch
			{
				// Defaults: startup shortcut on, all other options off.
				chkSturtupShortcut.Checked	= true;
				chkAppStartBarrier.Checked	= false;
				chkDispHide.Checked			= false;
				chkDispTopMost.Checked		= false;
			}
			SetStyle(ControlStyles.Selectable, false);
			
			if(chkAppStartBarrier.Checked)
			{
				// Locks at once. The handler ignores sender and e, so nulls are fine.
				btnBarrierSetting_Click(null, null);
			}
		}
		
		enum eAppMode : int
		{
			NotLock = 0
			, Locked = 1
		}
		
		/// <summary>
		/// Full window size saved before collapsing and restored on expanding.
		/// </summary>
		public System.Drawing.Size	FrmMainSize;
		/// <summary>
		/// An int field starts at 0, so the form begins as eAppMode.NotLock.
		/// </summary>
		private int AppliMode;
		
		private void  frmMain_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if(chkSturtupShortcut.Checked)
			{
				Util.MakeShortcut(Environment.GetFolderPath(System.Environment.SpecialFolder.Startup), "デスクトップバリアー.lnk");
			}
			else
			{
				File.Delete(Environment.GetFolderPath(System.Environment.SpecialFolder.Startup) 
					+ @"\" + @"デスクトップバリアー.lnk");
			}
			
			try
			{
				DesktopBarrierSetting state;
				state.chkSturtupShortcut	= this.chkSturtupShortcut.Checked;
				state.chkAppStartBarrier	= this.chkAppStartBarrier.Checked;
				state.chkDispHide			= this.chkDispHide.Checked;
				state.chkDispTopMost		= this.chkDispTopMost.Checked;
				
				// 全ユーザー共通の特殊フォルダを取得する  ユーザー間で　共有情報をコントロールできる
				string appDataPath;
				// The folder is created here because Load may have found nothing yet.
				appDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\デスクトップバリアー\";
				
				//設定フォルダが存在しない場合作成する
				System.IO.Directory.CreateDirectory(appDataPath);
				
				
				string settingFilePath;
				settingFilePath = appDataPath + @"DesktopBarrierSetting.txt";
				
				// ファイルストリームを開く
				FileStream fileStreamOut = new FileStream(settingFilePath, FileMode.Create, FileAccess.Write);
				
				// 設定値を書き込むオブジェクト
				BinaryWriter writerOut = new BinaryWriter(fileStreamOut);
				
				// 設定値をファイルに保存する
				writerOut.Write(state.chkSturtupShortcut);
				writerOut.Write(state.chkAppStartBarrier);
				writerOut.Write(state.chkDispHide);
				writerOut.Write(state.chkDispTopMost);
				writerOut.Flush();
				
				// ファイルストリームを閉じる
				fileStreamOut.Close();
			}
			catch(System.Exception)
			{
			}
		}
		
		private void  btnBarrierSetting_Click(System.Object sender, System.EventArgs e)
		{
			
			if(AppliMode == (int)eAppMode.Locked)
			{
				// The timer stops before dlgWall closes, because its Tick handler uses dlgWall.
				timActive.Enabled = false;
				
				btnBarrierSetting.Text = "バリアー";
				AppliMode = (int)eAppMode.NotLock;
				
				this.FormBorderStyle = FormBorderStyle.FixedDialog;
				this.AllowTransparency = false;
				
				palWebPage.Visible = true;
				chkSturtupShortcut.Visible = true;
				chkAppStartBarrier.Visible = true;
				chkDispHide.Visible = true;
				btnChangeSize.Visible = true;
				chkDispTopMost.Visible = true;
				
				// If always-on-top is checked, TopMost stays true after unlocking.
				if (!chkDispTopMost.Checked)
				{
					this.TopMost = false;
				}
				
				dlgWall.Close();
			}
			
			else if(AppliMode == (int)eAppMode.NotLock)
			{
				btnBarrierSetting.Text = "バリアー解除";
				AppliMode = (int)eAppMode.Locked;
				
				this.FormBorderStyle = FormBorderStyle.None;
				// With BackColor White, the form background becomes see-through. Only
				// btnBarrierSetting stays visible, because its background is SystemColors.Control.
				this.TransparencyKey = Color.White;
				
				palWebPage.Visible = false;
				chkSturtupShortcut.Visible = false;
				chkAppStartBarrier.Visible = false;
				chkDispHide.Visible = false;
				btnChangeSize.Visible = false;
				chkDispTopMost.Visible = false;
				
				// A new wall is made on each lock, and it gets the current hide option.
				dlgWall = new frmWall(chkDispHide.Checked);
				dlgWall.Show();
				timActive.Enabled	= true;
				this.TopMost = true;
			}
		}
		
		/// <summary>
		/// Every 300 ms while locked, when the main form lacks focus, both forms are set TopMost
		/// again.
		/// </summary>
		private void  timActive_Tick(System.Object sender, System.EventArgs e)
		{
			if(this.Focused == false)
			{
				dlgWall.TopMost = true;
				this.TopMost = true;
			}
		}
		
		frmWall dlgWall;
		
		private void  frmMain_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(AppliMode == (int)eAppMode.Locked)
			{
				// While locked, key presses reaching the form are marked handled.
				e.Handled = true;
			}
		}
		
		/// <summary>
		/// The button text holds the state. "－" collapses to the panel size plus a margin, for
		/// example 156x32 becomes 166x72. "＋" restores FrmMainSize.
		/// </summary>
		private void btnChange_Click(System.Object sender, System.EventArgs e)
		{
			if(btnChangeSize.Text == "＋")
			{
				Size = FrmMainSize;
				btnChangeSize.Text = "－";
			}
			else if(btnChangeSize.Text == "－")
			{
				FrmMainSize = Size;
				
				Size = new Size(pnlDisp.Size.Width + 10, pnlDisp.Size.Height + 40);
				
				btnChangeSize.Text = "＋";
			}
		}
		
		private void chkDispTopMost_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if(chkDispTopMost.Checked)
			{
				this.TopMost = true;
			}
			else
			{
				this.TopMost = false;
			}

		}
	}
}
