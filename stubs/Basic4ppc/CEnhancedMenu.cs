// Stands in for the Basic4ppc runtime: a menu item on a form's menu bar or under another item.
using System.Windows.Forms;

namespace Dbasic.EnhancedControls {
	public class CEnhancedMenu : MenuItem, IEnhancedControl {
		private b4p b4p;
		public string name;

		public CEnhancedMenu(b4p b4p) {
			this.b4p = b4p;
		}

		public void AddToObject(string parent) {
			Form form = b4p.htControls[parent] as Form;
			if (form == null) {
				((MenuItem)b4p.htControls[parent]).MenuItems.Add(this);
				return;
			}
			if (form.Menu == null) {
				form.Menu = new MainMenu();
			}
			form.Menu.MenuItems.Add(this);
		}

		public void AddEvents() {
			Click += delegate { b4p.CEnhancedObject.Raise(name, "click"); };
		}

		public void AddRunTimeEvent(string eventName, string subName) {
			b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
		}
	}
}
