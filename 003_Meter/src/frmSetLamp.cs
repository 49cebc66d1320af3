namespace Meter {
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;



public partial class frmSetLamp : System.Windows.Forms.Form
{
	private System.Windows.Forms.ImageList imageList1;
	public frmData frmdata;
	public dsSys dsSys1;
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
	private System.Windows.Forms.Panel panel17;
	private System.Windows.Forms.TextBox textBox7;
	private System.Windows.Forms.Label label17;
	private System.Windows.Forms.Panel panel1;
	private System.Windows.Forms.TextBox textBox1;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Panel panel4;
	private System.Windows.Forms.NumericUpDown numericUpDown1;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.Panel panel2;
	private System.Windows.Forms.NumericUpDown numericUpDown2;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Panel panel3;
	private System.Windows.Forms.TextBox textBox3;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.Panel panel5;
	private System.Windows.Forms.TextBox textBox2;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.Panel panel13;
	private System.Windows.Forms.Label label13;
	private System.Windows.Forms.CheckBox checkBox1;
	private System.Windows.Forms.Panel panel6;
	private System.Windows.Forms.Label label6;
	private System.Windows.Forms.Panel panel7;
	private System.Windows.Forms.TextBox textBox5;
	private System.Windows.Forms.Label label7;
	private System.Windows.Forms.Panel panel8;

	private System.Windows.Forms.CheckBox checkBox2;
	private System.Windows.Forms.Label label8;
	private System.Windows.Forms.ComboBox comboBox1;
	private System.Windows.Forms.Panel panel9;
	private System.Windows.Forms.DataGrid dataGrid1;
	private System.Windows.Forms.Panel panel10;
	private System.Windows.Forms.CheckBox checkBox3;
	private System.Windows.Forms.Label label9;
	private System.Windows.Forms.Panel panel11;
	private System.Windows.Forms.NumericUpDown numericUpDown3;
	private System.Windows.Forms.Label label10;
	private System.Windows.Forms.Panel panel14;
	private System.Windows.Forms.Panel panel15;
	private System.Windows.Forms.NumericUpDown numericUpDown4;
	private System.Windows.Forms.Label label12;
	private System.Windows.Forms.Panel panel16;
	private System.Windows.Forms.NumericUpDown numericUpDown5;
	private System.Windows.Forms.Label label14;
	private System.Windows.Forms.Panel panel18;
	private System.Windows.Forms.TextBox textBox4;
	private System.Windows.Forms.Label label15;
	private System.Windows.Forms.Panel panel19;
	private System.Windows.Forms.TextBox textBox6;
	private System.Windows.Forms.Label label16;
	private System.Windows.Forms.Panel panel20;
	private System.Windows.Forms.TextBox textBox8;
	private System.Windows.Forms.Label label18;
	private System.Windows.Forms.Panel panel21;
	private System.Windows.Forms.NumericUpDown numericUpDown6;
	private System.Windows.Forms.Label label19;
	private System.Windows.Forms.Panel panel22;
	private System.Windows.Forms.NumericUpDown numericUpDown7;
	private System.Windows.Forms.Label label20;
	private System.Windows.Forms.Panel panel23;
	private System.Windows.Forms.NumericUpDown numericUpDown8;
	private System.Windows.Forms.Label label21;
	private System.Windows.Forms.Panel panel24;
	private System.Windows.Forms.NumericUpDown numericUpDown9;
	private System.Windows.Forms.Label label22;
	/// <summary>
	/// 必需的设计器变量。
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	public string controller_type;
	public frmSetLamp()
	{
		//
		// Windows 窗体设计器支持所必需的
		//
		InitializeComponent();

	}

	/// <summary>
	/// 清理所有正在使用的资源。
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
	private void Current_Changed(object sender, System.EventArgs e)
	{
		setcombobox();
	}

	public bool bEN = false;
	private System.Windows.Forms.BindingManagerBase myBindingBase;
	private System.Data.DataView dr;
	private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
	{
        
    
		// Buttons are told apart by their index in the toolbar, so reordering or inserting toolbar
		// buttons changes which action each one runs. Indexes 4, 7 and 10 do nothing.
		switch ( toolBar1.Buttons.IndexOf( e.Button ) )
		{
				//首页
			case 0:
				// Each navigation step commits the pending edit and accepts all changes before
				// moving. Because of that, Cancel (case 9) can only undo work done since the last
				// move, new or save.
				myBindingBase.EndCurrentEdit();
				dsSys1.dtLamp.AcceptChanges();
				myBindingBase.Position=0;
				break;
				//上页
			case 1:
				// Back only while past the first row.
				if( myBindingBase.Position >= 1)
				{
					myBindingBase.EndCurrentEdit();
					dsSys1.dtLamp.AcceptChanges();
					myBindingBase.Position = myBindingBase.Position - 1;
				}
				break;
				//下页
			case 2:
				// Forward only while not on the last row. With an empty list Count - 1 is -1, so
				// nothing moves.
				if( myBindingBase.Position < (myBindingBase.Count - 1))
				{
					myBindingBase.EndCurrentEdit();
					dsSys1.dtLamp.AcceptChanges();
					myBindingBase.Position = myBindingBase.Position + 1;
				}
				break;
				//末页
			case 3:
				myBindingBase.EndCurrentEdit();
				dsSys1.dtLamp.AcceptChanges();
				myBindingBase.Position= myBindingBase.Count - 1;
				break;
			case 4:
				break;
			
				//新建
			case 5:
				btnnew();
                
				break;
				//修改
			case 6:
				makeedit(false);
				break;
			case 7:
				break;
				//删除

			case 8:
				btndelete();
				break;
				//取消修改
			case 9:
				// RejectChanges reverts every row in the table to its last accepted state, not
				// just the current record. A row added or deleted since then is removed or
				// restored.
				dsSys1.dtLamp.RejectChanges();
				break;
			case 10:
				break;
				//保存
			case 11:
			
				btnsave();
				break;
				//退出
			case 12:
				this.Close();
				break;
		}
		// Runs after every button, including Exit, to clear any selected text in the combo box.
		setcombobox();
	
	}

	/// <summary>
	/// Passing true locks every editor for viewing; false unlocks them. Each NumericUpDown gets
	/// both Enabled and ReadOnly set.
	/// </summary>
	private void makeedit(bool boolread)
	{
		this.textBox1.ReadOnly = boolread;

		this.textBox2.ReadOnly = boolread;
		this.textBox3.ReadOnly = boolread;
		this.textBox4.ReadOnly = boolread;
		this.textBox5.ReadOnly = boolread;
		this.textBox6.ReadOnly = boolread;
		this.textBox8.ReadOnly = boolread;
		this.checkBox1.Enabled = !boolread; 
		this.checkBox2.Enabled = !boolread; 
		this.checkBox3.Enabled = !boolread; 
		this.comboBox1.Enabled = !boolread;
		this.numericUpDown1.Enabled = !boolread;
		numericUpDown1.ReadOnly =boolread;
		this.numericUpDown2.Enabled = !boolread;
		numericUpDown2.ReadOnly =boolread;
		this.numericUpDown3.Enabled = !boolread;
		numericUpDown3.ReadOnly =boolread;
	
		this.numericUpDown4.Enabled = !boolread;
		numericUpDown4.ReadOnly =boolread;
		this.numericUpDown5.Enabled = !boolread;
		numericUpDown5.ReadOnly =boolread;
		this.numericUpDown6.Enabled = !boolread;
		numericUpDown6.ReadOnly =boolread;
		this.numericUpDown7.Enabled = !boolread;
		numericUpDown7.ReadOnly =boolread;
		this.numericUpDown8.Enabled = !boolread;
		numericUpDown8.ReadOnly =boolread;
		this.numericUpDown9.Enabled = !boolread;
		numericUpDown9.ReadOnly =boolread;
		// textBox7 is switched along with the rest only when this file exists; otherwise its
		// read-only state stays as the designer left it.
		if(File.Exists("C:\\jamskin"))
		{
			this.textBox7.ReadOnly = boolread;
		}
	}
	private void btnnew()
	{
		DataRowView drNew =null;   
		myBindingBase.EndCurrentEdit();
		dsSys1.dtLamp.AcceptChanges();   
		// A new row goes into the view through AddNew; its fields are filled below and committed
		// by EndEdit, and only after that can it be located by key.
		drNew=dr.AddNew();
		int i=1;
		// This picks the lowest free two-digit id: if ids 01, 02 and 04 already exist, the loop
		// stops at 3 and the new lamp gets "03". Find searches on the view's sort key, so this
		// only works while the view is sorted on cLampId. Past 99 the padding adds nothing and ids
		// grow to three digits.
		while(dr.Find(i.ToString().PadLeft(2,'0'))>=0)
		{
			i=i+1;
		}
		// The new lamp takes the controller type set on the form. A null controller_type would
		// leave this field null.
		drNew["controller_type"] = controller_type;
		drNew["cLampId"]=i.ToString().PadLeft(2,'0');
		drNew["iAdress"]=0;
		drNew["iBit"]=0;
		drNew["bDisp"]=1;
		drNew["cTxtCn"]="";
		drNew["cTxtEn"]="";
		drNew["cBackColor"]="Blue";
		drNew["bH"]=1;
		drNew["bButton"]=0;
		drNew["iHeight"]=78;
		drNew["iWidth"]=58;
		drNew["iAdress1"]=0;
		drNew["iBit1"]=0;
		drNew["iAdress2"]=0;
		drNew["iBit2"]=0;
		drNew.EndEdit();
		makeedit(false);

		// The binding position moves to wherever the new row sits in the sorted view, so the
		// editors show the lamp just added rather than the one that was current before.
		myBindingBase.Position=dr.Find(drNew["cLampId"]);
	}
	private void endedit()
	{
	}

	private void btnsave()
	{

		// EndCurrentEdit must come first so the values still in the bound controls reach the row
		// before it is accepted and written.
		myBindingBase.EndCurrentEdit();
		dsSys1.dtLamp.AcceptChanges();
		// The path is relative, so the file is written to the process's current directory.
		// WriteXml stores the whole data set, not just the lamp table.
		dsSys1.WriteXml("setupdata.xml");  
		// After a save the form goes back to read-only until Edit or New is pressed.
		makeedit(true);
	}
	private void btndelete()
	{
		System.Data.DataRowCollection myRows;

		String mstrDelete;
		String mstrCaption;
		MessageBoxButtons myButtons;

		DialogResult myDialogResult;

		myRows = dsSys1.dtLamp.Rows;
		mstrDelete = null;
	
		mstrDelete = "Are You Sure?";
		mstrCaption = "Becareful! ";
		myButtons= MessageBoxButtons.OKCancel;
		// Cancel is the default button, so pressing Enter does not delete.
		myDialogResult = MessageBox.Show(this, mstrDelete,mstrCaption,	myButtons,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button2,MessageBoxOptions.RightAlign);
		if (myDialogResult == DialogResult.OK) 
		{
			(myBindingBase.Current as DataRowView).Delete(); 
		}
	}

	private void nud_Leave(object sender, System.EventArgs e)
	{
		decimal irncode1;
		decimal nudvalue = ((System.Windows.Forms.NumericUpDown)sender).Value;

	  
		decimal tempvalue = nudvalue;
		irncode1 = tempvalue;
      
   
	}

	private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
	{
		setButtonVisible(checkBox3.Checked);
	}
	/// <summary>
	/// Shows or hides the panels that belong to the button option, following checkBox3.
	/// </summary>
	private void setButtonVisible(bool bVisible)
	{

		panel11.Visible = bVisible; 
		panel15.Visible = bVisible; 
		panel16.Visible = bVisible; 
		panel18.Visible = bVisible; 
		panel19.Visible = bVisible; 
		panel21.Visible = bVisible; 
		panel22.Visible = bVisible; 
		panel23.Visible = bVisible; 
		panel24.Visible = bVisible; 
	}

	private void setcombobox()
	{
		comboBox1.SelectionLength = 0;
	}
	private void frmSetLamp_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
		setcombobox();
	}
}
}
