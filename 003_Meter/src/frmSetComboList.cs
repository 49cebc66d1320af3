using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO; using System.Data;

namespace Meter
{
	public partial class frmSetComboList : System.Windows.Forms.Form
	{
        public frmData frmdata;
        public dsSys dsSys1;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton toolBarButton10;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.ToolBarButton toolBarButton11;
		private System.Windows.Forms.ToolBarButton toolBarButton5;
		private System.Windows.Forms.ToolBarButton toolBarButton6;
		private System.Windows.Forms.ToolBarButton toolBarButton13;
		private System.Windows.Forms.ToolBarButton toolBarButton7;
		private System.Windows.Forms.ToolBarButton toolBarButton8;
		private System.Windows.Forms.ToolBarButton toolBarButton14;
		private System.Windows.Forms.ToolBarButton toolBarButton9;
		private System.Windows.Forms.ToolBarButton toolBarButton12;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn4;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn5;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel17;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox comboBox1;
        private System.ComponentModel.IContainer components = null;
        public bool bEN;

		BindingManagerBase myBindingBase; 
        DataView dr;
        DataView dr1;

		public frmSetComboList()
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
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// dr is sorted by iComboDataId then iListCode because btnnew calls Find with a two-value
        /// key in that order.
        /// </summary>
        private void frmSetComboList_Load(object sender, System.EventArgs e)
        {
            dr1 = new DataView(dsSys1.dtComboData, "", "iComboDataId", DataViewRowState.CurrentRows);
            dr = dsSys1.dtList.DefaultView;
            dr.Sort = "iComboDataId,iListCode";
            dr.RowStateFilter = DataViewRowState.CurrentRows;

            dataGrid1.DataSource = dr;
            // This manager is shared with the bound controls, so setting Position moves every
            // bound box to that row.
            myBindingBase = this.BindingContext[dr];
            this.numericUpDown1.DataBindings.Add(new System.Windows.Forms.Binding("Text", dr, "iListCode"));
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", dr, "cText"));
            this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", dr, "cTextEn"));
            this.textBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", dr, "cTextBig"));

            this.comboBox1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue",dr, "iComboDataId"));
            this.comboBox1.DataSource = dr1;
            this.comboBox1.ValueMember = "iComboDataId";
            this.comboBox1.DisplayMember = "cText";

            this.numericUpDown1.Leave += new System.EventHandler(this.nud_Leave);

            makeedit(true);
            // With no rows, Position is -1 and the bound controls have no current row, so a blank
            // row with list code 1 is added.
            if (this.myBindingBase.Position == -1)
            {
                System.Data.DataRowView newRow = dr.AddNew();
                newRow["iComboDataId"] = 0;
                newRow["iListCode"] = 1;
                newRow["cTextBig"] = "";
                newRow["cText"] = "";
                newRow["cTextEn"] = "";
                newRow["dValue"] = 0;
                newRow.EndEdit();
            }

        }

        private void Current_Changed(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The cases follow the buttons' order in the toolbar, so reordering the buttons changes
        /// what each one does. Indexes 4, 7 and 10 do nothing.
        /// </summary>
        private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            switch (this.toolBar1.Buttons.IndexOf(e.Button))
            {
                case 0:
                    // Each move commits the edit and calls AcceptChanges first, so Undo (case 9)
                    // only reverts changes made since the last move, new row or save.
                    this.myBindingBase.EndCurrentEdit();
                    this.dsSys1.dtList.AcceptChanges();
                    this.myBindingBase.Position = 0;
                    break;
                case 1:
                    if (myBindingBase.Position >= 1)
                    {
                        this.myBindingBase.EndCurrentEdit();
                        this.dsSys1.dtList.AcceptChanges();
                        this.myBindingBase.Position = this.myBindingBase.Position - 1;
                    }
                    break;
                case 2:
                    if (myBindingBase.Position < myBindingBase.Count - 1)
                    {
                        this.myBindingBase.EndCurrentEdit();
                        this.dsSys1.dtList.AcceptChanges();
                        this.myBindingBase.Position = this.myBindingBase.Position + 1;
                    }
                    break;
                case 3:
                    this.myBindingBase.EndCurrentEdit();
                    this.dsSys1.dtList.AcceptChanges();
                    this.myBindingBase.Position = this.myBindingBase.Count - 1;
                    break;
                case 4:
                    break;
               case 5:
                    this.btnnew();
                    break;
                case 6:
                    this.makeedit(false);
                    break;
                case 7:
                    break;
                case 8:
                    this.btndelete();
                    break;
                case 9:
                    this.dsSys1.dtList.RejectChanges();
                    break;
                case 10:
                    break;
                case 11:
                    this.btnsave();
                    break;
                case 12:
                    this.Close();
                    break;
            }
        }

        private void toolBar1_Click(object sender, System.EventArgs e)
        {
            
         }

		private void makeedit(bool boolread)
		{
			this.textBox1.ReadOnly=boolread;
			this.textBox2.ReadOnly = boolread;
			this.textBox3.ReadOnly=boolread;
            this.numericUpDown1.ReadOnly = boolread;
            this.numericUpDown1.Enabled = !boolread;
		}

		/// <summary>
		/// Picks the lowest unused list code for the selected combo. For example, if codes 1, 2 and
		/// 4 exist, the new row gets 3.
		/// </summary>
		private void btnnew()
		{	
            this.myBindingBase.EndCurrentEdit();
            this.dsSys1.dtList.AcceptChanges();
            object[] key=new object[2]; int i=1;
            key[0] = this.comboBox1.SelectedValue;
			key[1]=i;
            while ((this.dr.Find(key)) >= 0)
            {
				i=i+1;key[1]=i;
			}
            System.Data.DataRowView newrow = this.dr.AddNew();
            newrow["iComboDataId"] = key[0];
            newrow["iListCode"] = key[1];
			newrow["cText"]="";newrow["cTextEn"]="";newrow["cTextBig"]="";
            newrow.EndEdit();
            this.makeedit(false);
            // Find returns the row's index in the sorted view, which is also its binding position.
            this.myBindingBase.Position = this.dr.Find(key);

		}
		/// <summary>
		/// AcceptChanges before writing makes pending deletes final, so they cannot be undone after
		/// a save. The relative path resolves against the current working directory.
		/// </summary>
		private void btnsave()
		{
            this.myBindingBase.EndCurrentEdit();
            dsSys1.dtList.AcceptChanges();
			dsSys1.WriteXml("setupdata.xml");
			makeedit(true);
		}

		private void btndelete()
		{
			string message;
			string caption;
			message="Are You Sure?";
			caption="Becareful! ";
			System.Windows.Forms.DialogResult result;
			System.Windows.Forms.MessageBoxButtons buttons=System.Windows.Forms.MessageBoxButtons.OKCancel;
			// Cancel is the default button, so pressing Enter does not delete.
			result=System.Windows.Forms.MessageBox.Show(this,message,caption,buttons,System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2,System.Windows.Forms.MessageBoxOptions.RightAlign);
			if(result==System.Windows.Forms.DialogResult.OK)
			{
                DataRowView drv=this.myBindingBase.Current as DataRowView;
                // The delete stays pending until the next move, new row or save calls
                // AcceptChanges; Undo can bring the row back before then.
                drv.Delete();

			}
		}

		private void textBox0_TextChanged(object sender, System.EventArgs e)
		{
			
		}

		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {

        }

		private void nud_Leave(object sender, System.EventArgs e)
		{
            System.Decimal d;
            System.Decimal d1 = ((System.Windows.Forms.NumericUpDown)sender).Value; d = d1;
        }

		private void dataGrid1_Navigate(object sender, System.Windows.Forms.NavigateEventArgs ne)
		{
			
		}
    }
}
