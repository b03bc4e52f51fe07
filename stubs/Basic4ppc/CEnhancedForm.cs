// Stands in for the Basic4ppc runtime: a form of the program, filling the screen as on the device.
using System.Drawing;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls {
	public class CEnhancedForm : Form, IEnhancedControl {
		private b4p b4p;
		public string name;
		public Graphics graphics;

		public CEnhancedForm(b4p b4p) {
			this.b4p = b4p;
			StartPosition = FormStartPosition.Manual;
			Location = Point.Empty;
			ClientSize = new Size(480, (int)(Screen.PrimaryScreen.Bounds.Height - 52 * Dbasic.b4p.scaleY));
			BackgroundImage = new Bitmap(ClientSize.Width, ClientSize.Height);
			graphics = Graphics.FromImage(BackgroundImage);
		}

		public void AddEvents() {
			FormClosing += delegate(object sender, FormClosingEventArgs e) {
				if (b4p.quitFlag) {
					return;
				}
				b4p.CEnhancedObject.Raise(name, "close");
				if (this != b4p.mainForm && !b4p.quitFlag) {
					e.Cancel = true;
					Hide();
				}
			};
			FormClosed += delegate {
				if (this == b4p.mainForm) {
					b4p.CloseProgram();
				}
			};
		}

		public void AddRunTimeEvent(string eventName, string subName) {
			b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
		}

		// The first form shown is the main form; the form shown last is on top.
		public void show() {
			if (b4p.mainForm == null) {
				b4p.mainForm = this;
			}
			b4p.shownForm = this;
			Show();
			// the menu bar, added after the form was made, must not take from the screen's client area
			ClientSize = BackgroundImage.Size;
			BringToFront();
			Activate();
			b4p.CEnhancedObject.Raise(name, "show");
		}

		// Hides the form so it can be shown again; on the main form ends the program.
		public void close() {
			Close();
		}
	}
}
