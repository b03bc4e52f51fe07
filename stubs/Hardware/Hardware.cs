// Stands in for the Basic4ppc Hardware library, which drives the device's backlight: here it keeps the state asked for.
namespace System {
	public class Hardware {
		public bool backLightOn;

		public void BackLightOn() {
			backLightOn = true;
		}

		public void BackLightNormal() {
			backLightOn = false;
		}
	}
}
