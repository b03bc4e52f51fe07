// Stands in for the Basic4ppc runtime: the controls that the program's forms hold.
using System.Drawing;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls {
	public class CEnhancedLabel : Label {
		public string name;

		public CEnhancedLabel(b4p b4p) {
		}

		public bool MyEnabled {
			get { return Enabled; }
			set { Enabled = value; }
		}

		public bool Transparent {
			get { return BackColor == Color.Transparent; }
			set {
				if (value) {
					BackColor = Color.Transparent;
				}
			}
		}
	}

	public class CEnhancedImage : PictureBox, IEnhancedControl {
		private b4p b4p;
		public string name;

		public CEnhancedImage(b4p b4p) {
			this.b4p = b4p;
		}

		public Bitmap MyBitmap {
			get { return (Bitmap)Image; }
			set { Image = value; }
		}

		public string MyImageMode {
			set { SizeMode = ImageMode(value); }
		}

		internal static PictureBoxSizeMode ImageMode(string mode) {
			switch (mode) {
				case "cCenterImage": return PictureBoxSizeMode.CenterImage;
				case "cStretchImage": return PictureBoxSizeMode.StretchImage;
				default: return PictureBoxSizeMode.Normal;
			}
		}

		public void AddEvents() {
			Click += delegate { b4p.CEnhancedObject.Raise(name, "click"); };
		}

		public void AddRunTimeEvent(string eventName, string subName) {
			b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
		}
	}

	public class CEnhancedImageButton : PictureBox, IEnhancedControl {
		private b4p b4p;
		public string name;

		public CEnhancedImageButton(b4p b4p) {
			this.b4p = b4p;
		}

		public Bitmap MyBitmap {
			get { return (Bitmap)Image; }
			set { Image = value; }
		}

		public string imageMode {
			set { SizeMode = CEnhancedImage.ImageMode(value); }
		}

		public bool Transparent {
			get { return BackColor == Color.Transparent; }
			set {
				if (value) {
					BackColor = Color.Transparent;
				}
			}
		}

		public void AddEvents() {
			MouseUp += delegate { b4p.CEnhancedObject.Raise(name, "buttonup"); };
		}

		public void AddRunTimeEvent(string eventName, string subName) {
			b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
		}
	}

	public class CEnhancedPanel : Panel {
		public string name;

		public CEnhancedPanel(b4p b4p) {
		}

		/// <summary>
		/// Wires no events, unlike the Basic4ppc panel, whose mouse events reach the program's
		/// subs.
		/// </summary>
		public void AddEvents() {
		}
	}

	public class CEnhancedRadioBtn : RadioButton {
		public string name;

		public CEnhancedRadioBtn(b4p b4p) {
		}

		public void AddEvents() {
		}
	}

	public class CEnhancedCheckBox : CheckBox {
		public string name;

		public CEnhancedCheckBox(b4p b4p) {
		}

		/// <summary>
		/// Wires no Click, unlike the Basic4ppc check box, so ticking it runs no sub.
		/// </summary>
		public void AddEvents() {
		}
	}

	public class CEnhancedCombo : ComboBox {
		public string name;

		public CEnhancedCombo(b4p b4p) {
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		public void AddEvents() {
		}
	}

	public class CEnhancedListBox : ListBox {
		public string name;
		public bool selectionEvent = true;

		public CEnhancedListBox(b4p b4p) {
		}

		/// <summary>
		/// SelectionChanged is never raised, whatever selectionEvent holds, unlike the Basic4ppc
		/// list box.
		/// </summary>
		public void AddEvents() {
		}
	}

	public class CEnhancedTextBox : TextBox {
		public string name;

		public CEnhancedTextBox(b4p b4p) {
		}

		public bool multiline {
			get { return Multiline; }
			set { Multiline = value; }
		}

		public void AddEvents() {
		}
	}
}
