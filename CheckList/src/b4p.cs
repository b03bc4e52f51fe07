/*
 * Starts a forms application and builds its main screens. The constructor records the program
 * directory and a device flag, puts runtime settings into named thread-local slots, and then calls
 * initialize, _globals and __main_app_start in that order. Finally it runs the message loop on
 * whatever form shownForm holds. Script variables are kept as strings; numeric use parses them
 * with the invariant culture, and an empty string counts as 0. Each object the start sub creates
 * is stored under its name in htControls and, as a reverse entry, in
 * CEnhancedObject.htShemotAzamim. ShowError and CloseProgram share quitFlag, so no error prompt
 * appears once quitting has begun.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using FormLib;
using System.Threading;
using elleNex;
using Dbasic.EnhancedControls;
namespace Dbasic
{
		/// <summary>
		/// Like every script sub in this class, including _globals and __main_app_start, these
		/// delegate shapes return a string; they take zero, one or three string arguments.
		/// </summary>
		public delegate string del0();
		public delegate string del1(string a);
		public delegate string del3(string a,string b,string c);
		public partial class b4p  {
		public Hashtable htSubs = new Hashtable();
		/// <summary>
		/// CloseProgram skips closing this form but still disposes it with the other controls.
		/// ShowError closes it when the user declines to continue.
		/// </summary>
		public Dbasic.EnhancedControls.CEnhancedForm mainForm;
		/// <summary>
		/// If this is non-null after __main_app_start, the constructor hands it to Application.Run.
		/// CloseProgram resets it to null.
		/// </summary>
		public Dbasic.EnhancedControls.CEnhancedForm shownForm;
		public Dbasic.EnhancedControls.CEnhancedObject CEnhancedObject;
		/// <summary>
		/// Built with a reference to this object; the start sub uses it through GetBitmapFromString
		/// to fill the copied images.
		/// </summary>
		private Other Other;
		public CaseInsensitiveComparer caseNotCompare;
		public Comparer caseCompare;
		public CCompareNumbers numbersCompare;
		/// <summary>
		/// These three constants are all 1 and are published in thread slots. scaleY also scales
		/// the 52-pixel reserve in the panel layout of __main_app_start, so changing it moves every
		/// panel.
		/// </summary>
		public const double fixX = 1;
		public const  double fixY = 1;
		public const double scaleY = 1;
		/// <summary>
		/// Every number-to-string conversion and parse goes through the invariant culture, so
		/// values such as "-1" and decimal points do not depend on the device locale.
		/// </summary>
		public static System.Globalization.CultureInfo cul = System.Globalization.CultureInfo.InvariantCulture;
		public Color transColor = Color.Violet;
		public SolidBrush foreBrush = new SolidBrush(Color.Violet);
		/// <summary>
		/// Once set, ShowError returns true at once without prompting, so errors raised while
		/// closing stay silent.
		/// </summary>
		public bool quitFlag = false;
		/// <summary>
		/// Maps a control or object name to its instance. CloseProgram walks it to close, stop and
		/// dispose everything, then empties it.
		/// </summary>
		public CHtControls htControls = new CHtControls();
		private object[] localVars;
		public ASCIIEncoding ae = new ASCIIEncoding();
		public string dateFormat;
		public string timeFormat;
		public string sender = "";
		/// <summary>
		/// CloseProgram casts every value to IStream before closing it, so anything stored here
		/// must implement that interface.
		/// </summary>
		public Hashtable htStreams = new Hashtable();
		public string b4pdir;
		/// <summary>
		/// Holds exactly "true" or "false", because the constructor passes it to Boolean.Parse.
		/// </summary>
		public static string cPPC;
		/// <summary>
		/// Set to the thread that ran the constructor, which is also the only thread that holds the
		/// named data slots filled there.
		/// </summary>
		public Thread tdRunning;
		public Exception lastError;
		private Random rnd = new Random();
		private string[] var__main_args;
		private Dbasic.EnhancedControls.CEnhancedForm __main_form5;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label10;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label9;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label8;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label7;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label6;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image10;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image9;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image8;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image7;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image6;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu26;
		private Dbasic.EnhancedControls.CEnhancedForm __main_form2;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label2;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image14;
		private Dbasic.EnhancedControls.CEnhancedPanel __main_panel2;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton14;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton13;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton12;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton11;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image13;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton16;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton15;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image12;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image11;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu27;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu3;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu37;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu38;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu4;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu13;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu14;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu15;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu31;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu34;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu16;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu17;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu18;
		private Dbasic.EnhancedControls.CEnhancedForm __main_form3;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label5;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image15;
		private Dbasic.EnhancedControls.CEnhancedPanel __main_panel3;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton23;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton22;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image23;
		private Dbasic.EnhancedControls.CEnhancedRadioBtn __main_radiobtn2;
		private Dbasic.EnhancedControls.CEnhancedRadioBtn __main_radiobtn1;
		private Dbasic.EnhancedControls.CEnhancedCombo __main_combobox1;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label3;
		private Dbasic.EnhancedControls.CEnhancedTextBox __main_textbox1;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image22;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image21;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu30;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu5;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu6;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu19;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu20;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu21;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu35;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu36;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu22;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu23;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu24;
		private Dbasic.EnhancedControls.CEnhancedForm __main_form7;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label75;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image16;
		private Dbasic.EnhancedControls.CEnhancedPanel __main_panel5;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton73;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton9;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton8;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton72;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image73;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label100;
		private Dbasic.EnhancedControls.CEnhancedListBox __main_listbox2;
		private Dbasic.EnhancedControls.CEnhancedListBox __main_listbox1;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image72;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image71;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu39;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu40;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu41;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu42;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu43;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu44;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu45;
		private Dbasic.EnhancedControls.CEnhancedForm __main_form4;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image4;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu32;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu33;
		private Dbasic.EnhancedControls.CEnhancedForm __main_form6;
		private Dbasic.EnhancedControls.CEnhancedCheckBox __main_checkbox7;
		private Dbasic.EnhancedControls.CEnhancedCheckBox __main_checkbox6;
		private Dbasic.EnhancedControls.CEnhancedPanel __main_panel4;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton63;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton62;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image63;
		private Dbasic.EnhancedControls.CEnhancedCheckBox __main_checkbox5;
		private Dbasic.EnhancedControls.CEnhancedCheckBox __main_checkbox4;
		private Dbasic.EnhancedControls.CEnhancedCombo __main_combobox3;
		private Dbasic.EnhancedControls.CEnhancedCombo __main_combobox2;
		private Dbasic.EnhancedControls.CEnhancedCheckBox __main_checkbox3;
		private Dbasic.EnhancedControls.CEnhancedCheckBox __main_checkbox2;
		private Dbasic.EnhancedControls.CEnhancedCheckBox __main_checkbox1;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image62;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image61;
		private Dbasic.EnhancedControls.CEnhancedForm __main_form1;
		private Dbasic.EnhancedControls.CEnhancedImage __main_ch0g;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label1;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image5;
		private Dbasic.EnhancedControls.CEnhancedPanel __main_panel1;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton4;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton3;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton2;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton7;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image3;
		private Dbasic.EnhancedControls.CEnhancedImage __main_ch1;
		private Dbasic.EnhancedControls.CEnhancedImage __main_ch0;
		private Dbasic.EnhancedControls.CEnhancedTable __main_table2;
		private Dbasic.EnhancedControls.CEnhancedTable __main_table1;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton6;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton5;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_imagebutton1;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image2;
		private Dbasic.EnhancedControls.CEnhancedImage __main_image1;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu25;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu1;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu46;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu47;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu2;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu8;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu7;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu9;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu28;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu29;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu10;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu11;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_menu12;
		/// <summary>
		/// The start sub creates these four elleNex objects: the lists are attached to form1 and
		/// form2, and the item objects serve as reusable templates for list rows.
		/// </summary>
		private elleNex.selteTia __main_clist;
		private elleNex.selteTiaItem __main_citem;
		private elleNex.selteTia __main_plist;
		private elleNex.selteTiaItem __main_pitem;
		private FormLib.FormLib __main_flib;
		private System.Hardware __main_hw;
		/// <summary>
		/// The script variables below are all strings. The numeric ones are parsed where they are
		/// used, with "" read as 0.
		/// </summary>
		private string var__main_plastclicked = "";
		private string var__main_clastclicked = "";
		private string var__main_edit_type = "";
		private string var__main_edit_action = "";
		private string var__main_edit_index = "";
		private string var__main_edit_category = "";
		private string var__main_ctap1 = "";
		private string var__main_ctap2 = "";
		private string var__main_ptap1 = "";
		private string var__main_ptap2 = "";
		private string var__main_ctap = "";
		private string var__main_ptap = "";
		/// <summary>
		/// The start sub parses bar height and text size as doubles for item height and font size.
		/// It reads them after __main_load_config runs.
		/// </summary>
		private string var__main_bar_height = "";
		private string var__main_img_top = "";
		private string var__main_text_size = "";
		private string var__main_show_dialog = "";
		private string var__main_save_on_exit = "";
		private string var__main_changed = "";
		private string var__main_conn_what = "";
		private string var__main_dev_path = "";
		#region Generated Code
		/// <summary>
		/// Startup and shutdown both happen in this constructor: it returns only after the shown
		/// form's message loop ends, or after a startup error has been reported.
		/// </summary>
		public b4p(string[] args){
			try {
				CEnhancedObject = new  CEnhancedObject(this);
				Other = new Other(this);
				dateFormat = "MM/dd/yyyy";
				timeFormat = "HH:mm";
				tdRunning = Thread.CurrentThread;
				// CodeBase gives a URI. After Path.GetDirectoryName, a desktop path looks like
				// "file:\C:\app", and removing the six-character "file:\" prefix leaves "C:\app".
				// A value with only "file:" loses five characters.
				b4pdir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
				cPPC = "true";
				// A directory with no "file:" prefix leaves cPPC as "true". cPPC becomes "false"
				// only when the prefix is present and the platform is not Windows CE.
				if (b4pdir.StartsWith("file:")) {
					b4pdir = b4pdir.Remove(0,b4pdir.StartsWith("file:\\") ? 6 : 5);
					if (Environment.OSVersion.Platform != System.PlatformID.WinCE) {
						cPPC = "false";
					}
				}
				// Thread slots belong to this thread only. They are filled before initialize and
				// the start sub run, so code on this thread can read them by name.
				Thread.SetData(Thread.GetNamedDataSlot("cPPC"),Boolean.Parse(cPPC));
				Thread.SetData(Thread.GetNamedDataSlot("fixX"),fixX);
				Thread.SetData(Thread.GetNamedDataSlot("fixY"),fixY);
				Thread.SetData(Thread.GetNamedDataSlot("scaleY"),scaleY);
				Thread.SetData(Thread.GetNamedDataSlot("optimized"),true);
				Thread.SetData(Thread.GetNamedDataSlot("b4p"),this);
				Thread.SetData(Thread.GetNamedDataSlot("version"),6.9);
				var__main_args = args;
				initialize();
				// _globals must run before __main_app_start, which parses several of the string
				// variables it sets; an unset value parses as 0 through the "" check.
				_globals();
				__main_app_start();
				// Application.Run blocks until the form closes. When no form was made visible, the
				// constructor simply returns and the program ends.
				if (this.shownForm != null) {
					System.Windows.Forms.Application.Run(this.shownForm);
				}
			}
			catch(Exception ex) {
				// Reached by exceptions that escape startup or the message loop. Exceptions inside
				// __main_app_start are already handled by ShowError there.
				System.Windows.Forms.MessageBox.Show("Error loading program.\n" + ex.Message,"Basic4ppc",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error,System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
		}
		#region aSubs
		private static void Main(string[] args) 
		{
		    // All work happens in the constructor, and the instance is not kept.
		    new b4p(args);
		}
		/// <summary>
		/// A control that implements IEnhancedControl registers the event itself. Any other object
		/// is passed to CEnhancedObject together with its name.
		/// </summary>
		private void AddRuntimeEvent(string name,string eventName,string subName) {
			if (htControls[name] is IEnhancedControl) {
				((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName,subName);
			} else {
				CEnhancedObject.AddRunTimeEvent(htControls[name],name,eventName,subName);
			}
		}
		/// <summary>
		/// Treats "" and "0" as equal in either order; any other pair uses exact ordinal string
		/// equality. So ("", "0") is true, but ("0.0", "0") is false.
		/// </summary>
		public bool CompareEqual(string lSide,string rSide) {
			if (lSide == "" && rSide == "0" || lSide == "0" && rSide == "") {
				return true;
			} else {
				return lSide == rSide;
			}
		}
		/// <summary>
		/// Left-sided version: only an empty left side matches "0" on the right. So ("", "0") is
		/// true, but ("0", "") is false.
		/// </summary>
		public bool LCompareEqual(string lSide,string rSide) {
			if (lSide == "" && rSide == "0") {
				return true;
			} else {
				return lSide == rSide;
			}
		}
		/// <summary>
		/// Right-sided version: only "0" on the left matches an empty right side. So ("0", "") is
		/// true, but ("", "0") is false.
		/// </summary>
		public bool RCompareEqual(string lSide,string rSide) {
			if (lSide == "0" && rSide == "") {
				return true;
			} else {
				return lSide == rSide;
			}
		}
		/// <summary>
		/// Returns true when the program should stop, either because quitting has already begun or
		/// because the user answered No. It returns false when the user chooses to continue.
		/// </summary>
		public bool ShowError(Exception ex,string subName) {
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			if (quitFlag) {
				return true;
			}
			ArrayList al = new ArrayList();
			object o;
			// Enabled timers are switched off while the modal box is open so they cannot tick and
			// raise more prompts. Only timers that were enabled are remembered for restarting.
			foreach (DictionaryEntry de in this.htControls) {
				o = de.Value ;
				if (o is System.Windows.Forms.Timer && ((System.Windows.Forms.Timer)o).Enabled) {
					((System.Windows.Forms.Timer)o).Enabled = false;
					al.Add((System.Windows.Forms.Timer)o);
				}
			}
			if (System.Windows.Forms.MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?","Basic4ppc",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Error,System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No) {
				// On No, the remembered timers stay disabled, and closing the main form ends the
				// message loop.
				quitFlag = true;
				if (mainForm != null) {
					mainForm.Close();
				}
				return true;
			}
			// On Yes, only the timers paused above are restarted; timers that were already off
			// stay off.
			foreach (System.Windows.Forms.Timer t in al) {
				t.Enabled = true;
			}
			return false;
		}
		/// <summary>
		/// Order matters here. quitFlag is set first so failures during teardown produce no
		/// prompts. The reverse name map is cleared and streams are closed before controls are
		/// disposed.
		/// </summary>
		public void CloseProgram() {
			quitFlag = true;
			this.shownForm = null;
			if (CEnhancedObject.htShemotAzamim != null) {
				CEnhancedObject.htShemotAzamim.Clear();
			}
			foreach (DictionaryEntry deItem in htStreams) {
				((IStream)deItem.Value).Close();
			}
			htStreams.Clear();
			object o;
			foreach (DictionaryEntry deItem in htControls) {
				o = deItem.Value;
				// Secondary forms are closed, but the main form is not; its loop ends when it
				// closes. It is still disposed below like any other IDisposable entry.
				if (o is Dbasic.EnhancedControls.CEnhancedForm && o != this.mainForm) {
					((Dbasic.EnhancedControls.CEnhancedForm)o).Close();
				} else if (o is System.Windows.Forms.Timer) {
					((System.Windows.Forms.Timer)o).Enabled = false;
				}
				// Dispose failures are swallowed so that one bad control does not stop the rest of
				// the teardown loop.
				try {
					if (o != null && o is System.IDisposable) {
						((System.IDisposable)o).Dispose();
					}
				} catch {
				}
			}
			htControls.Clear();
			System.GC.Collect();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		#endregion
		
		/// <summary>
		/// Resets every script variable to its starting string. Expressions such as ((-1) * 1)
		/// produce "-1", and the tap markers become "-3", "-4", "-5" and "-6".
		/// </summary>
		private string _globals() {
		{  var__main_plastclicked = ((-1) * 1).ToString( cul);
			var__main_clastclicked = ((-1) * 1).ToString( cul);
			var__main_edit_type = "0";
			var__main_edit_action = "0";
			var__main_edit_index = "0";
			var__main_edit_category = "0";
			var__main_ctap1 = ((-3) * 1).ToString( cul);
			var__main_ctap2 = ((-4) * 1).ToString( cul);
			var__main_ptap1 = ((-5) * 1).ToString( cul);
			var__main_ptap2 = ((-6) * 1).ToString( cul);
			var__main_ctap = ((-1) * 1).ToString( cul);
			var__main_ptap = ((-1) * 1).ToString( cul);
			var__main_bar_height = "0";
			var__main_img_top = "0";
			var__main_text_size = "0";
			var__main_show_dialog = "0";
			var__main_save_on_exit = "0";
			var__main_changed = "0";
			var__main_conn_what = ((-1) * 1).ToString( cul);
			var__main_dev_path = "";
			}  
			
			return "";
		}
#region mainAppCode 
		/// <summary>
		/// Creates the list and helper objects, copies shared artwork, loads the two CSV tables and
		/// configuration, fills the category list, lays out the panels and shows the first forms.
		/// Any exception is reported through ShowError under the name "_main_app_start".
		/// </summary>
		private string __main_app_start() {
			try {
				// If this name was registered by an earlier run, the old object is removed from
				// the reverse map first, so it does not leave a stale entry when the new instance
				// replaces it.
				if (htControls["__main_clist"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_clist"]);
				}
				// The list's host control is looked up by module and name ("main", "form1"). Its
				// Click events are routed to CEnhancedObject.MetapelEruim, the same handler plist
				// uses.
				__main_clist = new elleNex.selteTia((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main",@"form1"));
				htControls["__main_clist"] = __main_clist;
				CEnhancedObject.htShemotAzamim[__main_clist] = "__main_clist";
				__main_clist.Click += new EventHandler(CEnhancedObject.MetapelEruim);
				if (htControls["__main_citem"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_citem"]);
				}
				// The item object gets no event handler; it is only refilled and added to the list
				// in the loop below.
				__main_citem = new elleNex. selteTiaItem();
				htControls["__main_citem"] = __main_citem;
				CEnhancedObject.htShemotAzamim[__main_citem] = "__main_citem";
				if (htControls["__main_plist"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_plist"]);
				}
				__main_plist = new elleNex.selteTia((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main",@"form2"));
				htControls["__main_plist"] = __main_plist;
				CEnhancedObject.htShemotAzamim[__main_plist] = "__main_plist";
				__main_plist.Click += new EventHandler(CEnhancedObject.MetapelEruim);
				if (htControls["__main_pitem"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_pitem"]);
				}
				__main_pitem = new elleNex. selteTiaItem();
				htControls["__main_pitem"] = __main_pitem;
				CEnhancedObject.htShemotAzamim[__main_pitem] = "__main_pitem";
				if (htControls["__main_hw"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_hw"]);
				}
				__main_hw = new System.Hardware();
				htControls["__main_hw"] = __main_hw;
				CEnhancedObject.htShemotAzamim[__main_hw] = "__main_hw";
				if (htControls["__main_flib"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_flib"]);
				}
				// FormLib receives Form1 and this program object. It is then used to center the
				// captions of four labels, one of them on a form.
				__main_flib = new FormLib.FormLib((System.Windows.Forms.Form)CEnhancedObject.GetControlStringOrRef("main",@"Form1"),this); 
				htControls["__main_flib"] = __main_flib;
				CEnhancedObject.htShemotAzamim[__main_flib] = "__main_flib";
				__main_flib.TextAlignment((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main",@"label1"),(int)__main_flib.alCenter);
				__main_flib.TextAlignment((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main",@"label2"),(int)__main_flib.alCenter);
				__main_flib.TextAlignment((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main",@"label5"),(int)__main_flib.alCenter);
				__main_flib.TextAlignment((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main",@"label75"),(int)__main_flib.alCenter);
				__main_form3.BackColor = Color.FromArgb(100,106,120);
				// Each target gets its own copy of the source bitmap, made with new Bitmap, before
				// conversion. image1, image2 and image3 feed the x1, x2 and x3 images of four
				// forms; image5 feeds image14 to image16; imagebutton1 to imagebutton6 feed
				// imagebutton11 to imagebutton16.
				__main_image11.MyBitmap = Other.GetBitmapFromString(new Bitmap(__main_image1.MyBitmap));
				__main_image12.MyBitmap = Other.GetBitmapFromString(new Bitmap(__main_image2.MyBitmap));
				__main_image13.MyBitmap = Other.GetBitmapFromString(new Bitmap(__main_image3.MyBitmap));
				__main_image21.MyBitmap = Other.GetBitmapFromString(new Bitmap(__main_image1.MyBitmap));
				__main_image22.MyBitmap = Other.GetBitmapFromString(new Bitmap(__main_image2.MyBitmap));
				__main_image23.MyBitmap = Other.GetBitmapFromString(new Bitmap(__main_image3.MyBitmap));
				__main_image61.MyBitmap = Other.GetBitmapFromString(new Bitmap(__main_image1.MyBitmap));
				__main_image62.MyBitmap = Other.GetBitmapFromString(new Bitmap(__main_image2.MyBitmap));
				__main_image63.MyBitmap = Other.GetBitmapFromString(new Bitmap(__main_image3.MyBitmap));
				__main_image71.MyBitmap = Other.GetBitmapFromString(new Bitmap(__main_image1.MyBitmap));
				__main_image72.MyBitmap = Other.GetBitmapFromString(new Bitmap(__main_image2.MyBitmap));
				__main_image73.MyBitmap = Other.GetBitmapFromString(new Bitmap(__main_image3.MyBitmap));
				__main_image14.MyBitmap = Other.GetBitmapFromString(new Bitmap(__main_image5.MyBitmap));
				__main_image15.MyBitmap = Other.GetBitmapFromString(new Bitmap(__main_image5.MyBitmap));
				__main_image16.MyBitmap = Other.GetBitmapFromString(new Bitmap(__main_image5.MyBitmap));
				__main_imagebutton11.MyBitmap = Other.GetBitmapFromString(new Bitmap(__main_imagebutton1.MyBitmap));
				__main_imagebutton12.MyBitmap = Other.GetBitmapFromString(new Bitmap(__main_imagebutton2.MyBitmap));
				__main_imagebutton13.MyBitmap = Other.GetBitmapFromString(new Bitmap(__main_imagebutton3.MyBitmap));
				__main_imagebutton14.MyBitmap = Other.GetBitmapFromString(new Bitmap(__main_imagebutton4.MyBitmap));
				__main_imagebutton15.MyBitmap = Other.GetBitmapFromString(new Bitmap(__main_imagebutton5.MyBitmap));
				__main_imagebutton16.MyBitmap = Other.GetBitmapFromString(new Bitmap(__main_imagebutton6.MyBitmap));
				// These reassign the same tap-marker values that _globals already set.
				var__main_ctap1 = ((-3) * 1).ToString( cul);
				var__main_ctap2 = ((-4) * 1).ToString( cul);
				var__main_ptap1 = ((-5) * 1).ToString( cul);
				var__main_ptap2 = ((-6) * 1).ToString( cul);
				// Loads the CSV files using ';' as the separator, taken from the first character
				// of ";", with both flags true. Rows of table1 supply category names, and "name"
				// is read for each row below.
				__main_table1.LoadCSV("data\\categories.csv",";"[0],bool.Parse("true".ToLower( cul)),bool.Parse("True".ToLower( cul)));
				__main_table2.LoadCSV("data\\items.csv",";"[0],bool.Parse("true".ToLower( cul)),bool.Parse("True".ToLower( cul)));
				// Must run before the parsing below, which reads bar height and text size from the
				// script variables.
				__main_load_config();
				__main_save_path();
				// An empty bar height gives an item height of 0; otherwise the string is parsed
				// and truncated to an int.
				__main_clist.ItemHeight = (int)(var__main_bar_height == "" ? 0 : double.Parse(var__main_bar_height, cul));
				__main_clist.Top = 100;
				__main_clist.Left = 0 * 0;
				__main_clist.Width = (int)(1 * 480);
				__main_clist.BackColor = Color.FromArgb(100,106,120).ToArgb();
				// Layout is suspended while the rows are added and resumed after the loop.
				__main_clist.SuspendLayout();
				string loop1vars;
				string loop1vare;
				loop1vars = "0";
				// The loop's upper bound is Count - 1 as a string. With 3 rows, the bound is "2"
				// and i runs 0, 1, 2. With no rows, the bound is "-1" and no item is added.
				loop1vare = (__main_table1.dataTable.DefaultView.Count - 1).ToString( cul);
				for (double i = (loop1vars == "" ? 0 : double.Parse(loop1vars, cul)); i <= (loop1vare == "" ? 0 : double.Parse(loop1vare, cul)); i += 1) {
					// CreateNew resets the shared item object on each pass. Its properties are
					// then set and its Value added, so one template yields every row.
					__main_citem.CreateNew();
					__main_citem.ForeColor = -16777216;
					__main_citem.BackColor1 = -1;
					__main_citem.TextPadding = 10;
					__main_citem.FontSize = (float)(var__main_text_size == "" ? 0 : double.Parse(var__main_text_size, cul));
					__main_citem.FontStyle = "Bold";
					__main_citem.Font = "Arial";
					__main_citem.Text = (string)__main_table1.GetCell("name",(int)i,true);
					__main_clist.Add(__main_citem.Value);
					
				}
				__main_clist.ResumeLayout();
				// The first category, row 0, is marked as both last-clicked and tapped before
				// __main_print_categ runs.
				var__main_clastclicked = "0";
				var__main_ctap = "0";
				__main_print_categ();
				__main_plist.ItemHeight = (int)(var__main_bar_height == "" ? 0 : double.Parse(var__main_bar_height, cul));
				__main_plist.Top = 100;
				__main_plist.Left = 0 * 0;
				__main_plist.Width = (int)(1 * 480);
				__main_plist.BackColor = Color.FromArgb(100,106,120).ToArgb();
				// Places each panel 80 pixels above the screen height minus a 52-pixel reserve.
				// For a 640-pixel screen, that is 640 - 52 - 80 = 508.
				__main_panel1.Top = (int)(((((double)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52 * scaleY)/(double)(1)) - Convert.ToInt32( 80)) *  1));
				__main_panel2.Top = (int)(((((double)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52 * scaleY)/(double)(1)) - Convert.ToInt32( 80)) *  1));
				__main_panel3.Top = (int)(((((double)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52 * scaleY)/(double)(1)) - Convert.ToInt32( 80)) *  1));
				__main_panel4.Top = (int)(((((double)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52 * scaleY)/(double)(1)) - Convert.ToInt32( 80)) *  1));
				__main_panel5.Top = (int)(((((double)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52 * scaleY)/(double)(1)) - Convert.ToInt32( 80)) *  1));
				// Each list fills the space from its own Top down to panel1. With clist at 100 and
				// panel1 at 508, the height is 408.
				__main_clist.Height = (int)((((double)(__main_panel1.Top/1)) - __main_clist.Top) * 1);
				__main_plist.Height = (int)((((double)(__main_panel1.Top/1)) - __main_plist.Top) * 1);
				__main_listbox1.Height = (int)((((double)(__main_panel1.Top/1)) - (__main_listbox1.Top/1)) * 1);
				// Centers image4 vertically in the screen height minus 52. For a 640-pixel screen
				// and a 100-pixel image, that is 588 / 2 - 100 / 2 = 244.
				__main_image4.Top = (int)(((((double)((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52 * scaleY)/(double)(1)) / (double)(2)) - ((double)(__main_image4.Height / 1) / (double)(2))) *  1));
				__main_draw_cat();
				__main_form1.show();
				// Checked.ToString gives "True" or "False", which is lowered before comparing.
				// When checkbox7 is ticked, form4 is shown after form1.
				if ((__main_checkbox7.Checked.ToString( cul)).ToLower(cul) == "true") {
				
					__main_form4.show();
				}
				} catch (Exception e) {
					this.ShowError(e,"_main_app_start");
				}
				// Like every script sub, this returns an empty string, whether or not an error was
				// reported.
				return "";
			}
#endregion
#region mainUserSubs 
#endregion
#endregion
	}
}
