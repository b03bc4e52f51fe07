// Stands in for the Basic4ppc FormLib library: the text alignment of a form's labels.
using System.Drawing;
using System.Windows.Forms;

namespace FormLib {
	public class FormLib {
		public readonly HorizontalAlignment alCenter = HorizontalAlignment.Center;

		public FormLib(Form form, Dbasic.b4p b4p) {
		}

		public void TextAlignment(Control control, int alignment) {
			switch ((HorizontalAlignment)alignment) {
				case HorizontalAlignment.Center: ((Label)control).TextAlign = ContentAlignment.MiddleCenter; break;
				case HorizontalAlignment.Right: ((Label)control).TextAlign = ContentAlignment.MiddleRight; break;
				default: ((Label)control).TextAlign = ContentAlignment.MiddleLeft; break;
			}
		}
	}
}
