namespace Meter
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// Summary description for frmComboData.
	/// </summary>
	public partial class frmComboData : System.Windows.Forms.Form {
	
	    public frmData frmdata;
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
	    private System.Windows.Forms.BindingManagerBase myBindingBase;
		private System.Data.DataView dr;
		
	    public frmComboData()
		{

	//		
	//			Required for Windows Form Designer support
	//
			InitializeComponent();
		}
	    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	    {
	       if ((disposing))
	       {
	           if ((components != null))
			   {
				   components.Dispose();

			   }
	       }
	       base.Dispose(disposing);
	    }
		

	    private void frmComboData_Load(System.Object sender, System.EventArgs e)
	    {
	    
	        System.Data.DataRowView nRow = null;
	        this.dr = dsSys1.dtComboData.DefaultView;
	        // Find in btnnew searches on the sort key, so this sort must stay on iComboDataId.
	        dr.Sort = "iComboDataId";
	        // Deleted rows are left out of this filter, so a row vanishes from the grid as soon as
	        // it is deleted, while Undo can still bring it back until the next AcceptChanges.
	        dr.RowStateFilter = System.Data.DataViewRowState.Unchanged  |  System.Data.DataViewRowState.ModifiedCurrent  |  System.Data.DataViewRowState.Added;
	        this.dataGrid1.DataSource = dr ;
	        
	        this.myBindingBase = this.BindingContext[dr];
	        this.textBox0.DataBindings.Add( new System.Windows.Forms.Binding("Text", dr, "iComboDataId") );
	        this.textBox1.DataBindings.Add( new System.Windows.Forms.Binding("Text", dr, "cText") );
	        this.textBox2.DataBindings.Add( new System.Windows.Forms.Binding("Text", dr, "cTextEn") );
	        this.textBox3.DataBindings.Add( new System.Windows.Forms.Binding("Text", dr, "cTextBig") );
	        // The form opens read-only. Edit or New unlocks it, and Save locks it again.
	        this.makeedit( true );
	        // A negative position means the view is empty. A blank row is added so the bound text
	        // boxes have a current row.
	        if ((this.myBindingBase.Position < 0))
	        {
	            nRow = ((System.Data.DataRowView)(dr.AddNew()));
	            // Empty strings keep the text columns from being null in the new row.
	            nRow[ "cTextBig" ] = "";
	            nRow[ "cText" ] = "";
	            nRow[ "cTextEn" ] = "";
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
	            case 0:
	                {//first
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
	                    if ((myBindingBase.Position >= 1))
	                    {
	                        myBindingBase.EndCurrentEdit();
	                        this.dsSys1.dtComboData.AcceptChanges();
	                        myBindingBase.Position = (myBindingBase.Position - 1);
	                    }
	
	                    break;
	                }
	            case 2:
	                {//next
	                    // This stops at the last row, so Count - 1 is the highest position set
	                    // here.
	                    if ((myBindingBase.Position < (myBindingBase.Count - 1)))
	                    {
	                        myBindingBase.EndCurrentEdit();
	                        this.dsSys1.dtComboData.AcceptChanges();
	                        myBindingBase.Position = (myBindingBase.Position + 1);
	                    }
	
	                    break;
	                }
	            case 3:
	                {//last
	                    myBindingBase.EndCurrentEdit();
	                    this.dsSys1.dtComboData.AcceptChanges();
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
	    private void makeedit([MarshalAs(UnmanagedType.U1)] bool boolread)
	    {
	        this.textBox1.ReadOnly = boolread;
	        this.textBox2.ReadOnly = boolread;
	        this.textBox3.ReadOnly = boolread;
	    }
	    

	    private void btnnew()
	    {
	        System.Data.DataRowView nRow = null;
	        myBindingBase.EndCurrentEdit();
	        this.dsSys1.dtComboData.AcceptChanges();
			nRow = ((System.Data.DataRowView)(dr.AddNew()));
	        nRow[ "cText" ] = "";
	        nRow[ "cTextEn" ] = "";
	        nRow[ "cTextBig" ] = "";
	        nRow.EndEdit();
	        this.makeedit( false );
	        // Find returns -1 if the id is not in the view. This depends on the new row already
	        // having an iComboDataId.
	        myBindingBase.Position = dr.Find(nRow["iComboDataId"]);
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
	        this.makeedit( true );
	    }
	    

	    private void btndelete()
	    {
	        string sMsg = null;
	        string sTitle = null;
	        
	        sTitle = null;
	        sMsg = "Are You Sure?";
	        sTitle = "Becareful! ";
	        System.Windows.Forms.DialogResult result;
	        System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OKCancel;
	        // Button2 makes Cancel the default, so pressing Enter does not delete.
	        result = System.Windows.Forms.MessageBox.Show(this, sMsg, sTitle, button, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2, System.Windows.Forms.MessageBoxOptions.RightAlign);
	          // The row stays in the table as Deleted until AcceptChanges removes it.
	          if (result == System.Windows.Forms.DialogResult.OK) 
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
