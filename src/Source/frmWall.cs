/*
 * A borderless, topmost window that covers the primary screen while frmMain is locked. The
 * constructor stores the hide option. On Load, SetFormStyle either shows the desktop wallpaper
 * image stretched and opaque, or makes the window 10% opaque. It then sizes the window to the
 * primary screen at its origin.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using CommonUtil;


namespace DesktopBarrier
{
	public partial class frmWall : System.Windows.Forms.Form
	{
		private bool ChkDispHide;
		
		public frmWall(bool chkDispHide)
		{
			InitializeComponent();
			
			ChkDispHide = chkDispHide;
		}
		
		private void  frmWall_Load(System.Object sender, System.EventArgs e)
		{
			SetFormStyle();
		}
		
		private void SetFormStyle()
		{
			if(ChkDispHide)
			{
				this.Opacity = 100;
				
				System.Text.StringBuilder strBuf;
				strBuf = Util.GetDesktopBackImgPath();
				
				// An empty path leaves the blue BackColor showing.
				if(strBuf.Length != 0)
				{
					Bitmap img = new Bitmap(strBuf.ToString());
					this.BackgroundImage		= img;
					this.BackgroundImageLayout	= ImageLayout.Stretch;
				}
			}
			else
			{
				this.BackgroundImage = null;
				this.Opacity = 0.1;
			}
			
			int sx, sy;
			
			// Only the primary screen's bounds are used, so other monitors are not covered.
			sx = Screen.PrimaryScreen.Bounds.Width;
			sy = Screen.PrimaryScreen.Bounds.Height;
			
			Size = new System.Drawing.Size(sx, sy);
						
			Location = new System.Drawing.Point(0, 0);
			
			this.TopMost = true;
		}
	}
}
