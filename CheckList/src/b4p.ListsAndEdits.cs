/*
 * Handles the screens of a two-level checklist: a category list and an item list, each backed by
 * its own table, with one text-entry form used to add, rename, move and delete entries. Selection
 * state and double-tap state are kept in string fields that hold numbers, where an empty string is
 * read as 0; the click handlers, the edit launchers and the confirm handler all share these
 * fields. An edit button calls modi, which stores the edit kind, action, index and category code
 * in fields, and the confirm button later reads those fields to change the tables and the lists.
 * Edits set a changed flag, which save_data checks before it writes both tables to CSV files.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dbasic;

namespace Dbasic
{
	public partial class b4p{
/// <summary>
/// Highlights the clicked category and opens its items on a second tap in a row. A previous
/// highlight, if there is one, is first set back to the colours that new items get in filter_items.
/// The clicked item then gets the highlight colours, and its index becomes clastclicked.
/// </summary>
private string  __main_clist_click()
{
try {
if (!LCompareEqual (var__main_clastclicked , (-1 ).ToString (cul ))){
__main_citem .Value =(elleNex ._pictureListItem )__main_clist .GetItem ((int)((var__main_clastclicked ==""?0:double.Parse (var__main_clastclicked ,cul ))));
__main_citem .BackColor1 =-1 ;
__main_citem .ForeColor =-16777216 ;
};
__main_citem .Value =(elleNex ._pictureListItem )__main_clist .ClickedItem ;
__main_citem .BackColor1 =-16743936 ;
__main_citem .ForeColor =-1 ;
var__main_clastclicked =__main_citem .Index .ToString (cul );
// ctap1 holds the index of the last first tap. A tap on a different index starts over there and
// also sets ctap, the index the edit buttons act on. A tap on the same index is stored in ctap2.
if (!CompareEqual (var__main_ctap1 ,var__main_clastclicked )){
var__main_ctap1 =var__main_clastclicked ;
var__main_ctap =var__main_ctap1 ;
}else {
var__main_ctap2 =var__main_clastclicked ;
};
// When both taps hit the same index, the items form opens. Example: tapping 3 sets ctap1 to "3",
// tapping 3 again sets ctap2 to "3", and all three values match. The trackers then get the
// different values -1 and -2, so the next tap cannot match a stale value.
if (CompareEqual (var__main_ctap1 ,var__main_ctap2 ) && CompareEqual (var__main_ctap2 ,var__main_clastclicked )){
var__main_ctap1 =(-1 ).ToString (cul );
var__main_ctap2 =(-2 ).ToString (cul );
// The item list is rebuilt only here, using the category code looked up from the tapped name.
__main_filter_items (__main_get_cat_by_name (__main_citem .Text ));
__main_form2 .show ();
};
__main_print_categ ();
// The item selection goes back to the first row, because the item list may now hold a different
// category's entries.
var__main_plastclicked =(-1 ).ToString (cul );
var__main_ptap =(-1 ).ToString (cul );
var__main_plastclicked ="0";
var__main_ptap =var__main_plastclicked ;
__main_draw_itm ();
return "";
}catch (Exception e) {
ShowError (e,"_main_clist_click");return "";
}
}
/// <summary>
/// Copies the name of the category at clastclicked into the four labels. The edit buttons later
/// turn label1 back into a category code. An empty list blanks the labels instead of indexing into
/// the list.
/// </summary>
private string  __main_print_categ()
{
try {
if (__main_clist .Count >0 ){
__main_citem .Value =(elleNex ._pictureListItem )__main_clist .GetItem ((int)((var__main_clastclicked ==""?0:double.Parse (var__main_clastclicked ,cul ))));
__main_label1 .Text =__main_citem .Text ;
__main_label2 .Text =__main_citem .Text ;
__main_label5 .Text =__main_citem .Text ;
__main_label75 .Text =__main_citem .Text ;
}else {
__main_label1 .Text ="";
__main_label2 .Text ="";
__main_label5 .Text ="";
__main_label75 .Text ="";
};
return "";
}catch (Exception e) {
ShowError (e,"_main_print_categ");return "";
}
}
/// <summary>
/// Uses the same highlight and double-tap tracking as clist_click, for the item list. A double tap
/// changes the status cell of the table row at the item's index. This works because filter_items
/// adds list items in the row order of the filtered view. The image is set to match the new status
/// the same way filter_items draws it.
/// </summary>
private string  __main_plist_click()
{
try {
if (!LCompareEqual (var__main_plastclicked ,(-1 ).ToString (cul ))){
__main_pitem .Value =(elleNex ._pictureListItem )__main_plist .GetItem ((int)((var__main_plastclicked ==""?0:double.Parse (var__main_plastclicked ,cul ))));
__main_pitem .BackColor1 =-1 ;
__main_pitem .ForeColor =-16777216 ;
};
__main_pitem .Value =(elleNex ._pictureListItem )__main_plist .ClickedItem ;
__main_pitem .BackColor1 =-16743936 ;
__main_pitem .ForeColor =-1 ;
var__main_plastclicked =__main_pitem .Index .ToString (cul );
if (!CompareEqual (var__main_ptap1 ,var__main_plastclicked )){
var__main_ptap1 =var__main_plastclicked ;
var__main_ptap =var__main_ptap1 ;
}else {
var__main_ptap2 =var__main_plastclicked ;
};
if (CompareEqual (var__main_ptap1 ,var__main_ptap2 ) && CompareEqual (var__main_ptap2 ,var__main_plastclicked )){
var__main_ptap1 =(-1 ).ToString (cul );
var__main_ptap2 =(-2 ).ToString (cul );
// With checkbox6 checked, the status cycles 0, 1, 2, 0, showing images ch0g, ch1 and ch0. Each
// branch sets changed so that save_data writes the file.
if (__main_checkbox6 .Checked .ToString (cul ).ToLower (cul )=="true"){
if ((string)__main_table2 .GetCell ("status",__main_pitem .Index ,true )=="0"){
__main_pitem .SetImageFromExisting (__main_ch0g .MyBitmap );
__main_table2 .SetCell ("status",__main_pitem .Index ,"1" );
var__main_changed ="1";
}else if((string)__main_table2 .GetCell ("status",__main_pitem .Index ,true )=="1"){
__main_pitem .SetImageFromExisting (__main_ch1 .MyBitmap );
__main_table2 .SetCell ("status",__main_pitem .Index ,"2" );
var__main_changed ="1";
}else if((string)__main_table2 .GetCell ("status",__main_pitem .Index ,true )=="2"){
__main_pitem .SetImageFromExisting (__main_ch0 .MyBitmap );
__main_table2 .SetCell ("status",__main_pitem .Index ,"0" );
var__main_changed ="1";
};
};
// With checkbox6 unchecked, the status toggles between 0 and 2 only, and a row already at 1 is
// left as it is.
if (__main_checkbox6 .Checked .ToString (cul ).ToLower (cul )=="false"){
if ((string)__main_table2 .GetCell ("status",__main_pitem .Index ,true )=="0"){
__main_pitem .SetImageFromExisting (__main_ch1 .MyBitmap );
__main_table2 .SetCell ("status",__main_pitem .Index ,"2" );
var__main_changed ="1";
}else if((string)__main_table2 .GetCell ("status",__main_pitem .Index ,true )=="2"){
__main_pitem .SetImageFromExisting (__main_ch0 .MyBitmap );
__main_table2 .SetCell ("status",__main_pitem .Index ,"0" );
var__main_changed ="1";
};
};
};
return "";
}catch (Exception e) {
ShowError (e,"_main_plist_click");return "";
}
}
/// <summary>
/// Rebuilds the item list from the item rows whose category column equals the given code.
/// </summary>
private string  __main_filter_items(string var__main_what)
{
string _i = "";
double _lim = 0;
double _counter = 0;
try {
__main_plist .Clear ();
// Single quotes are doubled so that a quote in the code cannot end the string literal of the
// filter expression. A null code filters on an empty code.
__main_table2 .dataTable .DefaultView .RowFilter ="category='"+(var__main_what ==null?"":var__main_what .Replace ("'","''"))+"'";
// Layout stays suspended while the items are added and is resumed after the loop.
__main_plist .SuspendLayout ();
_i = "0";
// The loop runs from 0 to Count-1 and keeps the index both as a number and as a string. An empty
// view gives a limit of -1, so no items are added.
_lim = __main_table2 .dataTable .DefaultView .Count -1;
_counter = (_i ==""?0:double.Parse (_i ,cul ));
while (_counter <=_lim ){
__main_pitem .CreateNew ();
__main_pitem .ForeColor =-16777216 ;
__main_pitem .BackColor1 =-1 ;
__main_pitem .TextPadding =70 ;
__main_pitem .FontSize =(float) ((var__main_text_size ==""?0:double.Parse (var__main_text_size ,cul )));
__main_pitem .FontStyle ="Bold";
__main_pitem .Font ="Arial";
__main_pitem .ImageHeight =40 ;
__main_pitem .ImageWidth =40 ;
__main_pitem .ImageTop =(int)((var__main_img_top ==""?0:double.Parse (var__main_img_top ,cul )));
__main_pitem .ImageLeft =10 ;
// Statuses 0, 1 and 2 pick images ch0, ch0g and ch1. Any other status leaves the item without a
// status image set here.
if ((string)__main_table2 .GetCell ("status",(int)((_i ==""?0:double.Parse (_i ,cul ))),true )=="0"){
__main_pitem .SetImageFromExisting (__main_ch0 .MyBitmap );
}else if((string)__main_table2 .GetCell ("status",(int)((_i ==""?0:double.Parse (_i ,cul ))),true )=="1"){
__main_pitem .SetImageFromExisting (__main_ch0g .MyBitmap );
}else if((string)__main_table2 .GetCell ("status",(int)((_i ==""?0:double.Parse (_i ,cul ))),true )=="2"){
__main_pitem .SetImageFromExisting (__main_ch1 .MyBitmap );
};
__main_pitem .Text =(string)__main_table2 .GetCell ("name",(int)((_i ==""?0:double.Parse (_i ,cul ))),true );
__main_plist .Add (__main_pitem .Value );
_counter =_counter +1;
_i =_counter .ToString (cul );
};
__main_plist .ResumeLayout ();
return "";
}catch (Exception e) {
ShowError (e,"_main_filter_items");return "";
}
}
/// <summary>
/// Closes the main form when one exists and otherwise ends the program. imagebutton6 does the same,
/// and imagebutton16 delegates to it.
/// </summary>
private string  __main_form4_close()
{
try {
if (mainForm ==null ){
CloseProgram ();
}else {
mainForm .Close ();
};
return "";
}catch (Exception e) {
ShowError (e,"_main_form4_close");return "";
}
}
private string  __main_imagebutton6_buttonup()
{
try {
if (mainForm ==null ){
CloseProgram ();
}else {
mainForm .Close ();
};
return "";
}catch (Exception e) {
ShowError (e,"_main_imagebutton6_buttonup");return "";
}
}
private string  __main_imagebutton16_buttonup()
{
try {
__main_imagebutton6_buttonup ();
return "";
}catch (Exception e) {
ShowError (e,"_main_imagebutton16_buttonup");return "";
}
}
private string  __main_imagebutton11_buttonup()
{
try {
// Clearing ptap1 makes the next tap on the item list count as a first tap.
var__main_ptap1 =(-1 ).ToString (cul );
__main_print_categ ();
__main_form1 .show ();
return "";
}catch (Exception e) {
ShowError (e,"_main_imagebutton11_buttonup");return "";
}
}
private string  __main_image4_click()
{
try {
__main_form1 .show ();
return "";
}catch (Exception e) {
ShowError (e,"_main_image4_click");return "";
}
}
/// <summary>
/// Starts adding a category, passing "0" as the category code. The index is only stored, because
/// the add branch of modi does not depend on it.
/// </summary>
private string  __main_imagebutton2_buttonup()
{
try {
__main_label3 .Text ="Please enter the name of the new Category."+'\r'.ToString (cul )+'\n'.ToString (cul )+"Then tap the disk to approve or the X icon to cancel...";
__main_combobox1 .Visible =false ;
__main_radiobtn1 .Visible =false ;
__main_radiobtn2 .Visible =false ;
__main_modi ("CAT","ADD",__main_clist .LastClickedIndex .ToString (cul ),"0");
return "";
}catch (Exception e) {
ShowError (e,"_main_imagebutton2_buttonup");return "";
}
}
private string  __main_imagebutton3_buttonup()
{
try {
__main_label3 .Text ="Please edit the Category’s name."+'\r'.ToString (cul )+'\n'.ToString (cul )+"Then tap the disk icon to approve the changes or the X icon to cancel...";
__main_combobox1 .Visible =false ;
__main_radiobtn1 .Visible =false ;
__main_radiobtn2 .Visible =false ;
// Rename and delete act on ctap, the index set by the last first tap on the category list,
// together with the code of the category shown in label1.
__main_modi ("CAT","MOD",var__main_ctap,__main_get_cat_by_name (__main_label1 .Text ));
return "";
}catch (Exception e) {
ShowError (e,"_main_imagebutton3_buttonup");return "";
}
}
private string  __main_imagebutton4_buttonup()
{
try {
__main_combobox1 .Visible =false ;
__main_radiobtn1 .Visible =false ;
__main_radiobtn2 .Visible =false ;
__main_modi ("CAT","DEL",var__main_ctap,__main_get_cat_by_name (__main_label1 .Text ));
return "";
}catch (Exception e) {
ShowError (e,"_main_imagebutton4_buttonup");return "";
}
}
private string  __main_imagebutton12_buttonup()
{
try {
__main_label3 .Text ="Please enter the name of the new Item."+'\r'.ToString (cul )+'\n'.ToString (cul )+"Then tap the disk icon to aproove or the X icon to cancel...";
__main_combobox1 .Visible =false ;
__main_radiobtn1 .Visible =false ;
__main_radiobtn2 .Visible =false ;
// New items go into the category whose name label1 shows.
__main_modi ("ITM","ADD",__main_plist .LastClickedIndex .ToString (cul ),__main_get_cat_by_name (__main_label1 .Text ));
return "";
}catch (Exception e) {
ShowError (e,"_main_imagebutton12_buttonup");return "";
}
}
private string  __main_imagebutton13_buttonup()
{
try {
__main_label3 .Text ="Please edit the Item’s name."+'\r'.ToString (cul )+'\n'.ToString (cul )+"Then tap the disk icon to approve the changes or the X icon to cancel...";
// Renaming an item also offers moving or copying it. The combo box, filled by fill_combo, supplies
// a category name that the confirm handler turns into a code. radiobtn2 moves the row and
// radiobtn1 adds a copy.
__main_combobox1 .Visible =true ;
__main_radiobtn1 .Visible =true ;
__main_radiobtn2 .Visible =true ;
__main_fill_combo (__main_clist .LastClickedIndex .ToString (cul ));
__main_modi ("ITM","MOD",var__main_ptap,__main_get_cat_by_name (__main_label1 .Text ));
return "";
}catch (Exception e) {
ShowError (e,"_main_imagebutton13_buttonup");return "";
}
}
private string  __main_imagebutton14_buttonup()
{
try {
__main_combobox1 .Visible =false ;
__main_radiobtn1 .Visible =false ;
__main_radiobtn2 .Visible =false ;
__main_modi ("ITM","DEL",var__main_ptap,__main_get_cat_by_name (__main_label1 .Text ));
return "";
}catch (Exception e) {
ShowError (e,"_main_imagebutton14_buttonup");return "";
}
}
/// <summary>
/// Starts an edit. The four arguments are stored in shared fields that imagebutton22 reads when the
/// user confirms in form3. Rename and delete run only for an index above -1 (an empty index counts
/// as 0) and only when the matching list is not empty. Add runs for any index.
/// </summary>
private string  __main_modi(string var__main_typos,string var__main_what,string var__main_num,string var__main_mycat)
{
try {
var__main_edit_type =var__main_typos;
var__main_edit_action =var__main_what;
var__main_edit_index =var__main_num;
var__main_edit_category =var__main_mycat;
if ((var__main_num ==""?0:double.Parse (var__main_num ,cul ))>-1 ){
if (LCompareEqual (var__main_what ,"MOD") || LCompareEqual (var__main_what ,"DEL")){
// Rename puts the current name from the table row at the index into the text box and opens form3.
if (LCompareEqual (var__main_what ,"MOD") && LCompareEqual (var__main_typos ,"CAT")){
if (__main_clist .Count >0 ){
__main_form3 .Text ="Edit Category";
__main_textbox1 .Text =(string)__main_table1 .GetCell ("name",(int)((var__main_num ==""?0:double.Parse (var__main_num ,cul ))),true );
__main_form3 .show ();
};
}else if(LCompareEqual (var__main_what ,"MOD") && LCompareEqual (var__main_typos ,"ITM")){
if (__main_plist .Count >0 ){
__main_form3 .Text ="Edit Item";
__main_textbox1 .Text =(string)__main_table2 .GetCell ("name",(int)((var__main_num ==""?0:double.Parse (var__main_num ,cul ))),true );
__main_form3 .show ();
};
}else if(LCompareEqual (var__main_what ,"DEL") && LCompareEqual (var__main_typos ,"CAT")){
// A category that still has items cannot be deleted. filter_items applies that category's filter
// and rebuilds the item list, and a non-empty view stops the delete.
if (__main_clist .Count >0 ){
if (MessageBox.Show ("Are you sure that you want to delete this Category?","Delete",MessageBoxButtons.YesNo ,MessageBoxIcon.Question ,MessageBoxDefaultButton.Button1 )==DialogResult.Yes ){
__main_filter_items (var__main_edit_category );
if (__main_table2 .dataTable .DefaultView .Count >0 ){
MessageBox.Show ("There are existing Items of that Category. Delete the Items first and then try again...","Error",MessageBoxButtons.OK ,MessageBoxIcon.Hand ,MessageBoxDefaultButton.Button1 );
}else {
// The row is removed through the view and committed before the list entry at the same index is
// removed, so table rows and list positions stay aligned.
__main_table1 .dataTable .DefaultView [(int)((var__main_num ==""?0:double.Parse (var__main_num ,cul )))].Delete ();
__main_table1 .dataTable .AcceptChanges ();
// The selection moves up one and is clamped at 0. For example, 4 becomes 3, while 0 becomes -1 and
// then 0.
var__main_clastclicked =((var__main_clastclicked ==""?0:double.Parse (var__main_clastclicked ,cul ))-1).ToString (cul );
if (LCompareEqual (var__main_clastclicked ,(-1 ).ToString (cul ))){
var__main_clastclicked ="0";
};
var__main_ctap =var__main_clastclicked ;
__main_clist .RemoveAt ((int)((var__main_num ==""?0:double.Parse (var__main_num ,cul ))));
__main_clist .Refresh ();
var__main_changed ="1";
__main_draw_cat ();
__main_print_categ ();
};
};
};
}else if(LCompareEqual (var__main_what ,"DEL") && LCompareEqual (var__main_typos ,"ITM")){
if (__main_plist .Count >0 ){
if (MessageBox.Show ("Are you sure that you want to delete this Item?","Delete",MessageBoxButtons.YesNo ,MessageBoxIcon.Question ,MessageBoxDefaultButton.Button1 )==DialogResult.Yes ){
// The index addresses the filtered view, so it is the position within the shown category, which
// matches the position in the item list.
__main_table2 .dataTable .DefaultView [(int)((var__main_num ==""?0:double.Parse (var__main_num ,cul )))].Delete ();
__main_table2 .dataTable .AcceptChanges ();
var__main_plastclicked =((var__main_plastclicked ==""?0:double.Parse (var__main_plastclicked ,cul ))-1).ToString (cul );
if (LCompareEqual (var__main_plastclicked ,(-1 ).ToString (cul ))){
var__main_plastclicked ="0";
};
var__main_ptap =var__main_plastclicked ;
__main_plist .RemoveAt ((int)((var__main_num ==""?0:double.Parse (var__main_num ,cul ))));
__main_plist .Refresh ();
var__main_changed ="1";
__main_draw_itm ();
};
};
};
};
};
// Add only opens form3 with an empty text box; imagebutton22 creates the row.
if (LCompareEqual (var__main_what ,"ADD") && LCompareEqual (var__main_typos ,"CAT")){
__main_form3 .Text ="New Category";
__main_textbox1 .Text ="";
__main_form3 .show ();
}else if(LCompareEqual (var__main_what ,"ADD") && LCompareEqual (var__main_typos ,"ITM")){
__main_form3 .Text ="New Item";
__main_textbox1 .Text ="";
__main_form3 .show ();
};
return "";
}catch (Exception e) {
ShowError (e,"_main_modi");return "";
}
}
/// <summary>
/// Writes both tables as semicolon-separated CSV files to paths relative to the data folder, and
/// only when changed is "1". It then clears the flag so that an unchanged session is not written
/// again.
/// </summary>
private string  __main_save_data()
{
try {
if (LCompareEqual (var__main_changed ,"1")){
__main_table1 .SaveCSV ("data\\categories.csv",';',true);
__main_table2 .SaveCSV ("data\\items.csv",';',true);
if (LCompareEqual (var__main_show_dialog ,"1")){
MessageBox.Show ("Data saved successfully","Save",MessageBoxButtons.OK ,MessageBoxIcon.Asterisk ,MessageBoxDefaultButton.Button1 );
};
var__main_changed ="0";
};
return "";
}catch (Exception e) {
ShowError (e,"_main_save_data");return "";
}
}
private string  __main_form1_close()
{
try {
// Saving on close happens only when save_on_exit is "1".
if (LCompareEqual (var__main_save_on_exit ,"1")){
__main_save_data ();
};
return "";
}catch (Exception e) {
ShowError (e,"_main_form1_close");return "";
}
}
/// <summary>
/// Confirms form3 using the action stored by modi. changed is set even when the edit alters
/// nothing.
/// </summary>
private string  __main_imagebutton22_buttonup()
{
string _fc = "";
try {
var__main_changed ="1";
// All four tap trackers get distinct values. The next tap on either list is then a first tap and
// cannot pair with a tap made before the edit.
var__main_ctap1 =(-3 ).ToString (cul );
var__main_ctap2 =(-4 ).ToString (cul );
var__main_ptap1 =(-5 ).ToString (cul );
var__main_ptap2 =(-6 ).ToString (cul );
if (LCompareEqual (var__main_edit_type ,"CAT") && LCompareEqual (var__main_edit_action ,"ADD")){
// A new category row gets the next code from get_code and the entered name. The list item is
// appended to match the new last row.
__main_table1 .AddRow(new object[]{__main_get_code (),__main_textbox1 .Text });
__main_citem .CreateNew ();
__main_citem .ForeColor =-16777216 ;
__main_citem .BackColor1 =-1 ;
__main_citem .TextPadding =10 ;
__main_citem .FontSize =(float) ((var__main_text_size ==""?0:double.Parse (var__main_text_size ,cul )));
__main_citem .FontStyle ="Bold";
__main_citem .Font ="Arial";
__main_citem .Text =__main_textbox1 .Text ;
__main_clist .Add (__main_citem .Value );
// When this is the only category it becomes the selection, so the labels and the drawing have a
// category to show.
if (__main_clist .Count .ToString (cul )=="1"){
var__main_clastclicked ="0";
var__main_ctap =var__main_clastclicked ;
__main_draw_cat ();
__main_print_categ ();
};
};
if (LCompareEqual (var__main_edit_type ,"ITM") && LCompareEqual (var__main_edit_action ,"ADD")){
// New items start with status 0, so they get image ch0, just as filter_items would draw them.
__main_table2 .AddRow(new object[]{var__main_edit_category,__main_textbox1 .Text ,"0"});
__main_pitem .CreateNew ();
__main_pitem .ForeColor =-16777216 ;
__main_pitem .BackColor1 =-1 ;
__main_pitem .TextPadding =70 ;
__main_pitem .FontSize =(float) ((var__main_text_size ==""?0:double.Parse (var__main_text_size ,cul )));
__main_pitem .FontStyle ="Bold";
__main_pitem .Font ="Arial";
__main_pitem .ImageHeight =40 ;
__main_pitem .ImageWidth =40 ;
__main_pitem .ImageTop =(int)((var__main_img_top ==""?0:double.Parse (var__main_img_top ,cul )));
__main_pitem .ImageLeft =10 ;
__main_pitem .SetImageFromExisting (__main_ch0 .MyBitmap );
__main_pitem .Text =__main_textbox1 .Text ;
__main_plist .Add (__main_pitem .Value );
if (__main_plist .Count .ToString (cul )=="1"){
var__main_plastclicked ="0";
var__main_ptap =var__main_plastclicked ;
__main_draw_itm ();
};
};
if (LCompareEqual (var__main_edit_type ,"CAT") && LCompareEqual (var__main_edit_action ,"MOD")){
// Renames the table row and the list item at ctap, the same index that modi stored for this edit.
__main_table1 .SetCell ("name",(int)((var__main_ctap ==""?0:double.Parse (var__main_ctap ,cul ))),__main_textbox1 .Text );
__main_citem .Value =(elleNex ._pictureListItem )__main_clist .GetItem ((int)((var__main_ctap ==""?0:double.Parse (var__main_ctap ,cul ))));
__main_citem .Text =__main_textbox1 .Text ;
__main_print_categ ();
};
if (LCompareEqual (var__main_edit_type ,"ITM") && LCompareEqual (var__main_edit_action ,"MOD")){
// _fc is the code of the category chosen in the combo box.
_fc = __main_get_cat_by_name (__main_combobox1 .Items [__main_combobox1 .SelectedIndex ].ToString ());
// radiobtn2 rewrites the row in place, setting the status back to 0 and storing the new name and
// the chosen category.
if (__main_radiobtn2 .Checked .ToString (cul ).ToLower (cul )=="true"){
__main_table2 .SetCell ("status",(int)((var__main_ptap ==""?0:double.Parse (var__main_ptap ,cul ))),"0");
__main_table2 .SetCell ("name",(int)((var__main_ptap ==""?0:double.Parse (var__main_ptap ,cul ))),__main_textbox1 .Text );
__main_table2 .SetCell ("category",(int)((var__main_ptap ==""?0:double.Parse (var__main_ptap ,cul ))),_fc);
};
// radiobtn1 keeps the row and adds a new one with the chosen category and status 0.
if (__main_radiobtn1 .Checked .ToString (cul ).ToLower (cul )=="true"){
__main_table2 .AddRow(new object[]{_fc,__main_textbox1 .Text ,"0"});
};
// The list item stays and takes the new name when the chosen category is the one shown in label5
// or when a copy was made. Otherwise the row has moved to another category, so its list item is
// removed and the selection moves up one.
if (__main_combobox1 .Items [__main_combobox1 .SelectedIndex ].ToString ()==__main_label5 .Text || __main_radiobtn1 .Checked .ToString (cul ).ToLower (cul )=="true"){
__main_pitem .Value =(elleNex ._pictureListItem )__main_plist .GetItem ((int)((var__main_plastclicked ==""?0:double.Parse (var__main_plastclicked ,cul ))));
__main_pitem .Text =__main_textbox1 .Text ;
}else {
var__main_plastclicked =((var__main_plastclicked ==""?0:double.Parse (var__main_plastclicked ,cul ))-1).ToString (cul );
__main_plist .RemoveAt ((int)((var__main_edit_index ==""?0:double.Parse (var__main_edit_index ,cul ))));
__main_plist .Refresh ();
};
};
__main_form3 .close ();
return "";
}catch (Exception e) {
ShowError (e,"_main_imagebutton22_buttonup");return "";
}
}
/// <summary>
/// Returns the next category code from a counter file under b4pdir and writes the incremented value
/// back. Example: a file holding 7 returns "8" and then holds 8. A missing file is first created
/// with 0, so the first code is "1".
/// </summary>
private string  __main_get_code()
{
string _ret = "";
string _temp = "";
string _path = "";
try {
_path = System.IO.Path.Combine (b4pdir ,"Data\\index.dat");
if (!System.IO.File.Exists (_path )){
// Each stream is registered under the same key, so it is closed and removed before the next one is
// added.
htStreams .Add ("_main_c1",new CStreamWriter (_path ,false ,System.Text.Encoding.ASCII ));
((System.IO.StreamWriter )htStreams ["_main_c1"]).WriteLine ("0");
if (htStreams .Contains ("_main_c1")){
((IStream )htStreams ["_main_c1"]).Close ();
htStreams .Remove ("_main_c1");
GC.Collect ();
};
};
if (System.IO.File.Exists (_path )){
htStreams .Add ("_main_c1",new CStreamReader (_path ,System.Text.Encoding.ASCII ));
_temp = ((System.IO.StreamReader )htStreams ["_main_c1"]).ReadLine ();
// An empty file yields the marker @eof@, which double.Parse cannot read. The exception goes to
// ShowError, and the code comes back as an empty string.
_ret = (_temp ==null?"@eof@":_temp );
if (htStreams .Contains ("_main_c1")){
((IStream )htStreams ["_main_c1"]).Close ();
htStreams .Remove ("_main_c1");
GC.Collect ();
};
};
_ret = ((_ret ==""?0:double.Parse (_ret ,cul ))+1).ToString (cul );
htStreams .Add ("_main_c1",new CStreamWriter (_path ,false ,System.Text.Encoding.ASCII ));
((System.IO.StreamWriter )htStreams ["_main_c1"]).WriteLine (_ret );
if (htStreams .Contains ("_main_c1")){
((IStream )htStreams ["_main_c1"]).Close ();
htStreams .Remove ("_main_c1");
GC.Collect ();
};
return _ret;
}catch (Exception e) {
ShowError (e,"_main_get_code");return "";
}
}
private string  __main_imagebutton23_buttonup()
{
try {
// Cancels the edit by closing form3. The stored edit fields stay as they are until the next modi
// call overwrites them.
__main_form3 .close ();
return "";
}catch (Exception e) {
ShowError (e,"_main_imagebutton23_buttonup");return "";
}
}
/// <summary>
/// Builds a multi-line about text with CR LF separators and shows it in a message box.
/// imagebutton15 delegates here.
/// </summary>
private string  __main_imagebutton5_buttonup()
{
string _ps = "";
try {
_ps = "";
_ps = _ps+"Check List version 2.1"+'\r'.ToString (cul )+'\n'.ToString (cul );
_ps = _ps+'\r'.ToString (cul )+'\n'.ToString (cul );
_ps = _ps+"Copyright by Alex Morgan"+'\r'.ToString (cul )+'\n'.ToString (cul );
_ps += "http://checklist.example";
MessageBox.Show (_ps,"About",MessageBoxButtons.OK ,MessageBoxIcon.Asterisk ,MessageBoxDefaultButton.Button1 );
return "";
}catch (Exception e) {
ShowError (e,"_main_imagebutton5_buttonup");return "";
}
}
private string  __main_imagebutton15_buttonup()
{
try {
__main_imagebutton5_buttonup ();
return "";
}catch (Exception e) {
ShowError (e,"_main_imagebutton15_buttonup");return "";
}
}
}
}
