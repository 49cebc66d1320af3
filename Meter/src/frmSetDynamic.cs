using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Meter
{
    public partial class frmSetDynamic : Form
    {
        public frmData frmdata;
        public dsSys dsSys1;
        private Panel panel9;
        private Panel panel7;
        private Label label7;
        private Panel panel6;
        private ComboBox comboBox1;
        private Label label6;
        private Panel panel2;
        private NumericUpDown numericUpDown2;
        private Label label2;
        private Panel panel17;
        private TextBox textBox7;
        private Label label17;
        private ToolBar toolBar1;
        private ToolBarButton toolBarButton1;
        private ToolBarButton toolBarButton2;
        private ToolBarButton toolBarButton3;
        private ToolBarButton toolBarButton4;
        private ToolBarButton toolBarButton11;
        private ToolBarButton toolBarButton5;
        private ToolBarButton toolBarButton6;
        private ToolBarButton toolBarButton13;
        private ToolBarButton toolBarButton7;
        private ToolBarButton toolBarButton8;
        private ToolBarButton toolBarButton14;
        private ToolBarButton toolBarButton9;
        private ToolBarButton toolBarButton10;
        private ToolBarButton toolBarButton12;
        private ImageList imageList1;
        private DataGrid dataGrid1;
        private TextBox textBox1;
        private Panel panel1;
        private NumericUpDown numericUpDown3;
        private Label label1;
        private Panel panel3;
        private ComboBox comboBox7;
        private Label label3;
        private Panel panel14;
        private Label label29;
        private Panel panel5;
        private Label label5;
        private Panel panel8;
        private Label label8;
        private Panel panel10;
        private Label label9;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private Panel panel11;
        private Label label10;
        private CheckBox checkBox5;
        private Panel panel13;
        private CheckBox checkBox7;
        private Label label12;
        private Panel panel12;
        private Label label11;
        private Panel panel15;
        private Label label13;
        private Panel panel16;
        private Panel panel22;
        private ComboBox comboBox4;
        private Label label20;
        private Panel panel23;
        private CheckBox checkBox6;
        private Label label21;
        private Panel panel21;
        private ComboBox comboBox3;
        private Label label19;
        private Panel panel20;
        private CheckBox checkBox8;
        private Label label18;
        private Panel panel19;
        private NumericUpDown numericUpDown6;
        private Label label15;
        private Panel panel24;
        private NumericUpDown numericUpDown7;
        private Label label16;
        private Panel panel4;
        private NumericUpDown numericUpDown1;
        private Label label4;
        private Panel panel18;
        private NumericUpDown numericUpDown8;
        private Label label14;
        private Panel panel25;
        private NumericUpDown numericUpDown9;
        private Label label22;
        private Panel panel26;
        private ComboBox comboBox2;
        private Label label23;
        private Panel panel27;
        private CheckBox checkBox9;
        private Label label24;
        private NumericUpDown numericUpDown5;
        private NumericUpDown numericUpDown4;
        private IContainer components;
        public bool bEN;
        public string controller_type;
        BindingManagerBase myBindingBase;
        DataView dvDynamic;

        public frmSetDynamic()
        {
            InitializeComponent();
        }

        private void frmSetDynamic_Load(object sender, EventArgs e)
        {
            string lcfilter = "controller_type='" + controller_type + "'";
            string lcname = bEN ? "cNameEn" : "cNameCn";
            // btnnew's two-key Find needs the Sort on code then minimum value.
            dvDynamic = new DataView(dsSys1.dtDynamic, lcfilter, "cCodeS,dValueMin", DataViewRowState.CurrentRows);
            dataGrid1.DataSource = dvDynamic;
            myBindingBase = BindingContext[dvDynamic];
            textBox7.DataBindings.Add(new Binding("Text", dvDynamic, "controller_type"));
            textBox1.DataBindings.Add(new Binding("Text", dvDynamic, "cUnit"));
            // Cells a new or shipped rule may leave empty are bound on Text, or shown unchecked.
            numericUpDown1.DataBindings.Add(new Binding("Text", dvDynamic, "dMax"));
            numericUpDown2.DataBindings.Add(new Binding("Value", dvDynamic, "iPoint"));
            numericUpDown3.DataBindings.Add(new Binding("Value", dvDynamic, "dDispRate"));
            numericUpDown4.DataBindings.Add(new Binding("Text", dvDynamic, "dMaxLc"));
            numericUpDown5.DataBindings.Add(new Binding("Text", dvDynamic, "dMinLc"));
            numericUpDown6.DataBindings.Add(new Binding("Value", dvDynamic, "dValueMin"));
            numericUpDown7.DataBindings.Add(new Binding("Value", dvDynamic, "dValueMax"));
            numericUpDown8.DataBindings.Add(new Binding("Text", dvDynamic, "dMin"));
            numericUpDown9.DataBindings.Add(new Binding("Text", dvDynamic, "dInvalidation"));
            checkBox1.DataBindings.Add(new Binding("Checked", dvDynamic, "bSetUnit"));
            checkBox2.DataBindings.Add(new Binding("Checked", dvDynamic, "bSetDispRate"));
            checkBox3.DataBindings.Add(new Binding("Checked", dvDynamic, "bSetMeterType"));
            checkBox4.DataBindings.Add(new Binding("Checked", dvDynamic, "bSetDisplay"));
            checkBox5.DataBindings.Add(new Binding("Checked", dvDynamic, "bDisplay", true, DataSourceUpdateMode.OnValidation, false));
            checkBox6.DataBindings.Add(new Binding("Checked", dvDynamic, "bControlValue", true, DataSourceUpdateMode.OnValidation, false));
            checkBox7.DataBindings.Add(new Binding("Checked", dvDynamic, "bSetLc"));
            checkBox8.DataBindings.Add(new Binding("Checked", dvDynamic, "bControlUnit", true, DataSourceUpdateMode.OnValidation, false));
            checkBox9.DataBindings.Add(new Binding("Checked", dvDynamic, "bControlLc", true, DataSourceUpdateMode.OnValidation, false));
            comboBox7.DataBindings.Add(new Binding("Text", dvDynamic, "cMeterType"));
            ComboBox[] acb = { comboBox1, comboBox2, comboBox3, comboBox4 };
            string[] acolumn = { "cCodeS", "cLcControl", "cDynamicUnit", "cDynamicValue" };
            for (int i = 0; i < acb.Length; i++)
            {
                // Each list holds the controller's items by name and is bound on the item code.
                acb[i].DataSource = new DataView(dsSys1.dtAdr, lcfilter, "cCode", DataViewRowState.CurrentRows);
                acb[i].DisplayMember = lcname;
                acb[i].ValueMember = "cCode";
                acb[i].DataBindings.Add(new Binding("SelectedValue", dvDynamic, acolumn[i]));
            }
            if (myBindingBase.Position < 0)
                btnnew();
            makeedit(true);
            myBindingBase.CurrentChanged += new EventHandler(Current_Changed);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs when the bound record changes. A combo box bound to a column keeps showing the
        /// previous record's choice when the new record holds DBNull, so each such combo is cleared
        /// to no selection here.
        /// </summary>
        void Current_Changed(object sender, EventArgs e)
        {
            // With checkBox3 off, the meter type panel is hidden, so its combo is cleared on every
            // record change.
            if (checkBox3.Checked == false)
                comboBox7.SelectedIndex = -1;
            DataRowView c = myBindingBase.Current as DataRowView;
            if (c["cCodeS"] == System.DBNull.Value)
                comboBox1.SelectedIndex = -1;
            if (c["cDynamicUnit"] == System.DBNull.Value)
                comboBox3.SelectedIndex = -1;
            if (c["cDynamicValue"] == System.DBNull.Value)
                comboBox4.SelectedIndex = -1;
            if (c["cMeterType"] == System.DBNull.Value)
                comboBox7.SelectedIndex = -1;
            setcombobox();
        }

        /// <summary>
        /// Buttons are told apart only by their index in toolBar1.Buttons, and separators take
        /// indexes 4, 7 and 10. Reordering or inserting buttons in the designer shifts every case
        /// below.
        /// </summary>
        void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            switch (toolBar1.Buttons.IndexOf(e.Button))
            {
                case 0: //First
                    // Moving commits the value in the focused control and accepts all table
                    // changes, so Cancel can only undo edits made since the last move, New or
                    // Save.
                    myBindingBase.EndCurrentEdit();
                    dsSys1.dtDynamic.AcceptChanges();
                    myBindingBase.Position = 0;
                    break;
                case 1: //Back
                    // This guard keeps Position within 0..Count-1. On the first record Back does
                    // nothing and commits no edit.
                    if (myBindingBase.Position >= 1)
                    {
                        myBindingBase.EndCurrentEdit();
                        dsSys1.dtDynamic.AcceptChanges();
                        myBindingBase.Position = myBindingBase.Position - 1;
                    }
                    break;
                case 2: //Next
                    if (myBindingBase.Position < (myBindingBase.Count - 1))
                    {
                        myBindingBase.EndCurrentEdit();
                        dsSys1.dtDynamic.AcceptChanges();
                        myBindingBase.Position = myBindingBase.Position + 1;
                    }
                    break;
                case 3: //Last
                    myBindingBase.EndCurrentEdit();
                    dsSys1.dtDynamic.AcceptChanges();
                    myBindingBase.Position = myBindingBase.Count - 1;
                    break;
                case 4: //sep
                    break;
                case 5: //New
                    btnnew();
                    break;
                case 6: //Edit
                    makeedit(false);
                    break;
                case 7: //sep
                    break;
                case 8: //Delete
                    btndelete();
                    break;
                case 9: //Cancel
                    // Reverts every row of dtDynamic to its state at the last AcceptChanges, not
                    // only the current record, and restores rows marked deleted.
                    dsSys1.dtDynamic.RejectChanges();
                    break;
                case 10: //sep
                    break;
                case 11: //Save
                    btnsave();
                    break;
                case 12: //Close
                    Close();
                    break;
            }
            // Runs after every button, separators included, to drop any text highlight the rebind
            // left in the combos.
            setcombobox();

        }

        /// <summary>
        /// true locks the editors and false unlocks them. Each NumericUpDown gets both Enabled and
        /// ReadOnly set.
        /// </summary>
        void makeedit(bool boolread)
        {
            textBox1.ReadOnly = boolread;
            numericUpDown1.Enabled = !boolread;
            numericUpDown1.ReadOnly = boolread;
            numericUpDown2.Enabled = !boolread;
            numericUpDown2.ReadOnly = boolread;
            numericUpDown3.Enabled = !boolread;
            numericUpDown3.ReadOnly = boolread;
            numericUpDown4.Enabled = !boolread;
            numericUpDown4.ReadOnly = boolread;
            numericUpDown5.Enabled = !boolread;
            numericUpDown5.ReadOnly = boolread;
            numericUpDown6.Enabled = !boolread;
            numericUpDown6.ReadOnly = boolread;
            numericUpDown7.Enabled = !boolread;
            numericUpDown7.ReadOnly = boolread;
            numericUpDown8.Enabled = !boolread;
            numericUpDown8.ReadOnly = boolread;
            numericUpDown9.Enabled = !boolread;
            numericUpDown9.ReadOnly = boolread;
            comboBox1.Enabled = !boolread;
            comboBox2.Enabled = !boolread;
            comboBox3.Enabled = !boolread;
            comboBox4.Enabled = !boolread;
            comboBox7.Enabled = !boolread;
            checkBox1.Enabled = !boolread;
            checkBox2.Enabled = !boolread;
            checkBox3.Enabled = !boolread;
            checkBox4.Enabled = !boolread;
            checkBox5.Enabled = !boolread;
            checkBox6.Enabled = !boolread;
            checkBox7.Enabled = !boolread;
            checkBox8.Enabled = !boolread;
            checkBox9.Enabled = !boolread;
            // textBox7 follows the lock state only when this file exists. Otherwise its read-only
            // state is left as it was.
            if (File.Exists("C:\\jamskin"))
            {
                textBox7.ReadOnly = boolread;
            }
        }

        /// <summary>
        /// Adds a record with code "new" and the lowest dValueMin from 1 upward not yet used with
        /// that code. It then moves to the record and unlocks editing.
        /// </summary>
        void btnnew()
        {
            DataRowView drv = null;
            myBindingBase.EndCurrentEdit();
            dsSys1.dtDynamic.AcceptChanges();
            drv = dvDynamic.AddNew();
            int i = 1;
            object[] key = new object[2];
            key[1] = i;
            key[0] = "new";
            // Find with two values needs the view sorted on two columns, code then minimum value.
            // Example: with ("new",1) and ("new",2) present, i ends at 3.
            while (dvDynamic.Find(key) >= 0)
            {
                i = i + 1;
                key[1] = i;
            }
            drv["controller_type"] = controller_type;
            drv["cCodeS"] = "new";
            // Min and max start equal, so a new record covers the single value i.
            drv["dValueMin"] = i;
            drv["dValueMax"] = i;
            drv["cUnit"] = "";
            drv["iPoint"] = 0;
            drv["dDispRate"] = 1;
            drv["controller_type"] = controller_type;
            // Only bDisplay starts true. Every other option flag starts false.
            drv["bDisplay"] = true;
            drv["bSetUnit"] = false;
            drv["bSetDispRate"] = false;
            drv["bSetMeterType"] = false;
            drv["bSetDisplay"] = false;
            drv["bSetLc"] = false;
            drv["bControlUnit"] = false;
            drv["bControlValue"] = false;
            drv.EndEdit();

            makeedit(false);
            // The view sorts the new row among the others, so its position is looked up by key
            // rather than assumed to be last.
            key[0] = drv["cCodeS"];
            key[1] = drv["dValueMin"];
            myBindingBase.Position = dvDynamic.Find(key);
        }
        void endedit()
        {

        }

        /// <summary>
        /// EndCurrentEdit must come first so the value still in the focused control is saved.
        /// WriteXml writes the whole dsSys1 to a path relative to the working directory and
        /// replaces the previous file. Editing is then locked again.
        /// </summary>
        void btnsave()
        {
            myBindingBase.EndCurrentEdit();
            dsSys1.dtDynamic.AcceptChanges();
            dsSys1.WriteXml("setupdata.xml");
            makeedit(true);
        }

        void btndelete()
        {
            System.Windows.Forms.MessageBoxButtons messageboxbuttons;
            System.Windows.Forms.DialogResult dlgr;
            string sMsg;
            string sCap;
            sMsg = "Are You Sure?";
            sCap = "Becareful! ";
            messageboxbuttons = System.Windows.Forms.MessageBoxButtons.OKCancel;
            // Button2 makes Cancel the default, so pressing Enter does not delete.
            dlgr = System.Windows.Forms.MessageBox.Show(this, sMsg, sCap, messageboxbuttons,
            System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2,
            System.Windows.Forms.MessageBoxOptions.RightAlign);
            // Delete only marks the row. Cancel can restore it until the next move, New or Save
            // accepts the changes.
            if (dlgr == System.Windows.Forms.DialogResult.OK && myBindingBase.Position >= 0)
            {
                (myBindingBase.Current as DataRowView).Delete();
            }

        }

        private void nud_Leave(object sender, EventArgs e)
        {
            decimal n = (sender as NumericUpDown).Value;
        }

        /// <summary>
        /// A panel stays visible whenever checkBox3 is checked, so this handler combines its own
        /// box with checkBox3 rather than hiding the panel on uncheck.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            panel7.Visible = (checkBox1.Checked || checkBox3.Checked);
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            panel1.Visible = (checkBox2.Checked || checkBox3.Checked);
            panel2.Visible = (checkBox2.Checked || checkBox3.Checked);
        }

        /// <summary>
        /// checkBox3 shows its own panels and also recomputes the panels shared with checkBox1,
        /// checkBox2 and checkBox7. Unchecking it hides those only when their own box is also off.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            panel3.Visible = checkBox3.Checked;
            panel20.Visible = checkBox3.Checked;
            panel21.Visible = checkBox3.Checked;
            panel22.Visible = checkBox3.Checked;
            panel23.Visible = checkBox3.Checked;
            panel25.Visible = checkBox3.Checked;
            panel18.Visible = checkBox3.Checked;
            panel4.Visible = checkBox3.Checked;
            panel26.Visible = checkBox3.Checked;
            panel27.Visible = checkBox3.Checked;
            panel7.Visible = (checkBox1.Checked || checkBox3.Checked);
            panel1.Visible = (checkBox2.Checked || checkBox3.Checked);
            panel2.Visible = (checkBox2.Checked || checkBox3.Checked);
            panel15.Visible = (checkBox7.Checked || checkBox3.Checked);
            panel12.Visible = (checkBox7.Checked || checkBox3.Checked);
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            panel11.Visible = checkBox4.Checked;
        }

        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            panel15.Visible = (checkBox7.Checked || checkBox3.Checked);
            panel12.Visible = (checkBox7.Checked || checkBox3.Checked);
        }

        /// <summary>
        /// Paint fires on every redraw, so combo highlights are cleared repeatedly, not only on
        /// record change.
        /// </summary>
        private void frmSetDynamic_Paint(object sender, PaintEventArgs e)
        {
            setcombobox();
        }

        /// <summary>
        /// Setting SelectionLength to 0 removes the highlighted text in each combo's edit field
        /// without changing the selected item.
        /// </summary>
        void setcombobox()
        {
            comboBox1.SelectionLength = 0;
            comboBox2.SelectionLength = 0;
            comboBox3.SelectionLength = 0;
            comboBox4.SelectionLength = 0;
            comboBox7.SelectionLength = 0;
        }
    }


}
