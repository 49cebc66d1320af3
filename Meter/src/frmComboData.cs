/*
 * A data-entry form for the rows of dsSys1.dtComboData. Each row is an id plus three text columns.
 * A read-only grid and four text boxes bind to the same sorted and filtered view, so moving the
 * current row in one moves it in the other. Toolbar buttons call the navigation, New, Edit,
 * Delete, Undo, Save and Close actions, and every action shares one binding manager. Moving, New
 * and Save call AcceptChanges, which fixes the point Undo can return to. Save then writes the
 * whole dataset to an XML file. The caller must set dsSys1 before the form loads, because Load
 * reads it straight away.
 */
namespace Meter
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	
	/// <summary>
	/// Summary description for frmComboData.
	/// </summary>
	public partial class frmComboData : System.Windows.Forms.Form {
	
	    public frmData frmdata;
	    /// <summary>
	    /// Load takes its table from this dataset, and btnsave writes the whole dataset to disk, so
	    /// the form's edits change the caller's data in memory.
	    /// </summary>
	    public dsSys dsSys1;
	    private System.Windows.Forms.ToolBarButton toolBarButton10;
	    private System.Windows.Forms.ToolBarButton toolBarButton9;
	    private System.Windows.Forms.ImageList imageList1;
	    private System.Windows.Forms.ToolBarButton toolBarButton12;
	    private System.Windows.Forms.ToolBarButton toolBarButton14;
	    private System.Windows.Forms.ToolBarButton toolBarButton13;
	    private System.Windows.Forms.ToolBarButton toolBarButton6;
	    private System.Windows.Forms.ToolBarButton toolBarButton8;
	    private System.Windows.Forms.ToolBarButton toolBarButton7;
	    private System.Windows.Forms.DataGrid dataGrid1;
	    private System.Windows.Forms.Panel panel1;
	    private System.Windows.Forms.Panel panel6;
	    private System.Windows.Forms.Label label5;
	    private System.Windows.Forms.Panel panel5;
	    private System.Windows.Forms.Label label3;
	    private System.Windows.Forms.Panel panel2;
	    private System.Windows.Forms.TextBox textBox1;
	    private System.Windows.Forms.Label label1;
	    private System.Windows.Forms.Panel panel17;
	    private System.Windows.Forms.Label label17;
	    private System.Windows.Forms.ToolBar toolBar1;
	    private System.Windows.Forms.ToolBarButton toolBarButton1;
	    private System.Windows.Forms.ToolBarButton toolBarButton2;
	    private System.Windows.Forms.ToolBarButton toolBarButton3;
	    private System.Windows.Forms.ToolBarButton toolBarButton4;
	    private System.Windows.Forms.ToolBarButton toolBarButton11;
	    private System.Windows.Forms.ToolBarButton toolBarButton5;
	    private System.Windows.Forms.TextBox textBox3;
	    private System.Windows.Forms.TextBox textBox2;
	    private System.Windows.Forms.TextBox textBox0;
	    private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
	     private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
	     private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
	     private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn4;
	     private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn5;
	    private System.ComponentModel.IContainer components;

	    public bool bEN;
	    /// <summary>
	    /// Load takes this from BindingContext using the same view object the grid and text boxes
	    /// are bound to, so its Position is the current row for all of them.
	    /// </summary>
	    private System.Windows.Forms.BindingManagerBase myBindingBase;
		/// <summary>
		/// This is the table's DefaultView, not a new view, so the sort and row-state filter set in
		/// Load also apply to any other code that uses DefaultView.
		/// </summary>
		private System.Data.DataView dvComboData;
		
	    public frmComboData()
		{

	//		
	//			Required for Windows Form Designer support
	//
			InitializeComponent();
		}
	    /// <summary>
	    /// components holds imageList1, so disposing it also releases the image list.
	    /// </summary>
	    protected override void Dispose(bool disposing)
	    {
	       if (disposing)
	       {
	           if (components != null)
			   {
				   components.Dispose();

			   }
	       }
	       base.Dispose(disposing);
	    }

	    /// <summary>
	    /// The order of toolBar1.Buttons sets the index each button has in toolBar1_ButtonClick,
	    /// and separators take up indexes too. The table style's MappingName must match the table
	    /// name the grid sees, or the four column styles are not used.
	    /// </summary>
	    private void InitializeComponent()
	    {
	        this.components = new System.ComponentModel.Container();
	        this.imageList1 = new System.Windows.Forms.ImageList(this.components);
	        this.toolBar1 = new System.Windows.Forms.ToolBar();
	        this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
	        this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
	        this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
	        this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
	        this.toolBarButton11 = new System.Windows.Forms.ToolBarButton();
	        this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
	        this.toolBarButton6 = new System.Windows.Forms.ToolBarButton();
	        this.toolBarButton13 = new System.Windows.Forms.ToolBarButton();
	        this.toolBarButton7 = new System.Windows.Forms.ToolBarButton();
	        this.toolBarButton8 = new System.Windows.Forms.ToolBarButton();
	        this.toolBarButton14 = new System.Windows.Forms.ToolBarButton();
	        this.toolBarButton9 = new System.Windows.Forms.ToolBarButton();
	        this.toolBarButton10 = new System.Windows.Forms.ToolBarButton();
	        this.toolBarButton12 = new System.Windows.Forms.ToolBarButton();
	        this.dataGrid1 = new System.Windows.Forms.DataGrid();
	        this.textBox0 = new System.Windows.Forms.TextBox();
	        this.label17 = new System.Windows.Forms.Label();
	        this.textBox1 = new System.Windows.Forms.TextBox();
	        this.label1 = new System.Windows.Forms.Label();
	        this.textBox2 = new System.Windows.Forms.TextBox();
	        this.label3 = new System.Windows.Forms.Label();
	        this.textBox3 = new System.Windows.Forms.TextBox();
	        this.label5 = new System.Windows.Forms.Label();
	        this.panel1 = new System.Windows.Forms.Panel();
	        this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
	        this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
	        this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
	        this.dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
	        this.dataGridTextBoxColumn5 = new System.Windows.Forms.DataGridTextBoxColumn();
	        this.SuspendLayout();
	        this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {this.toolBarButton1, this.toolBarButton2, this.toolBarButton3, this.toolBarButton4, this.toolBarButton11, this.toolBarButton5, this.toolBarButton6, this.toolBarButton13, this.toolBarButton7, this.toolBarButton8, this.toolBarButton14, this.toolBarButton9, this.toolBarButton10, this.toolBarButton12});
	        this.toolBar1.Name = "toolBar1";
	        this.toolBar1.ShowToolTips = true;
	        this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
	        this.toolBar1.Click += new System.EventHandler(this.toolBar1_Click);
	        this.toolBarButton1.Text = "首页";
	        this.toolBarButton2.Text = "上页";
	        this.toolBarButton3.Text = "下页";
	        this.toolBarButton4.Text = "末页";
	        this.toolBarButton11.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
	        this.toolBarButton5.Text = "新建";
	        this.toolBarButton6.Text = "修改";
	        this.toolBarButton13.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
	        this.toolBarButton7.Text = "删除";
	        this.toolBarButton8.Text = "取消修改";
	        this.toolBarButton14.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
	        this.toolBarButton9.Text = "保存";
	        this.toolBarButton10.Text = "退出";
	        this.toolBarButton12.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
	        this.dataGrid1.DataMember = "";
	        this.dataGrid1.Location = new System.Drawing.Point(0, 48);
	        this.dataGrid1.Name = "dataGrid1";
	        this.dataGrid1.ReadOnly = true;
	        this.dataGrid1.Size = new System.Drawing.Size(320, 240);
	        this.dataGrid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {this.dataGridTableStyle1});
	        this.dataGridTableStyle1.DataGrid = this.dataGrid1;
	        this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {this.dataGridTextBoxColumn2, this.dataGridTextBoxColumn3, this.dataGridTextBoxColumn4, this.dataGridTextBoxColumn5});
	        this.dataGridTableStyle1.MappingName = "dtComboData";
	        this.dataGridTextBoxColumn2.HeaderText = "iComboDataId";
	        this.dataGridTextBoxColumn2.MappingName = "iComboDataId";
	        this.dataGridTextBoxColumn3.HeaderText = "cText";
	        this.dataGridTextBoxColumn3.MappingName = "cText";
	        this.dataGridTextBoxColumn4.HeaderText = "cTextEn";
	        this.dataGridTextBoxColumn4.MappingName = "cTextEn";
	        this.dataGridTextBoxColumn5.HeaderText = "cTextBig";
	        this.dataGridTextBoxColumn5.MappingName = "cTextBig";
	        this.label17.Location = new System.Drawing.Point(5, 8);
	        this.label17.Name = "label17";
	        this.label17.Size = new System.Drawing.Size(110, 18);
	        this.label17.Text = "iComboDataId";
	        this.textBox0.Location = new System.Drawing.Point(120, 5);
	        this.textBox0.Name = "textBox0";
	        this.textBox0.Size = new System.Drawing.Size(120, 21);
	        this.textBox0.ReadOnly = true;
	        this.textBox0.TextChanged += new System.EventHandler(this.textBox0_TextChanged);
	        this.label1.Location = new System.Drawing.Point(5, 34);
	        this.label1.Name = "label1";
	        this.label1.Size = new System.Drawing.Size(110, 18);
	        this.label1.Text = "cText";
	        this.textBox1.Location = new System.Drawing.Point(120, 31);
	        this.textBox1.Name = "textBox1";
	        this.textBox1.Size = new System.Drawing.Size(120, 21);
	        this.label3.Location = new System.Drawing.Point(5, 60);
	        this.label3.Name = "label3";
	        this.label3.Size = new System.Drawing.Size(110, 18);
	        this.label3.Text = "cTextEn";
	        this.textBox2.Location = new System.Drawing.Point(120, 57);
	        this.textBox2.Name = "textBox2";
	        this.textBox2.Size = new System.Drawing.Size(120, 21);
	        this.label5.Location = new System.Drawing.Point(5, 86);
	        this.label5.Name = "label5";
	        this.label5.Size = new System.Drawing.Size(110, 18);
	        this.label5.Text = "cTextBig";
	        this.textBox3.Location = new System.Drawing.Point(120, 83);
	        this.textBox3.Name = "textBox3";
	        this.textBox3.Size = new System.Drawing.Size(120, 21);
	        this.ClientSize = new System.Drawing.Size(580, 290);
	        this.panel1.Controls.Add(this.label17);
	        this.panel1.Controls.Add(this.textBox0);
	        this.panel1.Controls.Add(this.label1);
	        this.panel1.Controls.Add(this.textBox1);
	        this.panel1.Controls.Add(this.label3);
	        this.panel1.Controls.Add(this.textBox2);
	        this.panel1.Controls.Add(this.label5);
	        this.panel1.Controls.Add(this.textBox3);
	        this.panel1.Location = new System.Drawing.Point(325, 48);
	        this.panel1.Name = "panel1";
	        this.panel1.Size = new System.Drawing.Size(250, 115);
	        this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
	        this.Controls.Add(this.panel1);
	        this.Controls.Add(this.dataGrid1);
	        this.Controls.Add(this.toolBar1);
	        this.Name = "frmComboData";
	        this.Text = "下拉组设定";
	        this.Load += new System.EventHandler(this.frmComboData_Load);
	        this.ResumeLayout(false);
	    }
		

	    private void frmComboData_Load(System.Object sender, System.EventArgs e)
	    {
	    
	        System.Data.DataRowView nRow = null;
	        this.dvComboData = dsSys1.dtComboData.DefaultView;
	        // Find in btnnew searches on the sort key, so this sort must stay on iComboDataId.
	        dvComboData.Sort = "iComboDataId";
	        // Deleted rows are left out of this filter, so a row vanishes from the grid as soon as
	        // it is deleted, while Undo can still bring it back until the next AcceptChanges.
	        dvComboData.RowStateFilter = System.Data.DataViewRowState.Unchanged  |  System.Data.DataViewRowState.ModifiedCurrent  |  System.Data.DataViewRowState.Added;
	        // The grid is read-only, so the four text boxes are the only place to edit values.
	        this.dataGrid1.DataSource = dvComboData ;
	        
	        // BindingContext returns one manager per data source object, so this is the same
	        // manager that the grid and the text box bindings below use.
	        this.myBindingBase = this.BindingContext[dvComboData];
	        this.textBox0.DataBindings.Add( new System.Windows.Forms.Binding("Text", dvComboData, "iComboDataId") );
	        this.textBox1.DataBindings.Add( new System.Windows.Forms.Binding("Text", dvComboData, "cText") );
	        this.textBox2.DataBindings.Add( new System.Windows.Forms.Binding("Text", dvComboData, "cTextEn") );
	        this.textBox3.DataBindings.Add( new System.Windows.Forms.Binding("Text", dvComboData, "cTextBig") );
	        // The form opens read-only. Edit or New unlocks it, and Save locks it again.
	        this.makeedit( true );
	        // A negative position means the view is empty. A blank row is added so the bound text
	        // boxes have a current row.
	        if (this.myBindingBase.Position < 0)
	        {
	            // If the table is empty at load, this leaves it with one Added row, and Undo
	            // before any move or Save removes that row again.
	            nRow = dvComboData.AddNew();
	            // Empty strings keep the text columns from being null in the new row.
	            nRow[ "cTextBig" ] = "";
	            nRow[ "cText" ] = "";
	            nRow[ "cTextEn" ] = "";
	            // EndEdit commits the pending AddNew row into the table. Before that it exists
	            // only in the view's edit buffer.
	            nRow.EndEdit();
	        }
	    }
	    

	    private void Current_Changed(System.Object sender, System.EventArgs e)
	    {
	    }
	   
	    private void toolBar1_ButtonClick(System.Object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
	    {
	        // Actions are chosen by button index, so reordering or inserting toolbar buttons
	        // changes which action runs.
	        switch (toolBar1.Buttons.IndexOf(e.Button))
	        {
	            // Indexes 0 to 3 are the navigation buttons, 4, 7, 10 and 13 are separators, and
	            // the action buttons are at 5, 6, 8, 9, 11 and 12.
	            case 0:
	                {//first
	                    // EndCurrentEdit must run before AcceptChanges, or a value typed in a text
	                    // box but not yet pushed to the row would not be committed.
	                    myBindingBase.EndCurrentEdit();
	                    // AcceptChanges on every move commits all pending edits, adds and deletes,
	                    // so Undo only reverts what changed since the last move, New or Save.
	                    this.dsSys1.dtComboData.AcceptChanges();
	                    myBindingBase.Position = 0;
	                    break;
	                }
	            case 1:
	                {//prev
	                    // This stops at the first row, and nothing is committed when there is no
	                    // move.
	                    if (myBindingBase.Position >= 1)
	                    {
	                        myBindingBase.EndCurrentEdit();
	                        this.dsSys1.dtComboData.AcceptChanges();
	                        // For example, at position 3 this moves to 2, and at position 0 the
	                        // check above stops it.
	                        myBindingBase.Position = (myBindingBase.Position - 1);
	                    }
	
	                    break;
	                }
	            case 2:
	                {//next
	                    // This stops at the last row, so Count - 1 is the highest position set
	                    // here.
	                    if (myBindingBase.Position < (myBindingBase.Count - 1))
	                    {
	                        myBindingBase.EndCurrentEdit();
	                        this.dsSys1.dtComboData.AcceptChanges();
	                        // For example, with Count 5 and position 3 this moves to 4, and from
	                        // position 4 nothing happens.
	                        myBindingBase.Position = (myBindingBase.Position + 1);
	                    }
	
	                    break;
	                }
	            case 3:
	                {//last
	                    myBindingBase.EndCurrentEdit();
	                    this.dsSys1.dtComboData.AcceptChanges();
	                    // Count is the number of rows that pass the view's filter, so deleted rows
	                    // are not counted.
	                    myBindingBase.Position = (myBindingBase.Count - 1);
	                    break;
	                }
				case 4:
	                {//Find
	                  
	                    break;
	                }
				case 5:
	                {//New
	                    this.btnnew();
	                    break;
	                }
	            case 6:
	                {//Edit
	                    // Unlocking changes no data. Typed values reach the current row through
	                    // the bindings and are committed by the next move, New or Save.
	                    this.makeedit(false);
	                    break;
	                }
				case 7:
	                {//Save
	                    
	                    break;
	                }
	            case 8:
	                {//delete
	                    this.btndelete();
						break;
	                }
	            case 9:
	                {//undo
	                    // RejectChanges drops rows added since the last AcceptChanges, restores
	                    // deleted ones and reverts edits.
	                    this.dsSys1.dtComboData.RejectChanges();
	                    break;
	                }
	            case 10:
	                {
	                    break;
	                } 
				case 11:
	                {//save
	                    this.btnsave();
	                    break;
	                }
	            case 12:
	                {//close
						// Close does not call btnsave, so changes since the last Save are not
						// written to setupdata.xml.
						this.Close();
	                    break;
	                }
	            default:
	                {
	                    break;
	                }
	
	        }
	
	    }

	    private void toolBar1_Click(System.Object sender, System.EventArgs e)
	    {
	    }
	    
	    /// <summary>
	    /// True locks the text fields. textBox0, which shows the id, is never unlocked.
	    /// </summary>
	    private void makeedit(bool boolread)
	    {
	        this.textBox1.ReadOnly = boolread;
	        this.textBox2.ReadOnly = boolread;
	        this.textBox3.ReadOnly = boolread;
	    }
	    

	    /// <summary>
	    /// Current edits are committed before the row is added, so Undo right after New removes
	    /// only the new row.
	    /// </summary>
	    private void btnnew()
	    {
	        System.Data.DataRowView nRow = null;
	        myBindingBase.EndCurrentEdit();
	        this.dsSys1.dtComboData.AcceptChanges();
			nRow = dvComboData.AddNew();
	        nRow[ "cText" ] = "";
	        nRow[ "cTextEn" ] = "";
	        nRow[ "cTextBig" ] = "";
	        nRow.EndEdit();
	        this.makeedit( false );
	        // Find returns -1 if the id is not in the view. This depends on the new row already
	        // having an iComboDataId.
	        myBindingBase.Position = dvComboData.Find(nRow["iComboDataId"]);
	    }
	    

	    private void btnsave()
	    {
	        // This pushes any edit still pending in the text boxes into the row, so it is included
	        // in the file written below.
	        myBindingBase.EndCurrentEdit();
	        this.dsSys1.dtComboData.AcceptChanges();
	        // The path is relative, so the file lands in the process's current directory. The
	        // whole dataset is written, not just this table.
	        this.dsSys1.WriteXml( "setupdata.xml" );
	        // Locking after the write puts the form back in the read-only state it had at Load.
	        this.makeedit( true );
	    }
	    

	    /// <summary>
	    /// Asks for confirmation, then marks the current row as Deleted. The filter hides it at
	    /// once, and it stays recoverable by Undo until the next move, New or Save.
	    /// </summary>
	    private void btndelete()
	    {
	        string sMsg = null;
	        string sTitle = null;
	        
	        sMsg = "Are You Sure?";
	        sTitle = "Becareful! ";
	        System.Windows.Forms.DialogResult result;
	        // With OKCancel, only an OK result deletes. Closing the box also counts as Cancel.
	        System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OKCancel;
	        // Button2 makes Cancel the default, so pressing Enter does not delete.
	        result = System.Windows.Forms.MessageBox.Show(this, sMsg, sTitle, button, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2, System.Windows.Forms.MessageBoxOptions.RightAlign);
	          // The row stays in the table as Deleted until AcceptChanges removes it.
	          if (result == System.Windows.Forms.DialogResult.OK && myBindingBase.Position >= 0) 
	          {
	            (myBindingBase.Current as System.Data.DataRowView).Delete();
	          }
	
	    }
	    private void textBox0_TextChanged(object sender, System.EventArgs e)
	    {
	    }

	    private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	    {
	    
	    }
	}
}
