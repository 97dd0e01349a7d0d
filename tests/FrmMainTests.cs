/*
 * Drives frmMain through xUnit tests that read its private fields by reflection and press buttons
 * by calling OnClick directly. Construction snapshots the setting file, the startup shortcut and
 * the Wallpaper registry value, then deletes the setting file so each test starts from defaults.
 * Dispose, which xUnit calls after each test, puts all three back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace DesktopBarrier.Tests
{
	// frmMain を利用者と同じ様に操作する  設定ファイル、ショートカット、壁紙の値は本物なので、各テストの後に元へ戻す
	public class FrmMainTests : IDisposable
	{
		const string DesktopKey = @"HKEY_CURRENT_USER\Control Panel\Desktop";
		static readonly string SettingFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\デスクトップバリアー\DesktopBarrierSetting.txt";
		static readonly string Shortcut = Environment.GetFolderPath(Environment.SpecialFolder.Startup) + @"\デスクトップバリアー.lnk";
		
		/// <summary>
		/// Field initializers run before the constructor body, so these snapshots are taken before
		/// the setting file is deleted below.
		/// </summary>
		readonly byte[] savedSetting = Read(SettingFile);
		readonly byte[] savedShortcut = Read(Shortcut);
		readonly object savedWallpaper = Registry.GetValue(DesktopKey, "Wallpaper", null);
		
		public FrmMainTests()
		{
			File.Delete(SettingFile);
		}
		
		public void Dispose()
		{
			Restore(SettingFile, savedSetting);
			Restore(Shortcut, savedShortcut);
			// A null snapshot means no Wallpaper value existed, so the value is removed rather
			// than written. DeleteValue with false does not throw if the value is already gone.
			if(savedWallpaper == null)
			{
				Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", true)?.DeleteValue("Wallpaper", false);
			}
			else
			{
				Registry.SetValue(DesktopKey, "Wallpaper", savedWallpaper);
			}
		}
		
		static byte[] Read(string path)
		{
			// Null stands for a missing file, which Restore turns back into a deletion.
			return File.Exists(path) ? File.ReadAllBytes(path) : null;
		}
		
		static void Restore(string path, byte[] data)
		{
			if(data == null)
			{
				File.Delete(path);
			}
			else
			{
				File.WriteAllBytes(path, data);
			}
		}
		
		static frmMain Open()
		{
			frmMain form = new frmMain();
			// Showing the form, not only constructing it, raises its Load event before the test
			// reads any control.
			form.Show();
			return form;
		}
		
		static T Get<T>(Form form, string name)
		{
			// Reads a non-public instance field by name. A misspelled name makes GetField return
			// null, and the call then throws.
			return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}
		
		static CheckBox Box(Form form, string name)
		{
			return Get<CheckBox>(form, name);
		}
		
		// NotFoucsButton は PerformClick が効かないので OnClick を直接呼ぶ
		static void Press(Control control)
		{
			control.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
		}
		
		static Control Barrier(Form form)
		{
			return Get<Control>(form, "btnBarrierSetting");
		}
		
		static readonly string[] Boxes = { "chkSturtupShortcut", "chkAppStartBarrier", "chkDispHide", "chkDispTopMost" };
		
		[Fact]
		public void StartsWithDefaultsWithoutSettingFile()
		{
			frmMain form = Open();
			Assert.Equal(new[] { true, false, false, false }, Boxes.Select(name => Box(form, name).Checked));
			form.Close();
		}
		
		[Fact]
		public void SettingsAreKeptOverClose()
		{
			frmMain form = Open();
			Box(form, "chkSturtupShortcut").Checked = false;
			Box(form, "chkDispHide").Checked = true;
			Box(form, "chkDispTopMost").Checked = true;
			form.Close();
			
			form = Open();
			Assert.Equal(new[] { false, false, true, true }, Boxes.Select(name => Box(form, name).Checked));
			form.Close();
		}
		
		[Fact]
		public void BarrierOnAndOff()
		{
			frmMain form = Open();
			// Besides the four boxes, the size button and the web panel must hide while the
			// barrier is up.
			string[] hidden = Boxes.Concat(new[] { "btnChangeSize", "palWebPage" }).ToArray();
			
			Press(Barrier(form));
			frmWall wall = Get<frmWall>(form, "dlgWall");
			Assert.Equal("バリアー解除", Barrier(form).Text);
			Assert.All(hidden, name => Assert.False(Get<Control>(form, name).Visible));
			Assert.True(wall.Visible);
			Assert.True(wall.TopMost);
			Assert.Equal(Screen.PrimaryScreen.Bounds, wall.Bounds);
			
			KeyEventArgs key = new KeyEventArgs(Keys.A);
			// OnKeyDown is invoked through Control but dispatches to frmMain's override. A handled
			// key shows that input is swallowed while the barrier is on.
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { key });
			Assert.True(key.Handled);
			
			Press(Barrier(form));
			Assert.Equal("バリアー", Barrier(form).Text);
			Assert.All(hidden, name => Assert.True(Get<Control>(form, name).Visible));
			Assert.False(wall.Visible);
			form.Close();
		}
		
		[Fact]
		public void WallShowsVeilOrWallpaper()
		{
			string image = Path.GetTempFileName();
			new Bitmap(4, 3).Save(image);
			frmMain form = Open();
			
			Press(Barrier(form));
			frmWall wall = Get<frmWall>(form, "dlgWall");
			Assert.Null(wall.BackgroundImage);
			// With chkDispHide unchecked, the wall is a faint veil with no image, and its opacity
			// is compared to three decimals.
			Assert.Equal(0.1, wall.Opacity, 3);
			Press(Barrier(form));
			
			// 壁紙が設定されていない時は画像なしで不透明
			Box(form, "chkDispHide").Checked = true;
			Registry.SetValue(DesktopKey, "Wallpaper", "");
			Press(Barrier(form));
			// dlgWall is read again after each press, so the checks apply to the wall that press
			// showed.
			wall = Get<frmWall>(form, "dlgWall");
			Assert.Null(wall.BackgroundImage);
			Assert.Equal(1.0, wall.Opacity);
			Press(Barrier(form));
			
			// Using a 4 by 3 temporary bitmap as the wallpaper lets the size check prove that the
			// wall loaded that exact file.
			Registry.SetValue(DesktopKey, "Wallpaper", image);
			Press(Barrier(form));
			wall = Get<frmWall>(form, "dlgWall");
			Assert.Equal(new Size(4, 3), wall.BackgroundImage.Size);
			Assert.Equal(ImageLayout.Stretch, wall.BackgroundImageLayout);
			Assert.Equal(1.0, wall.Opacity);
			Press(Barrier(form));
			form.Close();
			wall.BackgroundImage.Dispose();
			File.Delete(image);
		}
		
		[Fact]
		public void BarrierAtStart()
		{
			frmMain form = Open();
			Box(form, "chkAppStartBarrier").Checked = true;
			form.Close();
			
			form = Open();
			Assert.Equal("バリアー解除", Barrier(form).Text);
			Assert.True(Get<frmWall>(form, "dlgWall").Visible);
			Press(Barrier(form));
			form.Close();
		}
		
		[Fact]
		public void StartupShortcutWrittenAndRemoved()
		{
			frmMain form = Open();
			// Closing with the default settings writes the startup shortcut.
			form.Close();
			byte[] link = File.ReadAllBytes(Shortcut);
			// BinaryWriter writes ints little-endian, so the header size 0x4C appears as 4C 00 00
			// 00.
			Assert.Equal(new byte[] { 0x4C, 0, 0, 0 }, link.Take(4));
			Assert.Equal(new Guid("00021401-0000-0000-C000-000000000046"), new Guid(link.Skip(4).Take(16).ToArray()));
			// MakeShortcut stores the target path in Encoding.Default, so decoding the whole file
			// the same way exposes it.
			Assert.Contains(Application.ExecutablePath, Encoding.Default.GetString(link));
			
			form = Open();
			Box(form, "chkSturtupShortcut").Checked = false;
			form.Close();
			Assert.False(File.Exists(Shortcut));
		}
		
		[Fact]
		public void CompactAndExpand()
		{
			frmMain form = Open();
			Size size = form.Size;
			Control change = Get<Control>(form, "btnChangeSize");
			
			Press(change);
			// Compact mode sizes the form to pnlDisp plus 10 pixels of width and 40 of height.
			Assert.Equal(Get<Control>(form, "pnlDisp").Size + new Size(10, 40), form.Size);
			Assert.Equal("＋", change.Text);
			
			Press(change);
			Assert.Equal(size, form.Size);
			Assert.Equal("－", change.Text);
			form.Close();
		}
		
		[Fact]
		public void AlwaysOnTop()
		{
			frmMain form = Open();
			Box(form, "chkDispTopMost").Checked = true;
			Assert.True(form.TopMost);
			Box(form, "chkDispTopMost").Checked = false;
			Assert.False(form.TopMost);
			form.Close();
		}
	}
}
