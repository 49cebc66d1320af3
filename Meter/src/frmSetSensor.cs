/*
 * Edits the sensor rows of one controller type in a shared dataset and writes the whole dataset
 * back to an XML file. Load builds a filtered view of dtSensor sorted by sensor id, binds the grid
 * and every editor to that one view, and fills three combo boxes from dtAdr rows of the same
 * controller. Toolbar clicks move the shared binding position, add, delete, revert or save rows;
 * moves, adds and saves first push pending control edits into the row and accept all table
 * changes. Editors are locked after load and after save, and unlocked by the edit button or by
 * adding a row. dsSys1, controller_type and cLanguage must be set before the form loads, since
 * load reads all three.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
namespace Meter
{
	/// <summary>
	/// Summary description for frmSetSensor.
	/// </summary>
	public partial class frmSetSensor:Form
	{
		public  frmData frmdata;
		/// <summary>
		/// Dataset read by load for both dtSensor and dtAdr, and written out in full on save.
		/// </summary>
		public dsSys dsSys1;
		private ToolBarButton toolBarButton7;
		private ToolBarButton toolBarButton8;
		private ToolBarButton toolBarButton6;
		private ToolBarButton toolBarButton13;
		private ToolBarButton toolBarButton14;
		private ToolBarButton toolBarButton12;
		private ImageList imageList1;
		private ToolBarButton toolBarButton9;
		private ToolBarButton toolBarButton10;
		private ToolBarButton toolBarButton5;
		private ToolBarButton toolBarButton4;
		private ToolBarButton toolBarButton11;
		private Panel panel21;
		private Panel panel1;
		private Panel panel17;
		private TextBox textBox1;
		private Label label17;
		private ToolBar toolBar1;
		private ToolBarButton toolBarButton1;
		private ToolBarButton toolBarButton2;
		private ToolBarButton toolBarButton3;
		private DataGrid dataGrid1;
		private Panel panel2;
		private TextBox textBox2;
		private Label label1;
		private Panel panel3;
		private Label label3;
		private Panel panel4;
		private Label label2;
		private Panel panel5;
		private TextBox textBox5;
		private Label label4;
		private Panel panel6;
		private NumericUpDown numericUpDown1;
		private Label label5;
		private Panel panel8;
		private Label label8;
		private Panel panel13;
		private Label label13;
		private Panel panel7;
		private Label label19;
		private Panel panel20;
		private CheckBox checkBox1;
		private Label label18;
		private Panel panel9;
		private Label label6;
		private Panel panel24;
		private Label label22;
		private Panel panel12;
		private Label label12;
		private Panel panel10;
		private Label label7;
		private Panel panel15;
		private Label label15;
		private Panel panel22;
		private Label label20;
		private Panel panel23;
		private CheckBox checkBox2;
		private Label label21;
		private Panel panel11;
		private Label label9;
		private Panel panel14;
		private CheckBox checkBox3;
		private Label label10;
		private Panel panel16;
		private Label label11;
		private Panel panel18;
		private Label label14;
		private Panel panel19;
		private NumericUpDown numericUpDown9;
		private Label label16;
		private Panel panel25;
		private NumericUpDown numericUpDown10;
		private Label label23;
		private Panel panel26;
		private NumericUpDown numericUpDown11;
		private Label label24;
		private Panel panel27;
		private NumericUpDown numericUpDown12;
		private Label label25;
		private Panel panel28;
		private NumericUpDown numericUpDown13;
		private Label label26;
		private Panel panel29;
		private NumericUpDown numericUpDown14;
		private Label label27;
		private Panel panel30;
		private NumericUpDown numericUpDown15;
		private Label label28;
		private Panel panel31;
		private NumericUpDown numericUpDown16;
		private Label label29;
		private Panel panel32;
		private NumericUpDown numericUpDown17;
		private Label label30;
		private Panel panel33;
		private NumericUpDown numericUpDown18;
		private Label label31;
		private Panel panel34;
		private Label label32;
		private Panel panel35;
		private Label label33;
		private Panel panel36;
		private Label label34;
		private Panel panel37;
		private Label label35;
		private Panel panel38;
		private Label label36;
		private Panel panel39;
		private Label label37;
		private Panel panel40;
		private Label label38;
		private Panel panel41;
		private Label label39;
		private Panel panel42;
		private Label label40;
		private Panel panel43;
		private Label label41;
		private TextBox textBox4;
		private TextBox textBox3;
		private NumericUpDown numericUpDown2;
		private TextBox textBox6;
		private ComboBox comboBox1;
		private TextBox textBox7;
		private NumericUpDown numericUpDown3;
		private NumericUpDown numericUpDown4;
		private NumericUpDown numericUpDown6;
		private NumericUpDown numericUpDown5;
		private ComboBox comboBox2;
		private ComboBox comboBox3;
		private NumericUpDown numericUpDown8;
		private NumericUpDown numericUpDown7;
		private NumericUpDown numericUpDown28;
		private NumericUpDown numericUpDown27;
		private NumericUpDown numericUpDown26;
		private NumericUpDown numericUpDown25;
		private NumericUpDown numericUpDown24;
		private NumericUpDown numericUpDown23;
		private NumericUpDown numericUpDown22;
		private NumericUpDown numericUpDown21;
		private NumericUpDown numericUpDown20;
		private NumericUpDown numericUpDown19;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Filters both the sensor view and the combo item views, and is stamped on each new row;
		/// "A1" gives the filter controller_type='A1'.
		/// </summary>
		public string controller_type ;
		public  bool bEN;
		/// <summary>
		/// "English" picks the cNameEn column for combo text; any other value, null included, picks
		/// cNameCn.
		/// </summary>
		public string cLanguage;
		
	
		public frmSetSensor()
		{		
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		/// <summary>
		/// Currency manager for dvSensor; its Position is the current row shared by the grid and
		/// every bound editor, so moving it here moves them all.
		/// </summary>
		private BindingManagerBase myBindingBase;
		/// <summary>
		/// Filtered, id-sorted view of dtSensor; btnnew relies on its sort for Find.
		/// </summary>
		private DataView dvSensor;


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			

			if( disposing )
				if(components != null)
					components.Dispose();
			
			base.Dispose( disposing );
		}


		
		
		
		private void frmSetSensor_Load(object sender, EventArgs e)
		{
			string lcfilter="controller_type='"+controller_type+"'";
			// btnnew's Find needs the Sort on cSensorId.
			dvSensor=new DataView(dsSys1.dtSensor,lcfilter,"cSensorId",DataViewRowState.CurrentRows);
			// The grid and the editors use the same DataSource object, so they get the same entry
			// from the form's BindingContext and stay on one row.
			dataGrid1.DataSource=dvSensor;
			myBindingBase=this.BindingContext[dvSensor];
			doerror();
			textBox1.DataBindings.Add(new Binding("Text",dvSensor,"controller_type"));
			textBox2.DataBindings.Add(new Binding("Text",dvSensor,"cSensorId"));
			textBox3.DataBindings.Add(new Binding("Text",dvSensor,"cNameCn"));
			textBox4.DataBindings.Add(new Binding("Text",dvSensor,"cNameEn"));
			textBox5.DataBindings.Add(new Binding("Text",dvSensor,"cNameBig"));
			numericUpDown1.DataBindings.Add(new Binding("Value",dvSensor,"iAdress"));
			numericUpDown2.DataBindings.Add(new Binding("Value",dvSensor,"iLenght"));
			numericUpDown3.DataBindings.Add(new Binding("Value",dvSensor,"iDispNumber"));
			numericUpDown4.DataBindings.Add(new Binding("Value",dvSensor,"dVMax"));
			numericUpDown5.DataBindings.Add(new Binding("Value",dvSensor,"iVPoint"));
			numericUpDown6.DataBindings.Add(new Binding("Value",dvSensor,"dVDispRate"));
			numericUpDown7.DataBindings.Add(new Binding("Value",dvSensor,"iRPoint"));
			numericUpDown8.DataBindings.Add(new Binding("Value",dvSensor,"dRDispRate"));
			// First ten controls hold the V values and the last ten the R values; control i pairs
			// with control i+10, e.g. i=0 binds numericUpDown9 to dV_V1 and numericUpDown19 to
			// dV_R1.
			NumericUpDown[] anud={numericUpDown9,numericUpDown10,numericUpDown11,numericUpDown12,numericUpDown13,numericUpDown14,numericUpDown15,numericUpDown16,numericUpDown17,numericUpDown18,
				numericUpDown19,numericUpDown20,numericUpDown21,numericUpDown22,numericUpDown23,numericUpDown24,numericUpDown25,numericUpDown26,numericUpDown27,numericUpDown28};
			// The V/R pairs may be empty in a shipped row, so they are bound on Text.
			for(int i=0;i<10;i++)
			{
				anud[i].DataBindings.Add(new Binding("Text",dvSensor,"dV_V"+(i+1)));
				anud[i+10].DataBindings.Add(new Binding("Text",dvSensor,"dV_R"+(i+1)));
			}
			checkBox1.DataBindings.Add(new Binding("Checked",dvSensor,"bControlVUnit"));
			checkBox2.DataBindings.Add(new Binding("Checked",dvSensor,"bControlRValue"));
			checkBox3.DataBindings.Add(new Binding("Checked",dvSensor,"bControlVValue"));
			// Parallel arrays: comboBox1 binds cDynamicVUnit, comboBox2 cDynamicRValue, comboBox3
			// cDynamicVValue.
			ComboBox[] acb={comboBox1,comboBox2,comboBox3};
			string[] acolumn={"cDynamicVUnit","cDynamicRValue","cDynamicVValue"};
			for(int i=0;i<acb.Length;i++)
			{
				// The controller's items, shown by name and bound on the item code.
				acb[i].DataSource=new DataView(dsSys1.dtAdr,lcfilter,"cCode",DataViewRowState.CurrentRows);
				acb[i].DisplayMember="English".Equals(cLanguage)?"cNameEn":"cNameCn";
				acb[i].ValueMember="cCode";
				// Binding on SelectedValue stores the chosen item's cCode in the sensor row, not
				// its displayed name.
				acb[i].DataBindings.Add(new Binding("SelectedValue",dvSensor,acolumn[i]));
			}
			// With no matching sensor rows Position is -1, so a row is created to give the editors
			// something to bind to; the next line locks it again.
			if(myBindingBase.Position<0)
				btnnew();
			makeedit(true);
			// Hooked last, so the position changes made during load do not run the handler.
			myBindingBase.CurrentChanged+=new EventHandler(Current_Changed);
		}

		#region Reset DataType Item
		/// <summary>
		/// When the new current row has DBNull in a dynamic column, the matching combo box is
		/// explicitly cleared to no selection rather than left showing the previous row's item.
		/// </summary>
		private void Current_Changed(object sender, EventArgs e)
		{
			DataRowView dr=null;
			dr=myBindingBase.Current as DataRowView;
			
			if(dr["cDynamicVUnit"]==System.DBNull.Value)
			{
				comboBox1.SelectedIndex=-1;
			}
			if(dr["cDynamicRValue"]==System.DBNull.Value)
			{
				comboBox2.SelectedIndex=-1;
			}
			if(dr["cDynamicVValue"]==System.DBNull.Value)
			{
				comboBox3.SelectedIndex=-1;
			}
			setcombobox();
		}
	
		private void doerror()
		{

		}
		#endregion
		#region Toolbtton
		/// <summary>
		/// Actions are chosen by the button's index in toolBar1.Buttons, so reordering the
		/// designer's buttons changes what each click does; indexes 4, 7 and 10 do nothing.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{




			switch(toolBar1.Buttons.IndexOf(e.Button))
			{
				// First
				case 0:
					// EndCurrentEdit pushes control values into the row; AcceptChanges then marks
					// every table row unchanged, which sets the point a later revert (case 9)
					// returns to.
					myBindingBase.EndCurrentEdit(); 
					dsSys1.dtSensor.AcceptChanges();
					myBindingBase.Position=0;	

					break;

				// Previous
				case 1:
					// Guarded so Previous on the first row does nothing.
					if(myBindingBase.Position>=1)
					{
						myBindingBase.EndCurrentEdit(); 
						dsSys1.dtSensor.AcceptChanges();
						myBindingBase.Position=myBindingBase.Position-1;
					}
					break;

				// Next		
				case 2:
					// With Count 5 and Position 4 the test fails and Next does nothing.
					if(myBindingBase.Position<myBindingBase.Count-1)
					{
						myBindingBase.EndCurrentEdit();
						dsSys1.dtSensor.AcceptChanges();
						myBindingBase.Position=myBindingBase.Position+1;
					}
					break;

				// Last
				case 3:
					myBindingBase.EndCurrentEdit(); 
					dsSys1.dtSensor.AcceptChanges();
					myBindingBase.Position=myBindingBase.Count -1; 
					break;

				case 4:
					break;
				case 5:
					btnnew();
					break;
				case 6:
					makeedit(false);
					break;
				case 7:
					break;
				case 8:
					btndelete();
					break;
				case 9:
					// Returns every dtSensor row to its state at the last AcceptChanges, which
					// each move, add and save performs; a row deleted since then comes back.
					dsSys1.dtSensor.RejectChanges();
					break;
				case 10:
					break;
				case 11:
					btnsave();
					break;
				case 12:
					this.Close();
					break;
			}
			// Run after every click so no combo box is left with highlighted text.
			setcombobox();
		}
		#endregion
		#region makeedit method
		/// <summary>
		/// true locks the editors and false unlocks them; textBox1 (controller type) is never
		/// touched, and each NumericUpDown gets both Enabled and ReadOnly set.
		/// </summary>
		private void makeedit(bool boolread)
		{
			textBox2.ReadOnly=boolread;
			textBox3.ReadOnly=boolread;
			textBox4.ReadOnly=boolread;
			textBox5.ReadOnly=boolread;
			textBox6.ReadOnly=boolread;
			textBox7.ReadOnly=boolread;
			numericUpDown1.Enabled=!boolread;
			numericUpDown1.ReadOnly=boolread;
			numericUpDown2.Enabled=!boolread;
			numericUpDown2.ReadOnly=boolread;
			numericUpDown3.Enabled=!boolread;
			numericUpDown3.ReadOnly=boolread;
			numericUpDown4.Enabled=!boolread;
			numericUpDown4.ReadOnly=boolread;
			numericUpDown5.Enabled=!boolread;
			numericUpDown5.ReadOnly=boolread;
			numericUpDown6.Enabled=!boolread;
			numericUpDown6.ReadOnly=boolread;
			numericUpDown7.Enabled=!boolread;
			numericUpDown7.ReadOnly=boolread;
			numericUpDown8.Enabled=!boolread;
			numericUpDown8.ReadOnly=boolread;
			numericUpDown9.Enabled=!boolread;
			numericUpDown9.ReadOnly=boolread;
			numericUpDown10.Enabled=!boolread;
			numericUpDown10.ReadOnly=boolread;
			numericUpDown11.Enabled=!boolread;
			numericUpDown11.ReadOnly=boolread;
			numericUpDown12.Enabled=!boolread;
			numericUpDown12.ReadOnly=boolread;
			numericUpDown13.Enabled=!boolread;
			numericUpDown13.ReadOnly=boolread;
			numericUpDown14.Enabled=!boolread;
			numericUpDown14.ReadOnly=boolread;
			numericUpDown15.Enabled=!boolread;
			numericUpDown15.ReadOnly=boolread;
			numericUpDown16.Enabled=!boolread;
			numericUpDown16.ReadOnly=boolread;
			numericUpDown17.Enabled=!boolread;
			numericUpDown17.ReadOnly=boolread;
			numericUpDown18.Enabled=!boolread;
			numericUpDown18.ReadOnly=boolread;
			numericUpDown19.Enabled=!boolread;
			numericUpDown19.ReadOnly=boolread;
			numericUpDown20.Enabled=!boolread;
			numericUpDown20.ReadOnly=boolread;
			numericUpDown21.Enabled=!boolread;
			numericUpDown21.ReadOnly=boolread;
			numericUpDown22.Enabled=!boolread;
			numericUpDown22.ReadOnly=boolread;
			numericUpDown23.Enabled=!boolread;
			numericUpDown23.ReadOnly=boolread;
			numericUpDown24.Enabled=!boolread;
			numericUpDown24.ReadOnly=boolread;
			numericUpDown25.Enabled=!boolread;
			numericUpDown25.ReadOnly=boolread;
			numericUpDown26.Enabled=!boolread;
			numericUpDown26.ReadOnly=boolread;

			numericUpDown27.Enabled=!boolread;
			numericUpDown27.ReadOnly=boolread;
			numericUpDown28.Enabled=!boolread;
			numericUpDown28.ReadOnly=boolread;
			comboBox1.Enabled=!boolread;
			comboBox2.Enabled=!boolread;
			comboBox3.Enabled=!boolread;
			checkBox1.Enabled=!boolread;
			checkBox2.Enabled=!boolread;
			checkBox3.Enabled=!boolread;
		}
		#endregion
		#region New
		private void btnnew()
		{
			DataRowView drowview=null;
			// The current edit is committed and accepted first, so the new row starts from a clean
			// table.
			myBindingBase.EndCurrentEdit(); 
			dsSys1.dtSensor.AcceptChanges();
			drowview=dvSensor.AddNew();
			int i=1;
			
			// Takes the lowest number whose key, padded as it is stored below ("03"), is not used yet.
			while(dvSensor.Find(i.ToString().PadLeft(2,'0'))>=0)
			{
				i=i+1;
			}
		
			drowview["controller_type"]=this.controller_type;
			drowview["cSensorId"]=i.ToString().PadLeft(2,'0');
			drowview["iAdress"]=0;
			drowview["iLenght"]=20;
			drowview["iVPoint"]=0;
			drowview["iRPoint"]=0;	
		
			drowview["dRDispRate"]=1;
			drowview["dVDispRate"]=1;

			// Display number follows the numeric id, e.g. 3 for "03".
			drowview["iDispNumber"]=i;
			drowview["bControlVUnit"]=0;
			drowview["bControlVValue"]=0;
			drowview["bControlRValue"]=0;
			drowview["cDynamicVUnit"]="";
			drowview["cDynamicVValue"]="";
			drowview["cDynamicRValue"]="";

			// New rows start with dVMax 9999 and every V/R pair at 0.
			drowview["dVMax"] = 9999 ;
			drowview["dV_V1"] = 0;
			drowview["dV_R1"] = 0;
			drowview["dV_V2"] = 0;
			drowview["dV_R2"] = 0;
			drowview["dV_V3"] = 0;
			drowview["dV_R3"] = 0;
			drowview["dV_V4"] = 0;
			drowview["dV_R4"] = 0;
			drowview["dV_V5"] = 0;
			drowview["dV_R5"] = 0;
			drowview["dV_V6"] = 0;
			drowview["dV_R6"] = 0;
			drowview["dV_V7"] = 0;
			drowview["dV_R7"] = 0;
			drowview["dV_V8"] = 0;
			drowview["dV_R8"] = 0;
			drowview["dV_V9"] = 0;
			drowview["dV_R9"] = 0;
			drowview["dV_V10"] = 0;
			drowview["dV_R10"] = 0;
			// Ends the add so the row joins the view, where Find can locate it.
			drowview.EndEdit();
			makeedit(false);
			// Because the view is sorted by id, the new row may not be last; its index is found by
			// id, e.g. "03" sits before "04".
			this.myBindingBase.Position=dvSensor.Find(drowview["cSensorId"]);
		
		}
		#endregion
		#region Save
		/// <summary>
		/// Commits and accepts pending edits, writes the whole dataset, all tables, to
		/// setupdata.xml in the working directory, then locks the editors.
		/// </summary>
		private void btnsave()
		{
			myBindingBase.EndCurrentEdit(); 
			dsSys1.dtSensor.AcceptChanges();
			this.dsSys1.WriteXml("setupdata.xml");
			makeedit(true);
		}
		#endregion
		#region Delete
		/// <summary>
		/// Cancel is the default button; a row is deleted only on OK and only when a current row
		/// exists.
		/// </summary>
		private void btndelete()
		{
			string cTitle, cMsg ;

			cMsg = "Are You Sure?" ;			
			cTitle="Becareful! ";
	
			// Confirm user wants to delete.
			DialogResult msgboxresult = MessageBox.Show(this, cMsg, cTitle ,MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2,MessageBoxOptions.RightAlign);
			// Process answer.
			if  (msgboxresult == DialogResult.OK && myBindingBase.Position>=0) 
			{
				(this.myBindingBase.Current as DataRowView).Delete();
			}

		}
		#endregion

		#region Numericupdown Propertys
		/// <summary>
		/// Reading Value makes the control parse any text the user typed, so it is committed before
		/// focus moves on; the result itself is discarded.
		/// </summary>
		private void nud_Leave(object sender, EventArgs e)
		{
			decimal d=((NumericUpDown)sender).Value;
		}
		#endregion

		#region ComboBox
		/// <summary>
		/// Clears highlighted text in all three combo boxes; called after row changes, toolbar
		/// clicks and every repaint.
		/// </summary>
		private void setcombobox()
		{
			comboBox1.SelectionLength=0;
			comboBox2.SelectionLength=0;
			comboBox3.SelectionLength=0;
		}
		#endregion

		/// <summary>
		/// Runs on every repaint, so the combo boxes lose their highlight whenever the form
		/// redraws.
		/// </summary>
		private void frmSetSensor_Paint(object sender, PaintEventArgs e)
		{
			setcombobox();
		}



	}
}
