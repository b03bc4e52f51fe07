/*
 * Lets the user reorder a list in a secondary form and write the new order back to a table. Two
 * list boxes are kept parallel: listbox1 holds the visible names, and listbox2 holds the same rows
 * as pipe-separated entries ending in a selected flag. Every move therefore swaps both lists at
 * the same index. menu46 fills them from table1 and sets label100 to "C", and an "I" mode writes
 * them into table2 instead. Confirming writes the rows back by position, restores the last-clicked
 * index, redraws the list and closes the form; cancelling only closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Dbasic {
public partial class b4p
{
/// <summary>
/// Moves the selected row up one place by swapping it with the row above in both list boxes. Index
/// 0 fails the &gt; 0 test, and so does -1 when nothing is selected. Example: with row 3 selected,
/// rows 2 and 3 are swapped and row 2 is then selected.
/// </summary>
string __main_imagebutton8_buttonup() //ignore
{
string _swapname;
string _swapentry;
string _selected;
try {
_swapname="0";
_swapentry="0";
_selected="0";
// The index travels as a culture-formatted string, and each use parses it again, reading "" as 0.
_selected=__main_listbox1.SelectedIndex.ToString(Dbasic.b4p.cul);
if ((_selected == "" ? 0d : double.Parse(_selected  ,Dbasic.b4p.cul)) >0)
 {
 // Keeps the upper row of each list before it is overwritten by the selected row.
 _swapname=__main_listbox1.Items[(int)((_selected == "" ? 0d : double.Parse(_selected  ,Dbasic.b4p.cul))-1)].ToString();
 _swapentry=__main_listbox2.Items[(int)((_selected == "" ? 0d : double.Parse(_selected  ,Dbasic.b4p.cul))-1)].ToString();
 // selectionEvent is turned off around every item write, so replacing an item does not trigger the
 // list's selection handling in the middle of a swap.
 __main_listbox1.selectionEvent = false;
 __main_listbox1.Items[(int)((_selected == "" ? 0d : double.Parse(_selected  ,Dbasic.b4p.cul))-1)]=__main_listbox1.Items[(int)((_selected == "" ? 0d : double.Parse(_selected  ,Dbasic.b4p.cul)))].ToString();
__main_listbox1.selectionEvent = true;
 __main_listbox2.selectionEvent = false;
 __main_listbox2.Items[(int)((_selected == "" ? 0d : double.Parse(_selected  ,Dbasic.b4p.cul))-1)]=__main_listbox2.Items[(int)((_selected == "" ? 0d : double.Parse(_selected  ,Dbasic.b4p.cul)))].ToString();
__main_listbox2.selectionEvent = true;
 __main_listbox1.selectionEvent = false;
 __main_listbox1.Items[(int)((_selected == "" ? 0d : double.Parse(_selected  ,Dbasic.b4p.cul)))]=_swapname;
__main_listbox1.selectionEvent = true;
 __main_listbox2.selectionEvent = false;
 __main_listbox2.Items[(int)((_selected == "" ? 0d : double.Parse(_selected  ,Dbasic.b4p.cul)))]=_swapentry;
__main_listbox2.selectionEvent = true;
 // The selection follows the moved row, so pressing the button again keeps moving the same row.
 __main_listbox1.SelectedIndex = (int)(((_selected == "" ? 0d : double.Parse(_selected  ,Dbasic.b4p.cul))-1));
 __main_listbox2.SelectedIndex = (int)(((_selected == "" ? 0d : double.Parse(_selected  ,Dbasic.b4p.cul))-1));
}
return "";
} catch (Exception e) {
ShowError(e, "_main_imagebutton8_buttonup");
return "";
}}
/// <summary>
/// Mirror of the move-up handler, swapping the selected row with the one below it unless it is the
/// last row. Example: with row 1 of 4 selected, rows 1 and 2 are swapped and row 2 is then
/// selected.
/// </summary>
string __main_imagebutton9_buttonup() //ignore
{
string _swapname;
string _swapentry;
string _selected;
try {
_swapname="0";
_swapentry="0";
_selected="0";
_selected=__main_listbox1.SelectedIndex.ToString(Dbasic.b4p.cul);
if ((_selected == "" ? 0d : double.Parse(_selected  ,Dbasic.b4p.cul)) <__main_listbox1.Items.Count-1)
 {
 _swapname=__main_listbox1.Items[(int)((_selected == "" ? 0d : double.Parse(_selected  ,Dbasic.b4p.cul))+1)].ToString();
 _swapentry=__main_listbox2.Items[(int)((_selected == "" ? 0d : double.Parse(_selected  ,Dbasic.b4p.cul))+1)].ToString();
 __main_listbox1.selectionEvent = false;
 __main_listbox1.Items[(int)((_selected == "" ? 0d : double.Parse(_selected  ,Dbasic.b4p.cul))+1)]=__main_listbox1.Items[(int)((_selected == "" ? 0d : double.Parse(_selected  ,Dbasic.b4p.cul)))].ToString();
__main_listbox1.selectionEvent = true;
 __main_listbox2.selectionEvent = false;
 __main_listbox2.Items[(int)((_selected == "" ? 0d : double.Parse(_selected  ,Dbasic.b4p.cul))+1)]=__main_listbox2.Items[(int)((_selected == "" ? 0d : double.Parse(_selected  ,Dbasic.b4p.cul)))].ToString();
__main_listbox2.selectionEvent = true;
 __main_listbox1.selectionEvent = false;
 __main_listbox1.Items[(int)((_selected == "" ? 0d : double.Parse(_selected  ,Dbasic.b4p.cul)))]=_swapname;
__main_listbox1.selectionEvent = true;
 __main_listbox2.selectionEvent = false;
 __main_listbox2.Items[(int)((_selected == "" ? 0d : double.Parse(_selected  ,Dbasic.b4p.cul)))]=_swapentry;
__main_listbox2.selectionEvent = true;
 __main_listbox1.SelectedIndex = (int)(((_selected == "" ? 0d : double.Parse(_selected  ,Dbasic.b4p.cul))+1));
 __main_listbox2.SelectedIndex = (int)(((_selected == "" ? 0d : double.Parse(_selected  ,Dbasic.b4p.cul))+1));
}
return "";
} catch (Exception e) {
ShowError(e, "_main_imagebutton9_buttonup");
return "";
}}
/// <summary>
/// Closes the order form without writing anything back, so both tables keep their previous order.
/// </summary>
string __main_imagebutton73_buttonup() //ignore
{
try {
__main_form7.close();
return "";
} catch (Exception e) {
ShowError(e, "_main_imagebutton73_buttonup");
return "";
}}
/// <summary>
/// Confirms the new order. label100 holds the mode set by the menu that opened the form, and each
/// mode has its own branch below.
/// </summary>
string __main_imagebutton72_buttonup() //ignore
{
string _counter;
string _counter1;
string _counter2;
double _1;
double _2;
double _3;
try {
if (__main_label100.Text == "I")
 {
 _counter="0";
 // List position i overwrites table2 row i, so the table takes the list's order, with parts 1 to 3
 // of the entry giving category, name and status.
 for(_1=((_counter == "" ? 0d : double.Parse(_counter  ,Dbasic.b4p.cul)));_1<=(__main_listbox2.Items.Count-1);_1+=1d)
 {
__main_table2.SetCell("category" ,(int)((_counter == "" ? 0d : double.Parse(_counter  ,Dbasic.b4p.cul))) ,__main_get_part(__main_listbox2.Items[(int)((_counter == "" ? 0d : double.Parse(_counter  ,Dbasic.b4p.cul)))].ToString() ,"1" ,"|") );
__main_table2.SetCell("name" ,(int)((_counter == "" ? 0d : double.Parse(_counter  ,Dbasic.b4p.cul))) ,__main_get_part(__main_listbox2.Items[(int)((_counter == "" ? 0d : double.Parse(_counter  ,Dbasic.b4p.cul)))].ToString() ,"2" ,"|") );
__main_table2.SetCell("status" ,(int)((_counter == "" ? 0d : double.Parse(_counter  ,Dbasic.b4p.cul))) ,__main_get_part(__main_listbox2.Items[(int)((_counter == "" ? 0d : double.Parse(_counter  ,Dbasic.b4p.cul)))].ToString() ,"3" ,"|") );
 // Part 4 is the selected flag. The flagged row's new position becomes the last-clicked and tap
 // index, so the highlight follows the moved row; for example, a flagged entry now at position 2
 // sets both to "2".
 if (__main_get_part(__main_listbox2.Items[(int)((_counter == "" ? 0d : double.Parse(_counter  ,Dbasic.b4p.cul)))].ToString() ,"4" ,"|") == "1")
 {
 var__main_plastclicked=_counter;
 var__main_ptap=_counter;
};
 _counter=((_counter == "" ? 0d : double.Parse(_counter  ,Dbasic.b4p.cul))+1).ToString(Dbasic.b4p.cul);
};
// Refilters the item list for the category named in label1, then redraws the highlight on the
// last-clicked item.
__main_filter_items(__main_get_cat_by_name(__main_label1.Text));
__main_draw_itm();
var__main_ptap1=(-1).ToString(Dbasic.b4p.cul);
};
 if (__main_label100.Text == "C")
 {
 _counter1="0";
 for(_2=((_counter1 == "" ? 0d : double.Parse(_counter1  ,Dbasic.b4p.cul)));_2<=(__main_listbox2.Items.Count-1);_2+=1d)
 {
// In category mode each entry carries code and name, and the selected flag is part 3.
__main_table1.SetCell("code" ,(int)((_counter1 == "" ? 0d : double.Parse(_counter1  ,Dbasic.b4p.cul))) ,__main_get_part(__main_listbox2.Items[(int)((_counter1 == "" ? 0d : double.Parse(_counter1  ,Dbasic.b4p.cul)))].ToString() ,"1" ,"|") );
__main_table1.SetCell("name" ,(int)((_counter1 == "" ? 0d : double.Parse(_counter1  ,Dbasic.b4p.cul))) ,__main_get_part(__main_listbox2.Items[(int)((_counter1 == "" ? 0d : double.Parse(_counter1  ,Dbasic.b4p.cul)))].ToString() ,"2" ,"|") );
 if (__main_get_part(__main_listbox2.Items[(int)((_counter1 == "" ? 0d : double.Parse(_counter1  ,Dbasic.b4p.cul)))].ToString() ,"3" ,"|") == "1")
 {
 var__main_clastclicked=_counter1;
 var__main_ctap=_counter1;
};
 _counter1=((_counter1 == "" ? 0d : double.Parse(_counter1  ,Dbasic.b4p.cul))+1).ToString(Dbasic.b4p.cul);
};
// The category picture list is rebuilt from table1's default view, with layout suspended until
// every item has been added.
__main_clist.SuspendLayout();
__main_clist.Clear();
_counter2="0";
 for(_3=((_counter2 == "" ? 0d : double.Parse(_counter2  ,Dbasic.b4p.cul)));_3<=(__main_table1.dataTable.DefaultView.Count-1);_3+=1d)
 {
 // CreateNew starts a fresh item in citem, which is then styled and added to the list through its
 // Value.
 __main_citem.CreateNew();
 __main_citem.ForeColor = -16777216;
 __main_citem.BackColor1 = -1;
 __main_citem.TextPadding = 10;
 // text_size is kept as a string, and an empty value gives a font size of 0.
 __main_citem.FontSize  = (float)(var__main_text_size == "" ? 0d : double.Parse(var__main_text_size  ,Dbasic.b4p.cul));
 __main_citem.FontStyle = "Bold";
 __main_citem.Font = "Arial";
 __main_citem.Text = (string)(__main_table1.GetCell("name" ,(int)((_counter2 == "" ? 0d : double.Parse(_counter2  ,Dbasic.b4p.cul))) ,true));
 __main_clist.Add(__main_citem.Value);
 _counter2=((_counter2 == "" ? 0d : double.Parse(_counter2  ,Dbasic.b4p.cul))+1).ToString(Dbasic.b4p.cul);
};
__main_clist.ResumeLayout();
__main_draw_cat();
var__main_ctap1=(-1).ToString(Dbasic.b4p.cul);
};
 // changed is set to "1" in both modes, whether or not the order actually moved.
 var__main_changed="1";
__main_form7.close();
return "";} catch (Exception e) {
ShowError(e, "_main_imagebutton72_buttonup");
return "";
}}
/// <summary>
/// Forwards to the menu25 handler; the three handlers below forward the same way to menus 7, 10 and
/// 12.
/// </summary>
string __main_menu39_click() //ignore
{
try {
__main_menu25_click();
return "";
} catch (Exception e) {
ShowError(e, "_main_menu39_click");
return "";
}}
string __main_menu41_click() //ignore
{
try {
__main_menu7_click();
return "";
} catch (Exception e) {
ShowError(e, "_main_menu41_click");
return "";
}}
string __main_menu43_click() //ignore
{
try {
__main_menu10_click();
return "";
} catch (Exception e) {
ShowError(e, "_main_menu43_click");
return "";
}}
string __main_menu45_click() //ignore
{
try {
__main_menu12_click();
return "";
} catch (Exception e) {
ShowError(e, "_main_menu45_click");
return "";
}}
/// <summary>
/// Opens the form in category mode. Each table1 row, in default view order, adds its name to
/// listbox1 and "code|name|flag" to listbox2. The flag is "1" only for the row matching
/// clastclicked, so the confirm handler can find that row again after reordering.
/// </summary>
string __main_menu46_click() //ignore
{
string _counter;
string _selectedflag;
double _1;
try {
__main_listbox1.Items.Clear();
__main_listbox2.Items.Clear();
_counter="0";
for(_1=((_counter == "" ? 0d : double.Parse(_counter  ,Dbasic.b4p.cul)));_1<=(__main_table1.dataTable.DefaultView.Count-1);_1+=1d)
 {
__main_listbox1.Items.Add((string)(__main_table1.GetCell("name" ,(int)((_counter == "" ? 0d : double.Parse(_counter  ,Dbasic.b4p.cul))) ,true)));
 if (CompareEqual (var__main_clastclicked,_counter))

 _selectedflag="1";
else
 _selectedflag="0";

__main_listbox2.Items.Add(((string)(__main_table1.GetCell("code" ,(int)((_counter == "" ? 0d : double.Parse(_counter  ,Dbasic.b4p.cul))) ,true))+"|"+((string)(__main_table1.GetCell("name" ,(int)((_counter == "" ? 0d : double.Parse(_counter  ,Dbasic.b4p.cul))) ,true)))+"|"+_selectedflag) );
 _counter=((_counter == "" ? 0d : double.Parse(_counter  ,Dbasic.b4p.cul))+1).ToString(Dbasic.b4p.cul);
};
// The title and the "C" mode must be set before showing, because the confirm handler reads
// label100 to choose which table to write.
__main_form7.Text = "Category Order";
__main_label100.Text = "C";
__main_form7.show();
return "";
} catch (Exception e) {
ShowError(e, "_main_menu46_click");
return "";
}}
/// <summary>
/// Stretches listbox1 down to the top of panel5 and selects the first row, so the move buttons have
/// a selection to work on straight away; dividing and multiplying by 1 leave the value unchanged.
/// </summary>
string __main_form7_show() //ignore
{
try {
__main_listbox1.Height = (int)(((double)((__main_panel5.Top/(double)1)-(__main_listbox1.Top/(double)1))*1d));
__main_listbox1.SelectedIndex = 0;
return "";
} catch (Exception e) {
ShowError(e, "_main_form7_show");
return "";
}}
/// <summary>
/// Highlights the last-clicked item in plist with a fixed back and fore colour; a value of -1 or an
/// empty list skips it.
/// </summary>
string __main_draw_itm() //ignore
{
try {
 if ((var__main_plastclicked == "" ? 0d : double.Parse(var__main_plastclicked  ,Dbasic.b4p.cul)) >-1 && __main_plist.Count >0)
 {
 __main_pitem.Value = (elleNex._pictureListItem)(__main_plist.GetItem((int)((var__main_plastclicked == "" ? 0d : double.Parse(var__main_plastclicked  ,Dbasic.b4p.cul)))));
 __main_pitem.BackColor1 = -16743936;
 __main_pitem.ForeColor = -1;
};
return "";} catch (Exception e) {
ShowError(e, "_main_draw_itm");
return "";
}}
/// <summary>
/// Applies the same highlight to clist using clastclicked, and is called after the category list
/// has been rebuilt.
/// </summary>
string __main_draw_cat() //ignore
{
try {
 if ((var__main_clastclicked == "" ? 0d : double.Parse(var__main_clastclicked  ,Dbasic.b4p.cul)) >-1 && __main_clist.Count >0)
 {
 __main_citem.Value = (elleNex._pictureListItem)(__main_clist.GetItem((int)((var__main_clastclicked == "" ? 0d : double.Parse(var__main_clastclicked  ,Dbasic.b4p.cul)))));
 __main_citem.BackColor1 = -16743936;
 __main_citem.ForeColor = -1;
};
return "";} catch (Exception e) {
ShowError(e, "_main_draw_cat");
return "";
}}}
}
