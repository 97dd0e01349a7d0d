/*
 * A button that cannot take keyboard focus when clicked.
 */
using System.Windows.Forms;

namespace DesktopBarrier
{
	public class NotFoucsButton : System.Windows.Forms.Button
	{
		
		public NotFoucsButton()
		{
			SetStyle(ControlStyles.Selectable, false);
		}
	}
}
