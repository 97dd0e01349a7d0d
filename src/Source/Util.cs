/*
 * Reads the current user's wallpaper path from the registry and writes a shortcut file that points
 * at the running executable. MakeShortcut builds the file by hand with a BinaryWriter: a header
 * padded to fixed offsets, then a LinkInfo block holding the target path, then the working folder.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CommonUtil
{
	public class Util
	{
		// デスクトップの壁紙のパスを取得する  設定されていない場合は空
		public static StringBuilder GetDesktopBackImgPath()
		{
			StringBuilder strBuf = new StringBuilder();
			
			using(RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop"))
			{
				if(key != null)
				{
					strBuf.Append(key.GetValue("Wallpaper", ""));
				}
			}
			return strBuf;
		}
		
		// このソフトへのショートカット(.lnk)を作成する
		public static void MakeShortcut(string folder, string fileName)
		{
			string targetPath = Application.ExecutablePath;
			string workDir = Path.GetDirectoryName(targetPath);
			// The trailing null character ends the path inside the file.
			byte[] basePath = Encoding.Default.GetBytes(targetPath + "\0");
			
			using(BinaryWriter writer = new BinaryWriter(new FileStream(folder + @"\" + fileName, FileMode.Create, FileAccess.Write)))
			{
				// ShellLinkHeader  HasLinkInfo | HasWorkingDir | IsUnicode
				writer.Write(0x4C);
				writer.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
				writer.Write(0x02 | 0x10 | 0x80);
				// The 4-byte size, the 16-byte GUID and the 4-byte flags end at offset 0x18, so
				// zeros pad the header up to 0x3C.
				writer.Write(new byte[0x3C - 0x18]);
				writer.Write(1);	// SW_SHOWNORMAL
				writer.Write(new byte[0x4C - 0x40]);
				
				// LinkInfo  VolumeID(0x11 byte) の後にリンク先のパス、空の CommonPathSuffix
				writer.Write(0x1C + 0x11 + basePath.Length + 1);
				writer.Write(0x1C);
				writer.Write(1);	// VolumeIDAndLocalBasePath
				writer.Write(0x1C);
				writer.Write(0x1C + 0x11);
				writer.Write(0);
				writer.Write(0x1C + 0x11 + basePath.Length);
				writer.Write(0x11);
				writer.Write(3);	// DRIVE_FIXED
				writer.Write(0);
				writer.Write(0x10);
				writer.Write((byte)0);
				writer.Write(basePath);
				writer.Write((byte)0);
				
				// 作業フォルダ
				writer.Write((ushort)workDir.Length);
				writer.Write(Encoding.Unicode.GetBytes(workDir));
				writer.Write(0);
			}
		}
	}
}
