using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

namespace Meter
{
	public partial class frmController : System.Windows.Forms.Form
	{
		public frmData frmdata;
		public dsSys dsSys1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.DataGrid dataGrid1;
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
		private System.Windows.Forms.ImageList imageList1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel17;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numericUpDown2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.NumericUpDown numericUpDown3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericUpDown4;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.NumericUpDown numericUpDown5;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown numericUpDown6;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Label label8;
		public string controller_type;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Panel panel18;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Panel panel20;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.NumericUpDown numericUpDown16;
		private System.Windows.Forms.NumericUpDown numericUpDown15;
		private System.Windows.Forms.NumericUpDown numericUpDown14;
		private System.Windows.Forms.NumericUpDown numericUpDown13;
		private System.Windows.Forms.NumericUpDown numericUpDown12;
		private System.Windows.Forms.NumericUpDown numericUpDown11;
		private System.Windows.Forms.NumericUpDown numericUpDown26;
		private System.Windows.Forms.NumericUpDown numericUpDown25;
		private System.Windows.Forms.NumericUpDown numericUpDown24;
		private System.Windows.Forms.NumericUpDown numericUpDown23;
		private System.Windows.Forms.NumericUpDown numericUpDown22;
		private System.Windows.Forms.NumericUpDown numericUpDown21;
		private System.Windows.Forms.Panel panel21;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		public bool bEN;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.NumericUpDown numericUpDown8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown numericUpDown7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.NumericUpDown numericUpDown9;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.NumericUpDown numericUpDown10;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.NumericUpDown numericUpDown17;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.Label label18;

		private System.Windows.Forms.BindingManagerBase myBindingBase;
		private DataView			dr;

		public frmController()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}	

		private void frmController_Load(object sender, System.EventArgs e)
		{
			// The view, not the table, is the binding source for the grid, every control and the
			// currency manager, so they all share one position; sorting on controller_type is what
			// lets dr.Find look rows up by that key in btnnew.
			dr = dsSys1.data_address.DefaultView;
			dr.Sort = "controller_type"; 

			dataGrid1.DataSource = dr;

			myBindingBase = this.BindingContext[dr];
			
            // Runs before any control is bound, because a NumericUpDown bound on Value cannot show
            // a DBNull cell; each empty address column becomes 0, adrDateTime becomes 4131 and
            // cDtFormat becomes "HEX".
            doerror();   //dataset error null
			//Textbox
			this.textBox1.DataBindings.Add(new Binding("Text", dr, "controller_type"));

            this.numericUpDown11.DataBindings.Add(new Binding("Value", dr, "adrJks"));
            this.numericUpDown12.DataBindings.Add(new Binding("Value", dr, "adrJke"));
            this.numericUpDown13.DataBindings.Add(new Binding("Value", dr, "adrJks1"));
            this.numericUpDown14.DataBindings.Add(new Binding("Value", dr, "adrJke1"));
            this.numericUpDown15.DataBindings.Add(new Binding("Value", dr, "adrJks2"));
            this.numericUpDown16.DataBindings.Add(new Binding("Value", dr, "adrJke2"));

            this.numericUpDown1.DataBindings.Add(new Binding("Value", dr, "adrSets"));
            this.numericUpDown2.DataBindings.Add(new Binding("Value", dr, "adrSete"));
            this.numericUpDown3.DataBindings.Add(new Binding("Value", dr, "adrSets1"));
            this.numericUpDown4.DataBindings.Add(new Binding("Value", dr, "adrSete1"));
            this.numericUpDown5.DataBindings.Add(new Binding("Value", dr, "adrSets2"));
            this.numericUpDown6.DataBindings.Add(new Binding("Value", dr, "adrSete2"));

            this.numericUpDown21.DataBindings.Add(new Binding("Value", dr, "adrAdjs"));
            this.numericUpDown22.DataBindings.Add(new Binding("Value", dr, "adrAdje"));
            this.numericUpDown23.DataBindings.Add(new Binding("Value", dr, "adrAdjs1"));
            this.numericUpDown24.DataBindings.Add(new Binding("Value", dr, "adrAdje1"));
            this.numericUpDown25.DataBindings.Add(new Binding("Value", dr, "adrAdjs2"));
            this.numericUpDown26.DataBindings.Add(new Binding("Value", dr, "adrAdje2"));

            this.numericUpDown7.DataBindings.Add(new Binding("Text", dr, "idaddress"));
            this.numericUpDown8.DataBindings.Add(new Binding("Text", dr, "csno"));
            this.numericUpDown9.DataBindings.Add(new Binding("Text", dr, "iRlen"));
            this.numericUpDown10.DataBindings.Add(new Binding("Text", dr, "iWlen"));
            this.numericUpDown17.DataBindings.Add(new Binding("Value", dr, "adrDateTime"));

            this.comboBox1.DataBindings.Add(new Binding("Text", dr, "cmodbus"));
            this.comboBox2.DataBindings.Add(new Binding("Text", dr, "cDtFormat"));
			
			// An empty table leaves the position at -1, so a first row is added at once and the
			// bound controls always have a current row to show.
			if (myBindingBase.Position < 0)
				btnnew();
            
			numericUpDown1.Leave += new EventHandler(nud_Leave);
			numericUpDown2.Leave += new EventHandler(nud_Leave);
			numericUpDown3.Leave += new EventHandler(nud_Leave);
			numericUpDown4.Leave += new EventHandler(nud_Leave);
			numericUpDown5.Leave += new EventHandler(nud_Leave);
			numericUpDown6.Leave += new EventHandler(nud_Leave);
			numericUpDown7.Leave += new EventHandler(nud_Leave);
			numericUpDown8.Leave += new EventHandler(nud_Leave);
			numericUpDown9.Leave += new EventHandler(nud_Leave);
			numericUpDown10.Leave += new EventHandler(nud_Leave);
			numericUpDown11.Leave += new EventHandler(nud_Leave);
			numericUpDown12.Leave += new EventHandler(nud_Leave);
			numericUpDown13.Leave += new EventHandler(nud_Leave);
			numericUpDown14.Leave += new EventHandler(nud_Leave);
			numericUpDown15.Leave += new EventHandler(nud_Leave);
			numericUpDown16.Leave += new EventHandler(nud_Leave);
			numericUpDown17.Leave += new EventHandler(nud_Leave);
			numericUpDown21.Leave += new EventHandler(nud_Leave);
			numericUpDown22.Leave += new EventHandler(nud_Leave);
			numericUpDown23.Leave += new EventHandler(nud_Leave);
			numericUpDown24.Leave += new EventHandler(nud_Leave);
			numericUpDown25.Leave += new EventHandler(nud_Leave);
			numericUpDown26.Leave += new EventHandler(nud_Leave);

			// The form opens read-only; only the Edit and New buttons unlock the fields, and Save
			// locks them again.
			makeedit(true);
			// Hooked last, so the row changes made by btnnew during load do not call setcombobox
			// before the form is ready.
			myBindingBase.CurrentChanged+= new EventHandler(Current_Changed);
		}

		private void Current_Changed(Object sender, EventArgs e)
		{
			setcombobox();
		}
		private void doerror()
		{
			foreach (DataRowView drRow in dr)
			{
				if(drRow["adrJks"]== System.DBNull.Value)
					drRow["adrJks"] = 0;
				if(drRow["adrJke"]== System.DBNull.Value)
					drRow["adrJke"] = 0;
				if(drRow["adrSets"]== System.DBNull.Value)
					drRow["adrSets"] = 0;
				if(drRow["adrSete"]== System.DBNull.Value)
					drRow["adrSete"] = 0;
				if(drRow["adrAdjs"]== System.DBNull.Value)
					drRow["adrAdjs"] = 0;
				if(drRow["adrAdje"]== System.DBNull.Value)
					drRow["adrAdje"] = 0;

				if(drRow["adrJks1"]== System.DBNull.Value)
					drRow["adrJks1"] = 0;
				if(drRow["adrJke1"]== System.DBNull.Value)
					drRow["adrJke1"] = 0;
				if(drRow["adrSets1"]== System.DBNull.Value)
					drRow["adrSets1"] = 0;
				if(drRow["adrSete1"]== System.DBNull.Value)
					drRow["adrSete1"] = 0;
				if(drRow["adrAdjs1"]== System.DBNull.Value)
					drRow["adrAdjs1"] = 0;
				if(drRow["adrAdje1"]== System.DBNull.Value)
					drRow["adrAdje1"] = 0;

				if(drRow["adrJks2"]== System.DBNull.Value)
					drRow["adrJks2"] = 0;
				if(drRow["adrJke2"]== System.DBNull.Value)
					drRow["adrJke2"] = 0;
				if(drRow["adrSets2"]== System.DBNull.Value)
					drRow["adrSets2"] = 0;
				if(drRow["adrSete2"]== System.DBNull.Value)
					drRow["adrSete2"] = 0;
				if(drRow["adrAdjs2"]== System.DBNull.Value)
					drRow["adrAdjs2"] = 0;
				if(drRow["adrAdje2"]== System.DBNull.Value)
					drRow["adrAdje2"] = 0;

				if(drRow["adrDateTime"]== System.DBNull.Value)
					drRow["adrDateTime"] = 4131;

				if(drRow["cDtFormat"]== System.DBNull.Value)
					drRow["cDtFormat"]  = "HEX";
			}
		}
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{

			// Buttons are picked by their index in toolBar1.Buttons, so adding, removing or
			// reordering a button in the designer changes which case runs; indexes 4, 7 and 10 do
			// nothing.
			switch (toolBar1.Buttons.IndexOf(e.Button))
			{
				case 0:
					// Every move first ends the pending edit and then accepts all changes, so
					// after leaving a row, Cancel can no longer undo it.
					myBindingBase.EndCurrentEdit();
					dsSys1.data_address.AcceptChanges();
					myBindingBase.Position = 0;
					break;
				case 1:
					// Previous does nothing at the first row and Next does nothing at the last, so
					// the position never leaves the range 0 to Count-1.
					if (myBindingBase.Position >= 1)
					{
						myBindingBase.EndCurrentEdit();
						dsSys1.data_address.AcceptChanges();
						myBindingBase.Position = myBindingBase.Position-1;
					}
					break;
				case 2:
					if (myBindingBase.Position < (myBindingBase.Count-1))
					{
						myBindingBase.EndCurrentEdit();
						dsSys1.data_address.AcceptChanges();
						myBindingBase.Position = myBindingBase.Position+1;
					}
					break;
				case 3:
					myBindingBase.EndCurrentEdit();
					dsSys1.data_address.AcceptChanges();
					myBindingBase.Position = myBindingBase.Count-1;
					break;
				case 4:
					break;
				case 5: //New
					btnnew();
					break;
				case 6: //Edit
					makeedit(false);
					break;
				case 7:
					break;
				case 8: //del
					btndelete();
					break;
				case 9: //cancel
					// This undoes everything since the last AcceptChanges, which runs on every
					// move, New and Save, so only changes made on the current visit are undone; it
					// does not put the fields back to read-only.
					dsSys1.data_address.RejectChanges();
					break;
				case 10:
					break;
				case 11:	//save
					btnsave();
					break;
				case 12:
					this.Close();
					break;
			}
			// Runs after every button, including the ones that do nothing, so the combo box text
			// is never left highlighted.
			setcombobox();
		}
		/// <summary>
		/// True locks the fields for browsing and false opens them for editing. Each NumericUpDown
		/// has both Enabled and ReadOnly set; textBox1 only becomes read-only and stays enabled,
		/// and the combo boxes are only disabled.
		/// </summary>
		private void makeedit(bool boolread)
		{
			//Textbox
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

            numericUpDown11.Enabled = !boolread;
            numericUpDown11.ReadOnly = boolread;
            numericUpDown12.Enabled = !boolread;
            numericUpDown12.ReadOnly = boolread;
            numericUpDown13.Enabled = !boolread;
            numericUpDown13.ReadOnly = boolread;
            numericUpDown14.Enabled = !boolread;
            numericUpDown14.ReadOnly = boolread;
            numericUpDown15.Enabled = !boolread;
            numericUpDown15.ReadOnly = boolread;
            numericUpDown16.Enabled = !boolread;
            numericUpDown16.ReadOnly = boolread;

            numericUpDown21.Enabled = !boolread;
            numericUpDown21.ReadOnly = boolread;
            numericUpDown22.Enabled = !boolread;
            numericUpDown22.ReadOnly = boolread;
            numericUpDown23.Enabled = !boolread;
            numericUpDown23.ReadOnly = boolread;
            numericUpDown24.Enabled = !boolread;
            numericUpDown24.ReadOnly = boolread;
            numericUpDown25.Enabled = !boolread;
            numericUpDown25.ReadOnly = boolread;
            numericUpDown26.Enabled = !boolread;
            numericUpDown26.ReadOnly = boolread;

            numericUpDown7.Enabled = !boolread;
            numericUpDown7.ReadOnly = boolread;

            numericUpDown17.Enabled = !boolread;
            numericUpDown17.ReadOnly = boolread;

            comboBox1.Enabled = !boolread;
            comboBox2.Enabled = !boolread;
            numericUpDown8.Enabled = !boolread;
            numericUpDown8.ReadOnly = boolread;
            numericUpDown9.Enabled = !boolread;
            numericUpDown9.ReadOnly = boolread;
            numericUpDown10.Enabled = !boolread;
            numericUpDown10.ReadOnly = boolread;
        }
		private void btnnew()
		{
			DataRowView drNew =null;
			// The pending edit is ended and accepted before AddNew, so the earlier row is
			// committed and Cancel cannot remove it once the new row exists.
			myBindingBase.EndCurrentEdit();
			dsSys1.data_address.AcceptChanges();

			drNew = dr.AddNew();
			
			// Finds the smallest whole number not yet used as a controller_type, so new keys stay
			// unique. With types "1", "2" and "4", it picks "3". Find matches the sort key as
			// text, so a type such as "01" does not block 1.
			int i = 1;
			while (dr.Find(i.ToString())>=0)
			{
				i = i +1;
			}
			drNew["controller_type"] = i.ToString();

			drNew["adrJks"] = 0;
			drNew["adrJke"] = 0;

			drNew["adrJks1"] = 0;
			drNew["adrJke1"] = 0;

			drNew["adrJks2"] = 0;
			drNew["adrJke2"] = 0;

			drNew["adrSets"] = 0;
			drNew["adrSete"] = 0;

			drNew["adrSets1"] = 0;
			drNew["adrSete1"] = 0;

			drNew["adrSets2"] = 0;
			drNew["adrSete2"] = 0;

			drNew["adrAdjs"] = 0;
			drNew["adrAdje"] = 0;

			drNew["adrAdjs1"] = 0;
			drNew["adrAdje1"] = 0;

			drNew["adrAdjs2"] = 0;
			drNew["adrAdje2"] = 0;

			drNew["cmodbus"] = "RTU";
			drNew["adrDateTime"] = 4131;
			// New rows get "Hex", while doerror fills empty cells with "HEX"; comboBox2 binds on
			// Text, so the casing stored is the casing shown.
			drNew["cDtFormat"] = "Hex";

			// EndEdit must run before the Find, because the added row is not in the sorted view
			// until it is committed.
			drNew.EndEdit();
			makeedit(false);
			// The view is sorted, so the new row's index is looked up by its key instead of being
			// taken as the last position.
			myBindingBase.Position = dr.Find(drNew["controller_type"]);
		}
		private void btnsave()
		{
			// The open edit is ended before AcceptChanges and WriteXml, so the value in the
			// focused control is written to the file.
			myBindingBase.EndCurrentEdit();
			dsSys1.data_address.AcceptChanges();
			// A relative path, so the file goes to the process's current working directory, and
			// the whole dataset is written, not only data_address.
			dsSys1.WriteXml("setupdata.xml");
			makeedit(true);

		}
		private void btndelete()
		{
			string sHead;
			string sBlatant;
			DialogResult resdial;
			MessageBoxButtons buttons;
			DataRowCollection drc = dsSys1.data_address.Rows;
			sHead = "Are You Sure?";
			sBlatant = "Becareful! ";
			buttons = MessageBoxButtons.OKCancel;
			// OKCancel with Button2 as default, so pressing Enter cancels and only a click on OK
			// deletes.
			resdial = MessageBox.Show(this,sHead , sBlatant, buttons,MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2,MessageBoxOptions.RightAlign);
			if (resdial == DialogResult.OK)
			{
				(myBindingBase.Current as DataRowView).Delete();
			}
		}	
	
		private void nud_Leave(object sender, System.EventArgs e)
		{
			decimal dec;
			dec = ((NumericUpDown)sender).Value; 
		}

		private void frmController_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			setcombobox();
		}

		private void setcombobox()
		{
			// Clears any selected text in comboBox1. It is called on every paint, on every toolbar
			// click and whenever the current row changes.
			comboBox1.SelectionLength = 0;
		}

        private void panel10_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }
    }
}
