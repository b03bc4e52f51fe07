// Stands in for the Basic4ppc runtime: hands the events of controls and libraries to the program's subs.
using System;
using System.Collections;

namespace Dbasic.EnhancedControls {
	public interface IEnhancedControl {
		void AddRunTimeEvent(string eventName, string subName);
	}

	public class CEnhancedObject {
		private b4p b4p;
		public Hashtable htShemotAzamim = new Hashtable();
		private Hashtable htRunTimeEvents = new Hashtable();

		public CEnhancedObject(b4p b4p) {
			this.b4p = b4p;
		}

		// name is the control's key in htControls, eventName as in the sub's name ("click", "buttonup"...).
		public void Raise(string name, string eventName) {
			string subName = (string)htRunTimeEvents[name + "_" + eventName] ?? name + "_" + eventName;
			if (b4p.htSubs.Contains(subName)) {
				((del0)b4p.htSubs[subName])();
			}
		}

		// The handler that library objects raise: the sender is { object, eventName }.
		public void MetapelEruim(object sender, EventArgs e) {
			object[] source = (object[])sender;
			Raise((string)htShemotAzamim[source[0]], ((string)source[1]).ToLowerInvariant());
		}

		public object GetControlStringOrRef(string module, string name) {
			return b4p.htControls["__" + module + "_" + name];
		}

		public void AddRunTimeEvent(object control, string name, string eventName, string subName) {
			htRunTimeEvents[name + "_" + eventName.ToLowerInvariant()] = subName;
		}
	}
}
