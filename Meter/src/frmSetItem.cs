/*
 * Edits the item rows of dsSys1.dtAdr that belong to one controller type, through a data grid and
 * a panel of bound text boxes, numeric boxes, check boxes and combo boxes that all follow one
 * binding position over dvAdr. The caller must set dsSys1, controller_type and bEN before the form
 * loads, because frmSetItem_Load builds every view and binding from them. Toolbar buttons move the
 * position, add, edit, delete, undo and save; moving, adding and saving first end the current edit
 * and call AcceptChanges on the table, so an undo only reaches back to the last such step. The
 * read-mode and sub-item combos decide which panels are shown, a mark value is shown and set bit
 * by bit through sixteen check boxes, and a context menu duplicates selected grid rows.
 */
namespace Meter
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Data.SqlClient;

	/// <summary>
	/// Summary description for frmSetItem.
	/// </summary>
	public partial class frmSetItem : System.Windows.Forms.Form
	{
        public frmData frmdata;
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// Supplies the dtAdr, dtType and dtComboData tables that every view on this form is built
		/// over; it must be assigned before the form is shown.
		/// </summary>
		public dsSys dsSys1;
		/// <summary>
		/// Row filter that keeps only the rows of the current controller_type; built once in
		/// frmSetItem_Load and reused for each item list view.
		/// </summary>
		string cFilter=null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.NumericUpDown numericUpDown2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.NumericUpDown numericUpDown3;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.NumericUpDown numericUpDown4;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.TextBox textBox5;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.TextBox textBox6;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.NumericUpDown numericUpDown5;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.TextBox textBox8;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.NumericUpDown numericUpDown6;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.NumericUpDown numericUpDown7;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.ToolBarButton toolBarButton11;
		private System.Windows.Forms.ToolBarButton toolBarButton5;
		private System.Windows.Forms.ToolBarButton toolBarButton6;
		private System.Windows.Forms.ToolBarButton toolBarButton13;
		private System.Windows.Forms.ToolBarButton toolBarButton7;
		private System.Windows.Forms.ToolBarButton toolBarButton8;
		private System.Windows.Forms.ToolBarButton toolBarButton14;
		private System.Windows.Forms.ToolBarButton toolBarButton9;
		private System.Windows.Forms.ToolBarButton toolBarButton10;
		private System.Windows.Forms.ToolBarButton toolBarButton12;
		private System.Windows.Forms.Panel panel16;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.Panel panel17;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox textBox7;
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.Panel panel18;
		private System.Windows.Forms.Panel panel19;
		private System.Windows.Forms.Panel panel20;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Panel panel21;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.Panel panel22;
		private System.Windows.Forms.ComboBox comboBox4;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Panel panel23;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Panel panel26;
		private System.Windows.Forms.NumericUpDown numericUpDown10;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Panel panel27;
		private System.Windows.Forms.ComboBox comboBox5;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Panel panel28;
		private System.Windows.Forms.TextBox textBox10;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Panel panel30;
		private System.Windows.Forms.TextBox textBox11;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.NumericUpDown numericUpDown8;
		private System.Windows.Forms.NumericUpDown numericUpDown9;
		private System.Windows.Forms.Panel panel32;
		private System.Windows.Forms.ComboBox comboBox6;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Panel panel29;
		private System.Windows.Forms.ComboBox comboBox7;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Panel panel31;
		private System.Windows.Forms.ComboBox comboBox8;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Panel panel33;
		private System.Windows.Forms.NumericUpDown numericUpDown11;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Panel panelCombo;
		private System.Windows.Forms.ComboBox comboBox9;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Panel panel34;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Panel panel35;
		private System.Windows.Forms.NumericUpDown numericUpDown12;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.CheckBox chkBit7;
		private System.Windows.Forms.CheckBox chkBit6;
		private System.Windows.Forms.CheckBox chkBit4;
		private System.Windows.Forms.CheckBox chkBit5;
		private System.Windows.Forms.CheckBox chkBit0;
		private System.Windows.Forms.CheckBox chkBit1;
		private System.Windows.Forms.CheckBox chkBit2;
		private System.Windows.Forms.CheckBox chkBit3;
		private System.Windows.Forms.CheckBox chkBit8;
		private System.Windows.Forms.CheckBox chkBit9;
		private System.Windows.Forms.CheckBox chkBit10;
		private System.Windows.Forms.CheckBox chkBit11;
		private System.Windows.Forms.CheckBox chkBit12;
		private System.Windows.Forms.CheckBox chkBit13;
		private System.Windows.Forms.CheckBox chkBit14;
		private System.Windows.Forms.CheckBox chkBit15;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.Panel panel36;
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Panel panel37;
        private System.Windows.Forms.ComboBox comboBox11;
        private System.Windows.Forms.Label label52;
        private IContainer components;

		/// <summary>
		/// Only the designer controls are built here; data views and bindings wait for Load, since
		/// dsSys1, controller_type and bEN are assigned after construction.
		/// </summary>
		public frmSetItem()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Set by the caller before Load; it becomes the filter value and the controller_type of
        /// every new row.
        /// </summary>
        public string controller_type;
        /// <summary>
        /// When true, combos show the English name and text columns instead of the Chinese ones.
        /// </summary>
        public bool bEN;
        public string cLanguage;
        
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        
		/// <summary>
		/// The one currency manager for dvAdr, shared by the grid and all bound fields, so setting
		/// Position moves the grid and every field to the same row.
		/// </summary>
		BindingManagerBase myBindingBase;
        DataView dvAdr = null;
        DataView dvGroup = null;
        DataView dvComboData = null;
        /// <summary>
        /// True while the fields are unlocked for editing; set only by makeedit.
        /// </summary>
        bool bedit = false;

        private void frmSetItem_Load(object sender, System.EventArgs e)
        {
            // Column shown as the item name in the three item lists filled by setitemlist.
            string lcname = bEN ? "cNameEn" : "cNameCn";
            cFilter = "controller_type='" + controller_type + "'";
            // btnnew's Find needs the Sort on cCode; dvGroup lists the groups for comboBox11 and dvComboData the
            // combo groups for comboBox9.
            dvAdr = new DataView(dsSys1.dtAdr, cFilter, "cCode", DataViewRowState.CurrentRows);
            dvGroup = new DataView(dsSys1.dtAdr, cFilter + " AND cJkType='GROUP'", "cCode", DataViewRowState.CurrentRows);
            // An empty filter keeps every combo data row, whatever the controller type.
            dvComboData = new DataView(dsSys1.dtComboData, "", "iComboDataId", DataViewRowState.CurrentRows);
            dataGrid1.DataSource = dvAdr;
            // The grid and the field bindings use the same form BindingContext and data source, so
            // they get this same manager.
            myBindingBase = this.BindingContext[dvAdr];
            // Empty cells are filled first, since a NumericUpDown bound on Value cannot show DBNull;
            // iLenght and iMarkValue, which a new row leaves empty, are bound on Text.
            checkAdrdata();
            textBox7.DataBindings.Add(new Binding("Text", dvAdr, "controller_type"));
            textBox1.DataBindings.Add(new Binding("Text", dvAdr, "cCode"));
            textBox2.DataBindings.Add(new Binding("Text", dvAdr, "cNameCn"));
            textBox3.DataBindings.Add(new Binding("Text", dvAdr, "cNameEn"));
            textBox4.DataBindings.Add(new Binding("Text", dvAdr, "cNameBig"));
            textBox5.DataBindings.Add(new Binding("Text", dvAdr, "cUnit"));
            textBox6.DataBindings.Add(new Binding("Text", dvAdr, "cRange"));
            textBox8.DataBindings.Add(new Binding("Text", dvAdr, "cNoteCn"));
            textBox10.DataBindings.Add(new Binding("Text", dvAdr, "cNoteEn"));
            textBox11.DataBindings.Add(new Binding("Text", dvAdr, "cNoteBig"));
            numericUpDown1.DataBindings.Add(new Binding("Value", dvAdr, "iAdress"));
            numericUpDown2.DataBindings.Add(new Binding("Text", dvAdr, "iLenght"));
            numericUpDown3.DataBindings.Add(new Binding("Value", dvAdr, "iPoint"));
            numericUpDown4.DataBindings.Add(new Binding("Value", dvAdr, "dDispRate"));
            numericUpDown5.DataBindings.Add(new Binding("Value", dvAdr, "iDispNumber"));
            numericUpDown6.DataBindings.Add(new Binding("Value", dvAdr, "dMax"));
            numericUpDown7.DataBindings.Add(new Binding("Value", dvAdr, "dMin"));
            numericUpDown8.DataBindings.Add(new Binding("Value", dvAdr, "dInvalidation"));
            numericUpDown9.DataBindings.Add(new Binding("Value", dvAdr, "dPreValue"));
            numericUpDown10.DataBindings.Add(new Binding("Value", dvAdr, "dValue"));
            numericUpDown11.DataBindings.Add(new Binding("Value", dvAdr, "iDispNumber1"));
            numericUpDown12.DataBindings.Add(new Binding("Text", dvAdr, "iMarkValue"));
            checkBox1.DataBindings.Add(new Binding("Checked", dvAdr, "bControlUnit"));
            checkBox2.DataBindings.Add(new Binding("Checked", dvAdr, "bControlValue"));
            checkBox3.DataBindings.Add(new Binding("Checked", dvAdr, "bMarkValue"));
            comboBox1.DataBindings.Add(new Binding("Text", dvAdr, "cJkType"));
            comboBox5.DataBindings.Add(new Binding("Text", dvAdr, "cType1"));
            comboBox6.DataBindings.Add(new Binding("Text", dvAdr, "cReadonly"));
            comboBox7.DataBindings.Add(new Binding("Text", dvAdr, "cBfb"));
            comboBox10.DataBindings.Add(new Binding("Text", dvAdr, "cSubItem"));
            // The type list is filtered to the same controller; the stored value is cType while
            // the shown text follows bEN.
            comboBox2.DataSource = new DataView(dsSys1.dtType, cFilter, "cType", DataViewRowState.CurrentRows);
            comboBox2.DisplayMember = bEN ? "cTypenameEn" : "cTypeNameCn";
            comboBox2.ValueMember = "cType";
            comboBox2.DataBindings.Add(new Binding("SelectedValue", dvAdr, "cType"));
            setitemlist(comboBox3, lcname, "cDynamicUnit");
            setitemlist(comboBox4, lcname, "cDynamicValue");
            setitemlist(comboBox8, lcname, "cBfbBzItem");
            comboBox9.DataSource = dvComboData;
            comboBox9.DisplayMember = bEN ? "cTextEn" : "cText";
            comboBox9.ValueMember = "iComboDataId";
            comboBox9.DataBindings.Add(new Binding("SelectedValue", dvAdr, "iComboDataId"));
            comboBox11.DataSource = dvGroup;
            comboBox11.DisplayMember = "cCode";
            comboBox11.ValueMember = "cCode";
            comboBox11.DataBindings.Add(new Binding("SelectedValue", dvAdr, "cGroup"));
            // A controller with no items has Position -1, so one default item is created at once;
            // that call unlocks the fields, but the next line locks them again.
            if (myBindingBase.Position < 0)
                btnnew();
            makeedit(true);
            // Subscribed only after all bindings and the possible new row are in place, so the
            // position changes made above do not run Current_Changed.
            myBindingBase.CurrentChanged += new EventHandler(Current_Changed);
        }

        // A list of the controller's items, shown by name and bound on the item code.
        private void setitemlist(ComboBox cb, string lcname, string column)
        {
            cb.DataSource = new DataView(dsSys1.dtAdr, cFilter, "cCode", DataViewRowState.CurrentRows);
            cb.DisplayMember = lcname;
            cb.ValueMember = "cCode";
            cb.DataBindings.Add(new Binding("SelectedValue", dvAdr, column));
        }
        private void numericudChecktext()
        {
        }
        /// <summary>
        /// Runs whenever the shared position lands on another row. Each combo whose column holds
        /// DBNull is set to no selection, so it does not keep showing the entry of the previous
        /// row; the text highlight is then cleared.
        /// </summary>
        private void Current_Changed(object sender,EventArgs e)
        {
            DataRowView dr1 = (DataRowView)myBindingBase.Current;
            if (dr1["cJkType"] == System.DBNull.Value)
                comboBox1.SelectedIndex = -1;
            if (dr1["cType1"] == System.DBNull.Value)
                comboBox5.SelectedIndex = -1;
            if (dr1["cReadonly"] == System.DBNull.Value)
                comboBox6.SelectedIndex = -1;
            if (dr1["cBfb"] == System.DBNull.Value)
                comboBox7.SelectedIndex = -1;
            if (dr1["cType"] == System.DBNull.Value)
                comboBox2.SelectedIndex = -1;
            if (dr1["cDynamicUnit"] == System.DBNull.Value)
                comboBox3.SelectedIndex = -1;
            if (dr1["cDynamicValue"] == System.DBNull.Value)
                comboBox4.SelectedIndex = -1;
            if (dr1["cBfbBzItem"] == System.DBNull.Value)
                comboBox8.SelectedIndex = -1;
            if (dr1["cGroup"] == System.DBNull.Value)
                comboBox11.SelectedIndex = -1;
            if (dr1["cSubItem"] == System.DBNull.Value)
                comboBox10.SelectedIndex = -1;
            setcombobox();
        }

        /// <summary>
        /// Buttons are told apart by their index in toolBar1.Buttons, so adding, removing or
        /// reordering buttons changes which case runs. Indexes 4, 7 and 10 do nothing.
        /// </summary>
        private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            switch(toolBar1.Buttons.IndexOf(e.Button))
            {
                // First, previous, next and last each end the pending edit and call AcceptChanges
                // before moving, so the edit is committed for good and a later undo cannot reach
                // it. None of them relocks the fields.
                case 0:
                    myBindingBase.EndCurrentEdit();
                    dsSys1.dtAdr.AcceptChanges();
                    this.myBindingBase.Position=0;
                    setcom();
                    break;
                case 1:
                    // Previous only moves when there is a row before the current one; at position
                    // 0 nothing happens.
                    if(myBindingBase.Position>=1)
                    {
                        myBindingBase.EndCurrentEdit();
                        dsSys1.dtAdr.AcceptChanges();
                        myBindingBase.Position=myBindingBase.Position-1;
                        setcom();
                    }
                    break;
                case 2:
                    
                    // Next only moves when a row follows; with 5 rows, position 4 is the last one
                    // and the click is ignored.
                    if(myBindingBase.Position<myBindingBase.Count-1)
                    {
                        myBindingBase.EndCurrentEdit();
                        dsSys1.dtAdr.AcceptChanges();
                        myBindingBase.Position=myBindingBase.Position+1;
                        setcom();
                    }
                    break;
                case 3:
                    myBindingBase.EndCurrentEdit();
                    dsSys1.dtAdr.AcceptChanges();
                    myBindingBase.Position=myBindingBase.Count-1;
                    setcom();
                    break;
                case 4:
                    break;
                case 5:
                    btnnew();
                    setcom();
                    break;
                // Edit only unlocks the fields; nothing is committed until a move, a new row or a
                // save.
                case 6:
                    makeedit(false);
                    setcom();
                    break;
                case 7:
                    break;
                case 8:
                    btndelete();
                    setcom();
                    break;
                // Rolls every row of dtAdr back to its state at the last AcceptChanges: rows added
                // since then are removed and rows deleted since then come back. The fields stay
                // unlocked if they were.
                case 9:
                        dsSys1.dtAdr.RejectChanges();
                    setcom();
                    break;
                case 10:
                    break;
                // Save relocks the fields; no other button except Edit and New changes the lock.
                case 11:
                    btnsave();
                    break;
                case 12:
                    this.Close();
                    break;
            }
            // Clears the selected text in every combo after any button, since the bindings may
            // have changed their contents.
            setcombobox();
        }
        /// <summary>
        /// The argument is the read-only state: true locks every field, false unlocks them. Numeric
        /// boxes get both Enabled and ReadOnly, while text boxes only change ReadOnly.
        /// </summary>
        private void makeedit(bool boolread)
        {
            bedit = !boolread;

            textBox1.ReadOnly = boolread;
            textBox2.ReadOnly = boolread;
            textBox3.ReadOnly = boolread;
            textBox4.ReadOnly = boolread;
            textBox5.ReadOnly = boolread;
            textBox6.ReadOnly = boolread;
            textBox8.ReadOnly = boolread;
            textBox10.ReadOnly = boolread;
            textBox11.ReadOnly = boolread;

            numericUpDown1.Enabled =! boolread;
            numericUpDown1.ReadOnly = boolread;
            numericUpDown2.Enabled =! boolread;
            numericUpDown2.ReadOnly = boolread;
            numericUpDown3.Enabled =! boolread;
            numericUpDown3.ReadOnly = boolread;
            numericUpDown4.Enabled =! boolread;
            numericUpDown4.ReadOnly = boolread;
            numericUpDown5.Enabled =! boolread;
            numericUpDown5.ReadOnly = boolread;
            numericUpDown6.Enabled =! boolread;
            numericUpDown6.ReadOnly = boolread;
            numericUpDown7.Enabled =! boolread;
            numericUpDown7.ReadOnly = boolread;
            numericUpDown8.Enabled =! boolread;
            numericUpDown8.ReadOnly = boolread;
            numericUpDown9.Enabled =! boolread;
            numericUpDown9.ReadOnly = boolread;
            numericUpDown10.Enabled =! boolread;
            numericUpDown10.ReadOnly = boolread;
            numericUpDown11.Enabled =! boolread;
            numericUpDown11.ReadOnly = boolread;
            numericUpDown12.Enabled =! boolread;
            numericUpDown12.ReadOnly = boolread;

            comboBox1.Enabled =! boolread;
            comboBox2.Enabled =! boolread;
            comboBox3.Enabled =! boolread;
            comboBox4.Enabled =! boolread;
            comboBox5.Enabled =! boolread;
            comboBox6.Enabled =! boolread;
            comboBox7.Enabled =! boolread;
            comboBox8.Enabled =! boolread;
            comboBox9.Enabled =! boolread;
            comboBox10.Enabled =! boolread;
            comboBox11.Enabled =! boolread;

            checkBox1.Enabled =! boolread;
            checkBox2.Enabled =! boolread;
            checkBox3.Enabled =! boolread;
            chkBit0.Enabled =! boolread;
            chkBit1.Enabled =! boolread;
            chkBit2.Enabled =! boolread;
            chkBit3.Enabled =! boolread;
            chkBit4.Enabled =! boolread;
            chkBit5.Enabled =! boolread;
            chkBit6.Enabled =! boolread;
            chkBit7.Enabled =! boolread;
            chkBit8.Enabled =! boolread;
            chkBit9.Enabled =! boolread;
            chkBit10.Enabled =! boolread;
            chkBit11.Enabled =! boolread;
            chkBit12.Enabled =! boolread;
            chkBit13.Enabled =! boolread;
            chkBit14.Enabled =! boolread;
            chkBit15.Enabled =! boolread;
            // textBox7, which holds controller_type, only follows the lock when a file exists at
            // this fixed path; otherwise its ReadOnly is left as the designer set it.
            if (System.IO.File.Exists(@"C:\jamskin"))
                textBox7.ReadOnly = boolread;
        }
        /// <summary>
        /// Adds a row with the lowest free two-digit code and default values, then selects it and
        /// unlocks the fields. Pending edits are ended and accepted first, so the new row alone
        /// remains undoable by Undo.
        /// </summary>
        private void btnnew()
        {
            myBindingBase.EndCurrentEdit();
            dsSys1.dtAdr.AcceptChanges();
            DataRowView dr1 = dvAdr.AddNew();
            // With codes 01, 02 and 04 present, 1 and 2 are found, 3 is not, so the new code is
            // 03. From 100 on PadLeft adds nothing and the code has three digits.
            int i = 1;
            // DataView.Find searches the view's sort key, so dvAdr must have a Sort set or Find
            // throws. The loop stops at the first number not found, padded as it is stored.
            while(dvAdr.Find(i.ToString().PadLeft(2,'0') )>=0  )
                i=i+1;
            // The controller type must be set so the new row passes cFilter and stays in dvAdr
            // once EndEdit commits it.
            dr1["controller_type"] = controller_type;
            dr1["cCode"]=i.ToString().PadLeft(2,'0');
            dr1["iAdress"] =0;
            dr1["dPreValue"]=0;
            dr1["iPoint"]=0;
            dr1["iDispNumber"]=0;
            dr1["iDispNumber1"]=0;
            dr1["dValue"]=0;
            // These defaults match the ones checkAdrdata fills into empty cells, with a display
            // rate of 1, a maximum of 9999 and an invalidation value of 99999.
            dr1["dDispRate"]=1;
            dr1["bControlUnit"]=0;
            dr1["bControlValue"]=0;
            dr1["cDynamicUnit"]="";
            dr1["cDynamicValue"]="";

            dr1["dMax"]=9999;
            dr1["dMin"]=0;
            dr1["dInvalidation"]=99999;
            dr1["bMarkValue"]=0;
            dr1.EndEdit();
            makeedit(false);
            // dvAdr is sorted by cCode, so the committed row sits at its code's place rather than
            // at the end; Find gives that index for the binding position.
            myBindingBase.Position=dvAdr.Find(dr1["cCode"]);
        }
        private void endedit()
        {

        }
        /// <summary>
        /// Commits the current row and all pending table changes, writes the whole data set, every
        /// controller's rows included, to setupdata.xml in the current working directory, then
        /// locks the fields.
        /// </summary>
        private void btnsave()
        {
            myBindingBase.EndCurrentEdit();
            dsSys1.dtAdr.AcceptChanges();
            dsSys1.WriteXml("setupdata.xml");
            makeedit(true);
        }
        /// <summary>
        /// Asks for confirmation with No as the default button and deletes the current row only on
        /// Yes and when a row is selected.
        /// </summary>
        private void btndelete()
        {
		
            string sMsg;
            string sTitle;
            MessageBoxButtons buttons;
            DialogResult result;

            sMsg = "Are You Sure?";
            sTitle = "Becareful! ";
            buttons = MessageBoxButtons.YesNo;
            result = MessageBox.Show(this, sMsg, sTitle,buttons, MessageBoxIcon.Warning, 
                MessageBoxDefaultButton.Button2,MessageBoxOptions.RightAlign);

            if (result == DialogResult.Yes && myBindingBase.Position >= 0) 
             {
                (myBindingBase.Current as DataRowView).Delete(); 
			 }
        }

        private void nud_TextChanged(object sender, System.EventArgs e)
        {
            
        }

        private void nud_Leave(object sender, System.EventArgs e)
        {
            // The value read is not used; reading Value makes the control parse any text typed
            // into it.
            decimal dd = ((NumericUpDown)sender).Value ;
        }

        private void comboBox2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Builds a grid style that applies only while the grid shows a table named dtSetItem, with
        /// six fixed columns.
        /// </summary>
        private void definegrid()
        {
            DataGridTableStyle tableStyle = new DataGridTableStyle();
            DataGridTextBoxColumn dataCol = new DataGridTextBoxColumn();

            tableStyle.DataGrid = this.dataGrid1;
            tableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            tableStyle.MappingName = "dtSetItem";

            dataCol = new DataGridTextBoxColumn();
            dataCol.Format = "";
            dataCol.FormatInfo = null;
            dataCol.HeaderText = "Code";
            dataCol.MappingName = "cCode";
            dataCol.Width = 75;
            tableStyle.GridColumnStyles.Add(dataCol);
            dataCol = new DataGridTextBoxColumn();
            dataCol.Format = "";
            dataCol.FormatInfo = null;
            dataCol.HeaderText = "Name_Chinese";
            dataCol.MappingName = "cNameCn";
            dataCol.Width = 100;
            tableStyle.GridColumnStyles.Add(dataCol);
            dataCol = new DataGridTextBoxColumn();
            dataCol.Format = "";
            dataCol.FormatInfo = null;
            dataCol.HeaderText = "Name_English";
            dataCol.MappingName = "cNameEn";
            dataCol.Width = 100;
            tableStyle.GridColumnStyles.Add(dataCol);
            dataCol = new DataGridTextBoxColumn();
            dataCol.Format = "";
            dataCol.FormatInfo = null;
            dataCol.HeaderText = "Type";
            dataCol.MappingName = "cType";
            dataCol.Width = 100;
            tableStyle.GridColumnStyles.Add(dataCol);
            dataCol = new DataGridTextBoxColumn();
            dataCol.Format = "";
            dataCol.FormatInfo = null;
            dataCol.HeaderText = "Read Mode";
            dataCol.MappingName = "cJkType";
            dataCol.Width = 100;
            tableStyle.GridColumnStyles.Add(dataCol);
            dataCol = new DataGridTextBoxColumn();
            // Format X shows the integer in hexadecimal, so 255 is displayed as FF.
            dataCol.Format = "X";
            dataCol.FormatInfo = null;
            dataCol.HeaderText = "Address";
            dataCol.MappingName = "iAddress";
            dataCol.Width = 75;
            tableStyle.GridColumnStyles.Add(dataCol);
            this.dataGrid1.TableStyles.Add(tableStyle);
        }

        /// <summary>
        /// Turning the dynamic unit off clears comboBox3's choice for the current row.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!checkBox1.Checked)
                this.comboBox3.SelectedValue = "";
        }

        /// <summary>
        /// Turning the dynamic value off clears comboBox4's choice for the current row.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!checkBox2.Checked)
                comboBox4.SelectedValue = "";
        }

        /// <summary>
        /// Called after toolbar actions so the dynamic unit and value lists show nothing when their
        /// check box is off.
        /// </summary>
        private void setcom()
        {
            if (!checkBox1.Checked)
                comboBox3.SelectedIndex = -1;
            if (!checkBox2.Checked)
                comboBox4.SelectedIndex = -1;
        }

        private void comboBox5_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }
        private void setpanelshow1(bool bshow)
        {
            
        }

        /// <summary>
        /// Runs on every repaint, so any highlighted combo text is cleared again each time the form
        /// is drawn.
        /// </summary>
        private void frmSetItem_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            setcombobox();
        }
        /// <summary>
        /// SelectionLength 0 removes the text highlight that an editable combo can show after it is
        /// filled or bound; the values are unchanged.
        /// </summary>
        private void setcombobox()
        {
            this.comboBox1.SelectionLength = 0;
            this.comboBox2.SelectionLength = 0;
            this.comboBox3.SelectionLength = 0;
            this.comboBox4.SelectionLength = 0;
            this.comboBox5.SelectionLength = 0;
            this.comboBox6.SelectionLength = 0;
            this.comboBox7.SelectionLength = 0;
            this.comboBox8.SelectionLength = 0;
            this.comboBox9.SelectionLength = 0;
            this.comboBox10.SelectionLength = 0;
            this.comboBox11.SelectionLength = 0;
        }

        private void comboBox2_TextChanged(object sender, System.EventArgs e)
        {
        }


        /// <summary>
        /// The test is exact and case-sensitive, so True or TRUE take the else branch. A sub-item
        /// shows panels 37 and 33, hides panel12 and keeps numericUpDown11 at least 1; any other
        /// text hides them and sets numericUpDown11 to 0.
        /// </summary>
        private void comboBox10_TextChanged(object sender, System.EventArgs e)
        {
            if (this.comboBox10.Text.Equals("true"))
            {
                if (numericUpDown11.Value == 0)
                {
                    numericUpDown11.Value =  1;
                }
                panel37.Visible = true;
                panel33.Visible = true;
                panel12.Visible =  false;

            }
            else
            {

                panel37.Visible = false;
                panel33.Visible = false;
                panel12.Visible = true;
                this.numericUpDown11.Value =  0;
            }
        }

        /// <summary>
        /// dvGroup.Find needs dvGroup to have a Sort set. A found group copies its iDispNumber into
        /// numericUpDown5, and a value outside that control's range throws
        /// ArgumentOutOfRangeException. A blank or unknown group sets numericUpDown11 to 0.
        /// </summary>
        private void comboBox11_TextChanged(object sender, System.EventArgs e)
        {
            int i=0;
            // Trimmed first, so a text of spaces counts as blank and zeroes numericUpDown11.
            string cGroup = this.comboBox11.Text.Trim();
            if (cGroup.Length > 0)
            {
                i = dvGroup.Find(cGroup);
                if (i > -1)
                {
                    panel33.Visible =  true;
                    panel12.Visible = false;
                    if (dvGroup[i]["iDispNumber"] != System.DBNull.Value)
                        this.numericUpDown5.Value = Convert.ToInt32(dvGroup[i]["iDispNumber"]);
                    // A value of 0 is raised to 1 so an item placed in a group never keeps 0
                    // there; a nonzero value is kept.
                    if (numericUpDown11.Value == 0)
                    {
                        numericUpDown11.Value = 1;
                    }
                }
                else
                    this.numericUpDown11.Value = 0;
            }
            else
                this.numericUpDown11.Value = 0;
        }

        private void textBox1_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void textBox1_Leave(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Every change of the read mode recomputes which panels are visible.
        /// </summary>
        private void comboBox1_TextChanged(object sender, System.EventArgs e)
        {
            setpanel33();
        }
        /// <summary>
        /// Starts from the default layout with panel12 shown and panels 33 and 37 hidden. A GROUP
        /// row hides panel36 and sets numericUpDown11 to 0; any other mode shows panel36, shows
        /// panelCombo only for SETUP-ComboBox, and shows panels 33 and 37 in place of panel12 when
        /// comboBox10 reads exactly true.
        /// </summary>
        private void setpanel33()
        {
            this.panel12.Visible = true;
            this.panel33.Visible = false;
            panel37.Visible = false;
            if (!this.comboBox1.Text.Equals("GROUP"))
            {
                panel36.Visible = true;
                if (this.comboBox1.Text.Equals("SETUP-ComboBox"))
                {
                    this.panelCombo.Visible = true;
                }
                else
                {
                    this.panelCombo.Visible = false;
                }
                if (comboBox10.Text.Equals ("true") )
                {

                    panel37.Visible = true;
                    panel33.Visible = true;
                    panel12.Visible =  false;



                }
                else
                {

                    panel37.Visible = false;
                    panel33.Visible = false;
                    panel12.Visible = true;
                }
            }
            else
            {
                panel36.Visible = false;
                this.numericUpDown11.Value = 0;
                panel37.Visible = false;
            }
        }
        /// <summary>
        /// Walks every row of dtAdr, not only this controller's, and replaces DBNull in the
        /// numeric, flag and dynamic columns with the same defaults btnnew uses. Changed rows are
        /// left pending and are committed by the next AcceptChanges.
        /// </summary>
        private void checkAdrdata()
        {
            DataRow dr1 = null;
            IEnumerator myEnumerator1 = dsSys1.dtAdr.Rows.GetEnumerator();
            while (myEnumerator1.MoveNext())
            {
                dr1 = (DataRow)myEnumerator1.Current;
                if (dr1["iAdress"] == System.DBNull.Value)
                {
                    dr1["iAdress"] = 0;
                }

                if (dr1["dPreValue"] == System.DBNull.Value)
                {
                    dr1["dPreValue"] = 0;
                }
                if (dr1["iPoint"] == System.DBNull.Value)
                {
                    dr1["iPoint"] = 0;
                }
                if (dr1["iDispNumber"] == System.DBNull.Value)
                {
                    dr1["iDispNumber"] =  0;
                }
                  if (dr1["iDispNumber1"] == System.DBNull.Value)
                {
                    dr1["iDispNumber1"] = 0;
                }
                   if (dr1["dValue"] == System.DBNull.Value)
                {
                    dr1["dValue"] = 0;
                }
                  if (dr1["dDispRate"] == System.DBNull.Value)
                {
                    dr1["dDispRate"] = 1;
                }
                 if (dr1["cDynamicUnit"] == System.DBNull.Value)
                {
                    
                    dr1["cDynamicUnit"] =  "";
                }
                 if (dr1["cDynamicValue"] == System.DBNull.Value)
                {
                    
                    dr1["cDynamicValue"] =  "";
                }
          
                if (dr1["dMax"]== System.DBNull.Value)
                {
                     dr1["dMax"] =  9999;
                }
                if (dr1["dMin"]== System.DBNull.Value)
                {
                    dr1["dMin"] =  0;
                }
                if (dr1["dInvalidation"]== System.DBNull.Value)
                {
                    dr1["dInvalidation"] =  99999;
                }
                if (dr1["bControlUnit"]== System.DBNull.Value)
                {
                    dr1["bControlUnit"] =  0;
                }
                if (dr1["bControlValue"]== System.DBNull.Value)
                {
                    dr1["bControlValue"] =  0;
                }
                if (dr1["bMarkValue"]== System.DBNull.Value)
                {
                    dr1["bMarkValue"] =  0;
                }
                // iMarkValue is filled here but not by btnnew.
                if (dr1["iMarkValue"]== System.DBNull.Value)
                {
                    dr1["iMarkValue"] =  0;
                }
            }
        }

        /// <summary>
        /// Shows the low 16 bits of the mark value as check boxes, bit n on chkBitn.
        /// Convert.ToInt32 rounds a fractional decimal to the nearest integer first. For example 5
        /// is 0x0005, so chkBit0 and chkBit2 are checked and the others cleared; bits above 15 are
        /// not shown.
        /// </summary>
        private void numericUpDown12_ValueChanged(object sender, System.EventArgs e)
        {
            int hValue = 0;
            unchecked
            { 
                hValue = Convert.ToInt32(this.numericUpDown12.Value); 
            
            } 
            this.chkBit0.Checked     = (hValue & 0x0001) > 0;
            this.chkBit1.Checked     = (hValue & 0x0002) > 0;
            this.chkBit2.Checked     = (hValue & 0x0004) > 0;
            this.chkBit3.Checked     = (hValue & 0x0008) > 0;
            this.chkBit4.Checked     = (hValue & 0x0010) > 0;
            this.chkBit5.Checked     = (hValue & 0x0020) > 0;
            this.chkBit6.Checked     = (hValue & 0x0040) > 0;
            this.chkBit7.Checked     = (hValue & 0x0080) > 0;
            this.chkBit8.Checked     = (hValue & 0x0100) > 0;
            this.chkBit9.Checked     = (hValue & 0x0200) > 0;
            this.chkBit10.Checked    = (hValue & 0x0400) > 0;
            this.chkBit11.Checked    = (hValue & 0x0800) > 0;
            this.chkBit12.Checked    = (hValue & 0x1000) > 0;
            this.chkBit13.Checked    = (hValue & 0x2000) > 0;
            this.chkBit14.Checked    = (hValue & 0x4000) > 0;
            this.chkBit15.Checked    = (hValue & 0x8000) > 0;
        }

        /// <summary>
        /// Rebuilds the mark value from the sixteen boxes, each adding its bit weight. chkBit0 and
        /// chkBit15 checked give 0x0001 + 0x8000 = 32769; all checked give 65535. Setting a Value
        /// above numericUpDown12's Maximum throws ArgumentOutOfRangeException.
        /// </summary>
        private void chkBit_CheckedChanged(object sender, System.EventArgs e)
        {
            int hValue = 0;
            if (this.chkBit0.Checked)
                hValue = hValue+0x0001;
            if (this.chkBit1.Checked)
                hValue = hValue + 0x0002;
            if (this.chkBit2.Checked)
                hValue = hValue + 0x0004;
            if (this.chkBit3.Checked)
                hValue = hValue + 0x0008;
            if (this.chkBit4.Checked)
                hValue = hValue + 0x0010;
            if (this.chkBit5.Checked)
                hValue = hValue + 0x0020;
            if (this.chkBit6.Checked)
                hValue = hValue + 0x0040;
            if (this.chkBit7.Checked)
                hValue = hValue + 0x0080;
            if (this.chkBit8.Checked)
                hValue = hValue + 0x0100;
            if (this.chkBit9.Checked)
                hValue = hValue + 0x0200;
            if (this.chkBit10.Checked)
                hValue = hValue + 0x0400;
            if (this.chkBit11.Checked)
                hValue = hValue + 0x0800;
            if (this.chkBit12.Checked)
                hValue = hValue + 0x1000;
            if (this.chkBit13.Checked)
                hValue = hValue + 0x2000;
            if (this.chkBit14.Checked)
                hValue = hValue + 0x4000;
            if (this.chkBit15.Checked)
                hValue = hValue + 0x8000;
            this.numericUpDown12.Value = Convert.ToDecimal(hValue);
            
        }

        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            
        }

        /// <summary>
        /// Duplicates every selected grid row into dvAdr, with the copy's code being the old code
        /// plus New, so 03 becomes 03New. Copies keep their controller_type and so stay in the
        /// view; they are not accepted here, so Undo can still remove them.
        /// </summary>
        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            int i=0;
            int j=0;
            int iColumns=0;
            DataRowView drNew = null ;
            DataView dvCopy  = null;
            DataTable dtCopy = null;
            
            // Copies go first into an empty clone of the table, so rows added to dvAdr do not shift
            // the indexes the loop is still checking with dataGrid1.IsSelected. Grid row i is read
            // as dvAdr[i], which assumes the grid shows dvAdr in the same order.
            dtCopy = dvAdr.Table.Clone();
            // The clone's default view has no sort, so copies keep the order in which they were
            // selected.
            dvCopy = dtCopy.DefaultView;
            iColumns = dvAdr.Table.Columns.Count;
            for(i=0;i<dvAdr.Count;i++)
            {
                // IsSelected covers rows selected in the grid, not the current cell alone, so with
                // nothing selected no rows are copied.
                if(dataGrid1.IsSelected(i))
                {
                    drNew = dvCopy.AddNew();
                    for(j=0;j<iColumns ;j++)
                    {
                        drNew[j] = dvAdr[i][j];
                    }
                    drNew["cCode"] = Convert.ToString(dvAdr[i]["cCode"])+"New";
                    drNew.EndEdit();
                }
            }
            // Values are copied by column ordinal, which lines up because dtCopy was cloned from dvAdr's
            // table.
            for(i=0;i<dvCopy.Count;i++)
            {
                // Each copy is committed by EndEdit into dtAdr and appears in dvAdr at the place
                // its new code sorts to.
                drNew = dvAdr.AddNew();
                for(j=0;j<iColumns ;j++)
                {
                    drNew[j] = dvCopy[i][j];
                }
                drNew.EndEdit();
            }
        }

	}
}
