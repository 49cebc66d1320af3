/*
 * Edits the dtList table of dsSys, the entries of each drop-down list, one row at a time. The grid
 * shows every entry sorted by group and list code, and the text boxes, numeric box and group box
 * are bound to the same DataView and BindingManagerBase, so moving the position moves them
 * together. Toolbar buttons navigate, add, unlock, delete, undo and save; moves, New and Save
 * commit the pending edit and call AcceptChanges, which is the point Undo rolls back to. Save
 * writes the whole dataset to setupdata.xml. dsSys1 must be assigned before Load runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO; using System.Data;

namespace Meter
{
	public partial class frmSetComboList : System.Windows.Forms.Form
	{
        public frmData frmdata;
        /// <summary>
        /// Supplied by the caller; Load reads dtComboData and dtList from it and Save writes all of
        /// it.
        /// </summary>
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
		/// <summary>
		/// Read-only, it only shows rows; since it binds to dvList in the same BindingContext,
		/// clicking a row moves the shared position too.
		/// </summary>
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
		/// <summary>
		/// Its button order, separators included, decides what each button does in
		/// toolBar1_ButtonClick.
		/// </summary>
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.Panel panel4;
		/// <summary>
		/// Limited to 0 through 65535 in the designer.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox comboBox1;
        private System.ComponentModel.IContainer components = null;
        public bool bEN;

		/// <summary>
		/// The currency manager of dvList in this form's BindingContext, set in Load; every move
		/// and commit goes through it.
		/// </summary>
		BindingManagerBase myBindingBase; 
        /// <summary>
        /// The DefaultView of dtList, so its sort and filter also apply wherever else that table's
        /// DefaultView is used.
        /// </summary>
        DataView dvList;
        /// <summary>
        /// A separate view of dtComboData that only feeds the group box's items.
        /// </summary>
        DataView dvComboData;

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
            // Only components held by the container, such as imageList1, are released here;
            // base.Dispose releases the child controls.
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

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
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.numericUpDown1 = new itemNumeric();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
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
			this.dataGrid1.Size = new System.Drawing.Size(380, 240);
			this.dataGrid1.Navigate += new System.Windows.Forms.NavigateEventHandler(this.dataGrid1_Navigate);
			this.dataGrid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {this.dataGridTableStyle1});
			this.dataGridTableStyle1.DataGrid = this.dataGrid1;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {this.dataGridTextBoxColumn1, this.dataGridTextBoxColumn2, this.dataGridTextBoxColumn3, this.dataGridTextBoxColumn4, this.dataGridTextBoxColumn5});
			this.dataGridTableStyle1.MappingName = "dtList";
			this.dataGridTextBoxColumn1.HeaderText = "iComboDataId";
			this.dataGridTextBoxColumn1.MappingName = "iComboDataId";
			this.dataGridTextBoxColumn2.HeaderText = "iListCode";
			this.dataGridTextBoxColumn2.MappingName = "iListCode";
			this.dataGridTextBoxColumn3.HeaderText = "cText";
			this.dataGridTextBoxColumn3.MappingName = "cText";
			this.dataGridTextBoxColumn4.HeaderText = "cTextEn";
			this.dataGridTextBoxColumn4.MappingName = "cTextEn";
			this.dataGridTextBoxColumn5.HeaderText = "cTextBig";
			this.dataGridTextBoxColumn5.MappingName = "cTextBig";
			this.label17.Location = new System.Drawing.Point(390, 51);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(110, 18);
			this.label17.Text = "iComboDataId";
			this.comboBox1.Location = new System.Drawing.Point(505, 48);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(120, 21);
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			this.label4.Location = new System.Drawing.Point(390, 77);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(110, 18);
			this.label4.Text = "iListCode";
			this.numericUpDown1.Location = new System.Drawing.Point(505, 74);
			this.numericUpDown1.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(120, 21);
			this.label1.Location = new System.Drawing.Point(390, 103);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(110, 18);
			this.label1.Text = "cText";
			this.textBox1.Location = new System.Drawing.Point(505, 100);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(120, 21);
			this.label3.Location = new System.Drawing.Point(390, 129);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(110, 18);
			this.label3.Text = "cTextEn";
			this.textBox2.Location = new System.Drawing.Point(505, 126);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(120, 21);
			this.label5.Location = new System.Drawing.Point(390, 155);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(110, 18);
			this.label5.Text = "cTextBig";
			this.textBox3.Location = new System.Drawing.Point(505, 152);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(120, 21);
			this.ClientSize = new System.Drawing.Size(640, 290);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.numericUpDown1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.textBox3);
			this.Controls.Add(this.dataGrid1);
			this.Controls.Add(this.toolBar1);
			this.Name = "frmSetComboList";
			this.Text = "下拉项设定";
			this.Load += new System.EventHandler(this.frmSetComboList_Load);
			this.ResumeLayout(false);
		}

        /// <summary>
        /// dvList is sorted by iComboDataId then iListCode because btnnew calls Find with a two-value
        /// key in that order.
        /// </summary>
        private void frmSetComboList_Load(object sender, System.EventArgs e)
        {
            // The empty filter keeps all current rows; the group box lists them in iComboDataId
            // order.
            dvComboData = new DataView(dsSys1.dtComboData, "", "iComboDataId", DataViewRowState.CurrentRows);
            dvList = dsSys1.dtList.DefaultView;
            dvList.Sort = "iComboDataId,iListCode";
            dvList.RowStateFilter = DataViewRowState.CurrentRows;

            dataGrid1.DataSource = dvList;
            // This manager is shared with the bound controls, so setting Position moves every
            // bound box to that row.
            myBindingBase = this.BindingContext[dvList];
            this.numericUpDown1.DataBindings.Add(new System.Windows.Forms.Binding("Text", dvList, "iListCode"));
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", dvList, "cText"));
            this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", dvList, "cTextEn"));
            this.textBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", dvList, "cTextBig"));

            // The box shows the current entry's group but never writes it: it picks the group for New.
            this.comboBox1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue",dvList, "iComboDataId", false, DataSourceUpdateMode.Never));
            // With DropDownList style and this data source, only groups that exist in dtComboData
            // can be picked for a new entry.
            this.comboBox1.DataSource = dvComboData;
            this.comboBox1.ValueMember = "iComboDataId";
            this.comboBox1.DisplayMember = "cText";

            this.numericUpDown1.Leave += new System.EventHandler(this.nud_Leave);
            dvList.ListChanged += new ListChangedEventHandler(this.dvList_ListChanged);

            // Fields start read-only; Modify (toolbar index 6) or New unlocks them and Save locks
            // them again.
            makeedit(true);
            // With no rows, Position is -1 and the bound controls have no current row, so a blank
            // row with list code 1 is added.
            if (this.myBindingBase.Position == -1)
            {
                System.Data.DataRowView newRow = dvList.AddNew();
                newRow["iComboDataId"] = 0;
                newRow["iListCode"] = 1;
                newRow["cTextBig"] = "";
                newRow["cText"] = "";
                newRow["cTextEn"] = "";
                newRow["dValue"] = 0;
                // The placeholder row is added through the view and not accepted, so Undo before
                // any move, New or Save removes it again.
                newRow.EndEdit();
            }

        }

        private void Current_Changed(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Mono commits a typed iListCode at once and the row moves in the sorted view; the
        /// position follows it, so the fields typed next go into that entry and not its neighbour.
        /// </summary>
        private void dvList_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only moves of the row under the cursor count; a move of another row leaves Position
            // alone. For example, the current row at index 2 gets code 9 and moves to index 5, so
            // Position becomes 5.
            if (e.ListChangedType == ListChangedType.ItemMoved && e.OldIndex == this.myBindingBase.Position)
                this.myBindingBase.Position = e.NewIndex;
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
                    // At position 0 Previous does nothing and leaves the edit uncommitted.
                    if (myBindingBase.Position >= 1)
                    {
                        this.myBindingBase.EndCurrentEdit();
                        this.dsSys1.dtList.AcceptChanges();
                        this.myBindingBase.Position = this.myBindingBase.Position - 1;
                    }
                    break;
                case 2:
                    // With 5 rows, position 4 is the last, so Next does nothing there.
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
                    // Modify only unlocks the fields; nothing is committed until a move, New or
                    // Save.
                    this.makeedit(false);
                    break;
                case 7:
                    break;
                case 8:
                    this.btndelete();
                    break;
                case 9:
                    // Rows added since the last AcceptChanges, including one made by New, are
                    // removed, deleted ones come back and edited ones get their old values; the
                    // fields stay unlocked.
                    this.dsSys1.dtList.RejectChanges();
                    break;
                case 10:
                    break;
                case 11:
                    this.btnsave();
                    break;
                case 12:
                    // Close does not save; changes not yet written stay only in the in-memory
                    // dsSys1.
                    this.Close();
                    break;
            }
        }

        private void toolBar1_Click(object sender, System.EventArgs e)
        {
            
         }

		private void makeedit(bool boolread)
		{
			// true locks and false unlocks the three text boxes and the numeric box, which is also
			// disabled while locked; the group box and the grid are not affected.
			this.textBox1.ReadOnly=boolread;
			this.textBox2.ReadOnly = boolread;
			this.textBox3.ReadOnly=boolread;
            this.numericUpDown1.ReadOnly = boolread;
            this.numericUpDown1.Enabled = !boolread;
		}

		/// <summary>
		/// Picks the lowest unused list code for the selected combo. For example, if codes 1, 2 and
		/// 4 exist, the new row gets 3. The group is read before AcceptChanges, which sets the box
		/// back to the current entry's group.
		/// </summary>
		private void btnnew()
		{	
            // Commits what was typed into the current row before the new one is made.
            this.myBindingBase.EndCurrentEdit();
            object[] key=new object[2]; int i=1;
            key[0] = this.comboBox1.SelectedValue;
            this.dsSys1.dtList.AcceptChanges();
			key[1]=i;
            // Find returns -1 when no row has this group and code, so the search ends at the first
            // gap; with codes 1 to 3 in use it stops at 4.
            while (this.dvList.Find(key) >= 0)
            {
				i=i+1;key[1]=i;
			}
            // The row sits at the end of the view until EndEdit, after which the sort moves it
            // into place within its group.
            System.Data.DataRowView newrow = this.dvList.AddNew();
            newrow["iComboDataId"] = key[0];
            newrow["iListCode"] = key[1];
			newrow["cText"]="";newrow["cTextEn"]="";newrow["cTextBig"]="";
            newrow.EndEdit();
            this.makeedit(false);
            // Find returns the row's index in the sorted view, which is also its binding position.
            this.myBindingBase.Position = this.dvList.Find(key);

		}
		/// <summary>
		/// AcceptChanges before writing makes pending deletes final, so they cannot be undone after
		/// a save. The relative path resolves against the current working directory.
		/// </summary>
		private void btnsave()
		{
            // Commits the field being typed so the file includes it.
            this.myBindingBase.EndCurrentEdit();
            dsSys1.dtList.AcceptChanges();
			// All tables of dsSys1 are written, not only dtList, and an existing file is replaced.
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
			// Position is -1 when the view is empty, so OK with no rows deletes nothing.
			if(result==System.Windows.Forms.DialogResult.OK && this.myBindingBase.Position>=0)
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
            System.Decimal d = ((System.Windows.Forms.NumericUpDown)sender).Value;
        }

		private void dataGrid1_Navigate(object sender, System.Windows.Forms.NavigateEventArgs ne)
		{
			
		}
    }
}
