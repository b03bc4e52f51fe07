/*
 * Loads and saves the app's options as a nine-line ASCII file at Data\config.dat, and applies them
 * to the check boxes, combo boxes, backlight and list items. The same methods handle the menu and
 * button events for settings, help, the item vault and item ordering. Load, save and the path
 * writers share one stream slot in htStreams under the key "_main_c1". Each of them closes the
 * stream and removes the key before returning, so the slot is free for the next user. Many menu
 * handlers only forward to another handler, so several menu entries share one action. Table rows
 * are walked with a numeric bound, while the row index itself is kept as a string and reparsed at
 * each step.
 */
namespace Dbasic {
	public partial class b4p {
		/// <summary>
		/// Reads config.dat line by line into the check boxes and combo boxes, then sets the shared
		/// option variables from them. The line order must match what save_settings writes:
		/// checkbox1, checkbox2, checkbox3, the combobox2 index, checkbox4, the combobox3 index,
		/// then checkbox5, checkbox6 and checkbox7.
		/// </summary>
		private string __main_load_config() {
			string line = "";
			try {
				// A missing file is first created by save_settings from the controls' current
				// state, so the read below always has a file to open.
				if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, "Data\\config.dat")).ToString(cul).ToLower(cul) == "false") {
					__main_save_settings();
				}
				htStreams.Add("_main_c1", new CStreamReader(System.IO.Path.Combine(b4pdir, "Data\\config.dat"), System.Text.Encoding.ASCII));
				// A missing line becomes the marker "@eof@" instead of null, so a short file
				// causes no null reference here.
				line = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine() ?? "@eof@";
				if (LCompareEqual(line,"1")) {
					__main_checkbox1.Checked = bool.Parse("true".ToLower(cul));
				} else {
					__main_checkbox1.Checked = bool.Parse("false".ToLower(cul));
				}

				line = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine() ?? "@eof@";
				if (LCompareEqual(line,"1")) {
					__main_checkbox2.Checked = bool.Parse("true".ToLower(cul));
				} else {
					__main_checkbox2.Checked = bool.Parse("false".ToLower(cul));
				}

				line = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine() ?? "@eof@";
				if (LCompareEqual(line,"1")) {
					__main_checkbox3.Checked = bool.Parse("true".ToLower(cul));
				} else {
					__main_checkbox3.Checked = bool.Parse("false".ToLower(cul));
				}

				line = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine() ?? "@eof@";
				// An empty line selects index 0. The "@eof@" marker from a short file makes
				// double.Parse throw, and the catch below handles it.
				__main_combobox2.SelectedIndex = (int)(line == "" ? 0 : double.Parse(line, cul));
				line = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine() ?? "@eof@";
				if (LCompareEqual(line,"1")) {
					__main_checkbox4.Checked = bool.Parse("true".ToLower(cul));
				} else {
					__main_checkbox4.Checked = bool.Parse("false".ToLower(cul));
				}

				line = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine() ?? "@eof@";
				__main_combobox3.SelectedIndex = (int)(line == "" ? 0 : double.Parse(line, cul));
				line = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine() ?? "@eof@";
				if (LCompareEqual(line,"1")) {
					__main_checkbox5.Checked = bool.Parse("true".ToLower(cul));
				} else {
					__main_checkbox5.Checked = bool.Parse("false".ToLower(cul));
				}

				line = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine() ?? "@eof@";
				if (LCompareEqual(line,"1")) {
					__main_checkbox6.Checked = bool.Parse("true".ToLower(cul));
				} else {
					__main_checkbox6.Checked = bool.Parse("false".ToLower(cul));
				}

				line = ((System.IO.StreamReader)htStreams["_main_c1"]).ReadLine() ?? "@eof@";
				if (LCompareEqual(line,"1")) {
					__main_checkbox7.Checked = bool.Parse("true".ToLower(cul));
				} else {
					__main_checkbox7.Checked = bool.Parse("false".ToLower(cul));
				}

				// The stream is closed and its key removed before the values are applied, so the
				// "_main_c1" slot is free for save_settings or the path writers.
				if (htStreams.Contains("_main_c1")) {
					((IStream)htStreams["_main_c1"]).Close();
					htStreams.Remove("_main_c1");
					System.GC.Collect();
				}

				if (__main_checkbox1.Checked.ToString(cul).ToLower(cul) == "true") {
					var__main_save_on_exit = "1";
				} else {
					var__main_save_on_exit = "0";
				}

				if (__main_checkbox2.Checked.ToString(cul).ToLower(cul) == "true") {
					__main_hw.BackLightOn();
				} else {
					__main_hw.BackLightNormal();
				}

				// Bar height is fixed at 100 unless checkbox3 is set, in which case the selected
				// combobox2 entry is used. The image top is half the height minus 20, so a height
				// of 100 gives 30.
				if (__main_checkbox3.Checked.ToString(cul).ToLower(cul) == "false") {
					var__main_bar_height = "100";
					var__main_img_top = ((var__main_bar_height == "" ? 0 : double.Parse(var__main_bar_height, cul)) / 2 - 20).ToString(cul);
				} else {
					var__main_bar_height = __main_combobox2.Items[__main_combobox2.SelectedIndex].ToString();
					var__main_img_top = ((var__main_bar_height == "" ? 0 : double.Parse(var__main_bar_height, cul)) / 2 - 20).ToString(cul);
				}

				// Both branches take combobox3's current selection as the text size.
				if (__main_checkbox4.Checked.ToString(cul).ToLower(cul) == "true") {
					var__main_text_size = __main_combobox3.Items[__main_combobox3.SelectedIndex].ToString();
				} else {
					var__main_text_size = __main_combobox3.Items[__main_combobox3.SelectedIndex].ToString();
				}

				if (__main_checkbox5.Checked.ToString(cul).ToLower(cul) == "true") {
					var__main_show_dialog = "1";
				} else {
					var__main_show_dialog = "0";
				}

				return "";
			}
			catch(System.Exception eR) {
				// Closing and removing the key here keeps a failed read from leaving the
				// "_main_c1" slot taken, which would block the next add under that key.
				if (htStreams.Contains("_main_c1")) {
					((IStream)htStreams["_main_c1"]).Close();
					htStreams.Remove("_main_c1");
				}
				ShowError(eR, "_main_load_config");
			}
			return "";
		}
		/// <summary>
		/// Saves the data through save_data; menu4 and menu6 forward here.
		/// </summary>
		private string __main_menu2_click() {
			try {
				__main_save_data();
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_menu2_click");
			}
			return "";
		}
		/// <summary>
		/// Shows form6, whose buttons 62 and 63 save the settings or just close it. menu14 and
		/// menu20 forward here.
		/// </summary>
		private string __main_menu7_click() {
			try {
				__main_form6.show();
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_menu7_click");
			}
			return "";
		}
		/// <summary>
		/// Runs imagebutton5's button-up action; menu16, menu22 and menu33 forward here.
		/// </summary>
		private string __main_menu10_click() {
			try {
				__main_imagebutton5_buttonup();
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_menu10_click");
			}
			return "";
		}
		/// <summary>
		/// Closes the main form when one exists, otherwise ends the program directly. menu18 and
		/// menu24 forward here.
		/// </summary>
		private string __main_menu12_click() {
			try {
				if (mainForm != null) {
				mainForm.Close(); } else{
				CloseProgram();
				};
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_menu12_click");
			}
			return "";
		}
		/// <summary>
		/// Each forwarding handler has its own catch, but the target already catches and reports
		/// its own errors, so a fault is shown under the target's name.
		/// </summary>
		private string __main_menu4_click() {
			try {
				__main_menu2_click();
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_menu4_click");
			}
			return "";
		}
		private string __main_menu14_click() {
			try {
				__main_menu7_click();
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_menu14_click");
			}
			return "";
		}
		private string __main_menu16_click() {
			try {
				__main_menu10_click();
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_menu16_click");
			}
			return "";
		}
		private string __main_menu18_click() {
			try {
				__main_menu12_click();
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_menu18_click");
			}
			return "";
		}
		private string __main_menu6_click() {
			try {
				__main_menu2_click();
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_menu6_click");
			}
			return "";
		}
		private string __main_menu20_click() {
			try {
				__main_menu7_click();
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_menu20_click");
			}
			return "";
		}
		private string __main_menu22_click() {
			try {
				__main_menu10_click();
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_menu22_click");
			}
			return "";
		}
		private string __main_menu24_click() {
			try {
				__main_menu12_click();
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_menu24_click");
			}
			return "";
		}
		/// <summary>
		/// Fills combobox1 with every category name in table1's current view, appends the "- ITEM
		/// VAULT -" entry last, and selects the entry for the given row index.
		/// </summary>
		private string __main_fill_combo(string var__main_cat_index) {
			string index = "";
			string selectedName = "";
			double lastRow;
			double row;
			double lastItem;
			double item;
			try {
				__main_combobox1.Items.Clear();
				index = "0";
				lastRow = __main_table1.dataTable.DefaultView.Count - 1;
				// The bound "row" counts the rows, while "index", kept as a string, is the row
				// actually read; both step by one together. An empty view gives lastRow -1 and no
				// iterations.
				row = index == "" ? 0 : double.Parse(index, cul);
				for (; row <= lastRow; row += 1) {
					__main_combobox1.Items.Add((string)__main_table1.GetCell("Name", (int)(index == "" ? 0 : double.Parse(index, cul)), true));
					index = (index == "" ? 0 : double.Parse(index, cul)) + 1 + "";
				}
				__main_combobox1.Items.Add("- ITEM VAULT -");
				// The vault entry is chosen when the index is below 0 or when label5 already shows
				// the vault; an empty index counts as row 0. With three categories and index "-1",
				// the vault sits at position 3 and is selected.
				if ((var__main_cat_index == "" ? 0 : double.Parse(var__main_cat_index, cul)) > -1 && __main_label5.Text != "- ITEM VAULT -") {
					selectedName = (string)__main_table1.GetCell("name", (int)(var__main_cat_index == "" ? 0 : double.Parse(var__main_cat_index, cul)), true);
				} else {
					selectedName = "- ITEM VAULT -";
				}

				index = "0";
				lastItem = __main_combobox1.Items.Count - 1;
				item = index == "" ? 0 : double.Parse(index, cul);
				// If several entries match the name, the last match stays selected.
				for (; item <= lastItem; item += 1) {
					if (LCompareEqual(selectedName,__main_combobox1.Items[(int)(index == "" ? 0 : double.Parse(index, cul))].ToString())) {
						__main_combobox1.SelectedIndex = (int)(index == "" ? 0 : double.Parse(index, cul));
					}

					index = (index == "" ? 0 : double.Parse(index, cul)) + 1 + "";
				}
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_fill_combo");
			}
			return "";
		}
		/// <summary>
		/// Returns the "code" of the category whose name matches, scanning every row of table1's
		/// view; the last matching row wins.
		/// </summary>
		private string __main_get_cat_by_name(string var__main_name) {
			string code = "";
			string index = "";
			double lastRow;
			double row;
			try {
				code = (-1).ToString(cul);
				index = "0";
				lastRow = __main_table1.dataTable.DefaultView.Count - 1;
				row = index == "" ? 0 : double.Parse(index, cul);
				for (; row <= lastRow; row += 1) {
					if (LCompareEqual(var__main_name,(string)__main_table1.GetCell("name", (int)(index == "" ? 0 : double.Parse(index, cul)), true))) {
						code = (string)__main_table1.GetCell("code", (int)(index == "" ? 0 : double.Parse(index, cul)), true);
					}

					index = (index == "" ? 0 : double.Parse(index, cul)) + 1 + "";
				}
				// "-1" means no match. A vault name with no table row maps to the code "1000" that
				// imagebutton7 filters on. A failure returns "" instead of "-1".
				if (LCompareEqual(code,(-1).ToString(cul)) && LCompareEqual(var__main_name,"- ITEM VAULT -")) {
					code = "1000";
				}

				return code;
			}
			catch(System.Exception eR) {ShowError(eR, "_main_get_cat_by_name");
			}
			return "";
		}
		/// <summary>
		/// Filters the items to the vault code "1000", then either warns that the vault is empty or
		/// opens form2 on it.
		/// </summary>
		private string __main_imagebutton7_buttonup() {
			try {
				__main_filter_items("1000");
				if (__main_table2.dataTable.DefaultView.Count.ToString(cul) == "0") {
					System.Windows.Forms.MessageBox.Show("Your Item Vault is empty...", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				} else {
					// The last-clicked and tapped positions reset to the first row before drawing.
					// Setting label5 to the vault name makes a later fill_combo select the vault
					// entry.
					var__main_plastclicked = "0";
					var__main_ptap = var__main_plastclicked;
					__main_draw_itm();
					__main_form2.show();
					__main_label1.Text = "- ITEM VAULT -";
					__main_label2.Text = "- ITEM VAULT -";
					__main_label5.Text = "- ITEM VAULT -";
				}
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_imagebutton7_buttonup");
			}
			return "";
		}
		/// <summary>
		/// Copies the toolbar button images into the help form's images, sets one text per icon,
		/// then shows form5. menu27, menu30 and menu32 forward here, and menu26 closes the form.
		/// </summary>
		private string __main_menu25_click() {
			try {
				__main_image6.MyBitmap = this.Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_imagebutton7.MyBitmap));
				__main_image7.MyBitmap = this.Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_imagebutton1.MyBitmap));
				__main_image8.MyBitmap = this.Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_imagebutton2.MyBitmap));
				__main_image9.MyBitmap = this.Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_imagebutton3.MyBitmap));
				__main_image10.MyBitmap = this.Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_imagebutton4.MyBitmap));
				__main_label6.Text = "Item Vault:" + '\r'.ToString(cul) + '\n'.ToString(cul) + "This is an area where you can move and store Items that you don’t need on the active screen. Don’t delete it! You can restore an Item anytime you want." + '\r'.ToString(cul) + '\n'.ToString(cul) + "Copy to Vault is not recomended...";
				__main_label7.Text = "Back:" + '\r'.ToString(cul) + '\n'.ToString(cul) + "By tapping this icon you can return to the Categories screen.";
				__main_label8.Text = "New:" + '\r'.ToString(cul) + '\n'.ToString(cul) + "Tap this icon to create a new Category or Item. New Items display under the selected Category.";
				__main_label9.Text = "Edit:" + '\r'.ToString(cul) + '\n'.ToString(cul) + "With this option you can change the Item’s category / move it / copy or backup to the Vault.";
				__main_label10.Text = "Delete:" + '\r'.ToString(cul) + '\n'.ToString(cul) + "By tapping this icon you can delete an Item or an empty Category." + '\r'.ToString(cul) + '\n'.ToString(cul) + "Warning: Deletion is permanent!";
				__main_form5.show();
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_menu25_click");
			}
			return "";
		}
		private string __main_menu26_click() {
			try {
				__main_form5.close();
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_menu26_click");
			}
			return "";
		}
		private string __main_menu27_click() {
			try {
				__main_menu25_click();
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_menu27_click");
			}
			return "";
		}
		private string __main_menu30_click() {
			try {
				__main_menu25_click();
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_menu30_click");
			}
			return "";
		}
		private string __main_menu32_click() {
			try {
				__main_menu25_click();
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_menu32_click");
			}
			return "";
		}
		private string __main_menu33_click() {
			try {
				__main_menu10_click();
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_menu33_click");
			}
			return "";
		}
		/// <summary>
		/// Records the program folder in checklist.path only if that file does not exist yet. The
		/// second argument to Path.Combine starts with a backslash, so it counts as rooted and
		/// b4pdir is dropped from the file path itself.
		/// </summary>
		private string __main_save_path() {
			try {
				if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, "\\windows\\checklist.path")).ToString(cul).ToLower(cul) == "false") {
					htStreams.Add("_main_c1", new CStreamWriter(System.IO.Path.Combine(b4pdir, "\\windows\\checklist.path"), false, System.Text.Encoding.UTF8));
					((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine(b4pdir);
					if (htStreams.Contains("_main_c1")) {
						((IStream)htStreams["_main_c1"]).Close();
						htStreams.Remove("_main_c1");
						System.GC.Collect();
					}
				}

				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_save_path");
			}
			return "";
		}
		/// <summary>
		/// Same write as save_path, but unconditional. The writer opens with append false, so an
		/// existing file is overwritten. menu31 and menu35 forward here.
		/// </summary>
		private string __main_menu28_click() {
			try {
				htStreams.Add("_main_c1", new CStreamWriter(System.IO.Path.Combine(b4pdir, "\\windows\\checklist.path"), false, System.Text.Encoding.UTF8));
				((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine(b4pdir);
				if (htStreams.Contains("_main_c1")) {
					((IStream)htStreams["_main_c1"]).Close();
					htStreams.Remove("_main_c1");
					System.GC.Collect();
				}

				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_menu28_click");
			}
			return "";
		}
		private string __main_menu31_click() {
			try {
				__main_menu28_click();
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_menu31_click");
			}
			return "";
		}
		private string __main_menu35_click() {
			try {
				__main_menu28_click();
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_menu35_click");
			}
			return "";
		}
		/// <summary>
		/// Writes the nine option lines that load_config reads, then applies the same options to
		/// the live controls and list items.
		/// </summary>
		private string __main_save_settings() {
			string index = "";
			double lastPicture;
			double picture;
			double lastPictureFont;
			double pictureFont;
			double lastCategory;
			double category;
			try {
				htStreams.Add("_main_c1", new CStreamWriter(System.IO.Path.Combine(b4pdir, "Data\\config.dat"), false, System.Text.Encoding.ASCII));
				if (__main_checkbox1.Checked.ToString(cul).ToLower(cul) == "true") {
					((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("1");
				} else {
					((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("0");
				}

				if (__main_checkbox2.Checked.ToString(cul).ToLower(cul) == "true") {
					((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("1");
				} else {
					((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("0");
				}

				if (__main_checkbox3.Checked.ToString(cul).ToLower(cul) == "true") {
					((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("1");
				} else {
					((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("0");
				}

				// With checkbox3 off, the last combobox2 index is stored, so a later load selects
				// the last entry even though the bar height in use is the fixed 100.
				if (__main_checkbox3.Checked.ToString(cul).ToLower(cul) == "true") {
					((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine(__main_combobox2.SelectedIndex.ToString(cul));
				} else {
					((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine((__main_combobox2.Items.Count - 1).ToString(cul));
				}

				if (__main_checkbox4.Checked.ToString(cul).ToLower(cul) == "true") {
					((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("1");
				} else {
					((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("0");
				}

				// With checkbox4 off, index 5 is stored, matching the text-size fallback below.
				// combobox3 needs at least six entries for that index to exist.
				if (__main_checkbox4.Checked.ToString(cul).ToLower(cul) == "true") {
					((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine(__main_combobox3.SelectedIndex.ToString(cul));
				} else {
					((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("5");
				}

				if (__main_checkbox5.Checked.ToString(cul).ToLower(cul) == "true") {
					((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("1");
				} else {
					((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("0");
				}

				if (__main_checkbox6.Checked.ToString(cul).ToLower(cul) == "true") {
					((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("1");
				} else {
					((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("0");
				}

				if (__main_checkbox7.Checked.ToString(cul).ToLower(cul) == "true") {
					((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("1");
				} else {
					((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine("0");
				}

				if (htStreams.Contains("_main_c1")) {
					((IStream)htStreams["_main_c1"]).Close();
					htStreams.Remove("_main_c1");
					System.GC.Collect();
				}

				if (__main_checkbox1.Checked.ToString(cul).ToLower(cul) == "true") {
					var__main_save_on_exit = "1";
				} else {
					var__main_save_on_exit = "0";
				}

				if (__main_checkbox2.Checked.ToString(cul).ToLower(cul) == "true") {
					__main_hw.BackLightOn();
				} else {
					__main_hw.BackLightNormal();
				}

				if (__main_checkbox3.Checked.ToString(cul).ToLower(cul) == "false") {
					var__main_bar_height = "100";
					var__main_img_top = ((var__main_bar_height == "" ? 0 : double.Parse(var__main_bar_height, cul)) / 2 - 20).ToString(cul);
				} else {
					var__main_bar_height = __main_combobox2.Items[__main_combobox2.SelectedIndex].ToString();
					var__main_img_top = ((var__main_bar_height == "" ? 0 : double.Parse(var__main_bar_height, cul)) / 2 - 20).ToString(cul);
				}

				if (__main_checkbox5.Checked.ToString(cul).ToLower(cul) == "true") {
					var__main_show_dialog = "1";
				} else {
					var__main_show_dialog = "0";
				}

				// Both lists take the bar height as their row height; an empty height would give
				// 0.
				__main_clist.ItemHeight = (int)(var__main_bar_height == "" ? 0 : double.Parse(var__main_bar_height, cul));
				__main_plist.ItemHeight = (int)(var__main_bar_height == "" ? 0 : double.Parse(var__main_bar_height, cul));
				index = "0";
				lastPicture = __main_plist.Count - 1;
				picture = index == "" ? 0 : double.Parse(index, cul);
				for (; picture <= lastPicture; picture += 1) {
					// __main_pitem is pointed at each list item in turn and writes through to it,
					// so every picture gets the same image top.
					__main_pitem.Value = (elleNex._pictureListItem)__main_plist.GetItem((int)(index == "" ? 0 : double.Parse(index, cul)));
					__main_pitem.ImageTop = (int)(var__main_img_top == "" ? 0 : double.Parse(var__main_img_top, cul));
					index = (index == "" ? 0 : double.Parse(index, cul)) + 1 + "";
				}
				// Text size comes from the selected combobox3 entry when checkbox4 is set,
				// otherwise from entry 5.
				var__main_text_size = __main_combobox3.Items[__main_checkbox4.Checked ? __main_combobox3.SelectedIndex : 5].ToString();
				index = "0";
				lastPictureFont = __main_plist.Count - 1;
				pictureFont = index == "" ? 0 : double.Parse(index, cul);
				for (; pictureFont <= lastPictureFont; pictureFont += 1) {
					__main_pitem.Value = (elleNex._pictureListItem)__main_plist.GetItem((int)(index == "" ? 0 : double.Parse(index, cul)));
					__main_pitem.FontSize = (float)(var__main_text_size == "" ? 0 : double.Parse(var__main_text_size, cul));
					index = (index == "" ? 0 : double.Parse(index, cul)) + 1 + "";
				}
				index = "0";
				lastCategory = __main_clist.Count - 1;
				category = index == "" ? 0 : double.Parse(index, cul);
				for (; category <= lastCategory; category += 1) {
					__main_citem.Value = (elleNex._pictureListItem)__main_clist.GetItem((int)(index == "" ? 0 : double.Parse(index, cul)));
					__main_citem.FontSize = (float)(var__main_text_size == "" ? 0 : double.Parse(var__main_text_size, cul));
					index = (index == "" ? 0 : double.Parse(index, cul)) + 1 + "";
				}
				// The confirmation appears only when checkbox5 is set. load_config also runs this
				// method when config.dat is missing, so the message can then appear during
				// loading.
				if (LCompareEqual(var__main_show_dialog,"1")) {
					System.Windows.Forms.MessageBox.Show("Settings saved and adapted successfully", "Settings", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				}

				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_save_settings");
			}
			return "";
		}
		private string __main_imagebutton63_buttonup() {
			try {
				__main_form6.close();
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_imagebutton63_buttonup");
			}
			return "";
		}
		/// <summary>
		/// Saves the settings, changes every item in table2 with status "1" to "2", refilters to
		/// the category shown in label1, and closes form6.
		/// </summary>
		private string __main_imagebutton62_buttonup() {
			string index = "";
			double lastRow;
			double row;
			try {
				__main_save_settings();
				// The row filter is cleared first so the loop visits every row, not just the
				// current category's rows.
				__main_table2.dataTable.DefaultView.RowFilter = "";
				index = "0";
				lastRow = __main_table2.dataTable.DefaultView.Count - 1;
				row = index == "" ? 0 : double.Parse(index, cul);
				for (; row <= lastRow; row += 1) {
					if ((string)__main_table2.GetCell("status", (int)(index == "" ? 0 : double.Parse(index, cul)), true) == "1") {
						__main_table2.SetCell("status", (int)(index == "" ? 0 : double.Parse(index, cul)), "2");
					}

					index = (index == "" ? 0 : double.Parse(index, cul)) + 1 + "";
				}
				// The category code is looked up from label1's name; for the vault name with no
				// table row, this gives "1000".
				__main_filter_items(__main_get_cat_by_name(__main_label1.Text));
				__main_form6.close();
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_imagebutton62_buttonup");
			}
			return "";
		}
		/// <summary>
		/// Builds two parallel lists for the item order form: listbox1 holds the names, and
		/// listbox2 holds packed entries of category, name, status and a flag, in a form that
		/// get_part can split.
		/// </summary>
		private string __main_menu37_click() {
			string index = "";
			string selectedFlag = "";
			double lastRow;
			double row;
			try {
				__main_listbox1.Items.Clear();
				__main_listbox2.Items.Clear();
				index = "0";
				lastRow = __main_table2.dataTable.DefaultView.Count - 1;
				row = index == "" ? 0 : double.Parse(index, cul);
				for (; row <= lastRow; row += 1) {
					__main_listbox1.Items.Add((string)__main_table2.GetCell("name", (int)(index == "" ? 0 : double.Parse(index, cul)), true));
					// The flag is "1" only for the row whose position equals plastclicked. For
					// example, row 2 in category "5", named "Milk" with status "1" and with
					// plastclicked "2", gives "5|Milk|1|1".
					if (CompareEqual(var__main_plastclicked, index)) {
						selectedFlag = "1";
					} else {
						selectedFlag = "0";
					}

					__main_listbox2.Items.Add((string)__main_table2.GetCell("category", (int)(index == "" ? 0 : double.Parse(index, cul)), true) + "|" + (string)__main_table2.GetCell("name", (int)(index == "" ? 0 : double.Parse(index, cul)), true) + "|" + (string)__main_table2.GetCell("status", (int)(index == "" ? 0 : double.Parse(index, cul)), true) + "|" + selectedFlag);
					index = (index == "" ? 0 : double.Parse(index, cul)) + 1 + "";
				}
				__main_form7.Text = "Item Order";
				__main_label100.Text = "I";
				__main_form7.show();
				return "";
			}
			catch(System.Exception eR) {ShowError(eR, "_main_menu37_click");
			}
			return "";
		}
		/// <summary>
		/// Returns the part with the given one-based number from text split by a one-character
		/// separator, or "" when that part does not exist.
		/// </summary>
		private string __main_get_part(string var__main_text, string var__main_part, string var__main_separator) {
			string part = "";
			string index = "";
			string partNo = "";
			string ch = "";
			double lastChar;
			double pos;
			try {
				part = "";
				index = "0";
				partNo = "1";
				ch = "";
				index = "0";
				// Empty text gives lastChar -1, so the loop is skipped and "" is returned. A null
				// text throws on Length and also returns "" after ShowError.
				lastChar = var__main_text.Length - 1;
				pos = index == "" ? 0 : double.Parse(index, cul);
				for (; pos <= lastChar; pos += 1) {
					ch = var__main_text[(int)(index == "" ? 0 : double.Parse(index, cul))].ToString(cul);
					// partNo starts at "1" and goes up at each separator, and only characters of
					// the requested part are kept, separators excluded. For "5|Milk|1|1", part "2"
					// returns "Milk" and part "5" returns "".
					if (CompareEqual(partNo,var__main_part) && ! CompareEqual(ch,var__main_separator)) {
						part = part + ch;
					}

					if (CompareEqual(ch,var__main_separator)) {
						partNo = (partNo == "" ? 0 : double.Parse(partNo, cul)) + 1 + "";
					}

					index = (index == "" ? 0 : double.Parse(index, cul)) + 1 + "";
				}
				return part;
			}
			catch(System.Exception eR) {ShowError(eR, "_main_get_part");
			}
			return "";
		}
	}
}
