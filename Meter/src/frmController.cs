/*
 * Edits the rows of dsSys1's data_address table, each keyed by a controller_type text, with a
 * read-only grid on the left and bound fields on the right. On load, the table's default view is
 * sorted by controller_type, empty address cells are filled, every field is bound to that view,
 * and a first row is added if the table is empty. From then on, the grid and the fields share one
 * CurrencyManager position. The toolbar handler picks an action by button index: navigation, New,
 * Edit, Delete, Cancel, Save or Close. Navigation, New and Save each end the pending edit and call
 * AcceptChanges, which limits what Cancel's RejectChanges can undo, and Save writes the whole
 * dataset to an XML file.
 */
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
		/// <summary>
		/// Must be assigned before the form is shown, because frmController_Load reads its
		/// data_address table at once and btnsave writes this whole dataset to disk.
		/// </summary>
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

		/// <summary>
		/// CurrencyManager for dvAddress. Its Position is the current row for the grid and for
		/// every bound field alike, and every toolbar action reads or moves it.
		/// </summary>
		private System.Windows.Forms.BindingManagerBase myBindingBase;
		/// <summary>
		/// Default view of data_address, sorted on controller_type in Load; it is null until the
		/// form has loaded.
		/// </summary>
		private DataView			dvAddress;

		/// <summary>
		/// Only builds the controls. Binding waits for Load, so dsSys1 can still be assigned after
		/// construction.
		/// </summary>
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
			// Managed components are released only on an explicit dispose; imageList1 is the one
			// component created in this container.
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}	

		/// <summary>
		/// Lays the fields out in two columns, with labels at x 210 and 460, inputs at x 325 and
		/// 575, and rows 26 pixels apart. panel10 sits at (210,178), so its children at (0,3) and
		/// (115,0) land at (210,181) and (325,178), in line with the other rows. Every numeric
		/// field gets a Maximum of 65535 through decimal(new int[]{65535,0,0,0}), where the low 32
		/// bits alone carry the value. The numeric fields are created as itemNumeric, which must
		/// therefore be a NumericUpDown type. dataGrid1 is read-only, so values change only through
		/// the fields on the right.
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
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDown7 = new itemNumeric();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.numericUpDown8 = new itemNumeric();
			this.label4 = new System.Windows.Forms.Label();
			this.numericUpDown9 = new itemNumeric();
			this.label5 = new System.Windows.Forms.Label();
			this.numericUpDown10 = new itemNumeric();
			this.label6 = new System.Windows.Forms.Label();
			this.panel10 = new System.Windows.Forms.Panel();
			this.numericUpDown17 = new itemNumeric();
			this.label7 = new System.Windows.Forms.Label();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.numericUpDown1 = new itemNumeric();
			this.label9 = new System.Windows.Forms.Label();
			this.numericUpDown2 = new itemNumeric();
			this.label10 = new System.Windows.Forms.Label();
			this.numericUpDown3 = new itemNumeric();
			this.label11 = new System.Windows.Forms.Label();
			this.numericUpDown4 = new itemNumeric();
			this.label12 = new System.Windows.Forms.Label();
			this.numericUpDown5 = new itemNumeric();
			this.label13 = new System.Windows.Forms.Label();
			this.numericUpDown6 = new itemNumeric();
			this.label14 = new System.Windows.Forms.Label();
			this.numericUpDown11 = new itemNumeric();
			this.label15 = new System.Windows.Forms.Label();
			this.numericUpDown12 = new itemNumeric();
			this.label16 = new System.Windows.Forms.Label();
			this.numericUpDown13 = new itemNumeric();
			this.label17 = new System.Windows.Forms.Label();
			this.numericUpDown14 = new itemNumeric();
			this.label18 = new System.Windows.Forms.Label();
			this.numericUpDown15 = new itemNumeric();
			this.label19 = new System.Windows.Forms.Label();
			this.numericUpDown16 = new itemNumeric();
			this.label20 = new System.Windows.Forms.Label();
			this.numericUpDown21 = new itemNumeric();
			this.label21 = new System.Windows.Forms.Label();
			this.numericUpDown22 = new itemNumeric();
			this.label22 = new System.Windows.Forms.Label();
			this.numericUpDown23 = new itemNumeric();
			this.label23 = new System.Windows.Forms.Label();
			this.numericUpDown24 = new itemNumeric();
			this.label24 = new System.Windows.Forms.Label();
			this.numericUpDown25 = new itemNumeric();
			this.label25 = new System.Windows.Forms.Label();
			this.numericUpDown26 = new itemNumeric();
			this.label26 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {this.toolBarButton1, this.toolBarButton2, this.toolBarButton3, this.toolBarButton4, this.toolBarButton11, this.toolBarButton5, this.toolBarButton6, this.toolBarButton13, this.toolBarButton7, this.toolBarButton8, this.toolBarButton14, this.toolBarButton9, this.toolBarButton10, this.toolBarButton12});
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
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
			this.dataGrid1.Size = new System.Drawing.Size(200, 364);
			this.label1.Location = new System.Drawing.Point(210, 51);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(110, 18);
			this.label1.Text = "controller_type";
			this.textBox1.Location = new System.Drawing.Point(325, 48);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(120, 21);
			this.label2.Location = new System.Drawing.Point(210, 77);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(110, 18);
			this.label2.Text = "idaddress";
			this.numericUpDown7.Location = new System.Drawing.Point(325, 74);
			this.numericUpDown7.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown7.Name = "numericUpDown7";
			this.numericUpDown7.Size = new System.Drawing.Size(120, 21);
			this.label3.Location = new System.Drawing.Point(210, 103);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(110, 18);
			this.label3.Text = "cmodbus";
			this.comboBox1.Location = new System.Drawing.Point(325, 100);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(120, 21);
			this.comboBox1.Items.AddRange(new object[] {"RTU", "ASCII", "TCP"});
			this.label4.Location = new System.Drawing.Point(210, 129);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(110, 18);
			this.label4.Text = "csno";
			this.numericUpDown8.Location = new System.Drawing.Point(325, 126);
			this.numericUpDown8.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown8.Name = "numericUpDown8";
			this.numericUpDown8.Size = new System.Drawing.Size(120, 21);
			this.label5.Location = new System.Drawing.Point(210, 155);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(110, 18);
			this.label5.Text = "iRlen";
			this.numericUpDown9.Location = new System.Drawing.Point(325, 152);
			this.numericUpDown9.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown9.Name = "numericUpDown9";
			this.numericUpDown9.Size = new System.Drawing.Size(120, 21);
			this.panel10.Location = new System.Drawing.Point(210, 178);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(245, 24);
			this.panel10.Paint += new System.Windows.Forms.PaintEventHandler(this.panel10_Paint);
			this.label6.Location = new System.Drawing.Point(0, 3);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(110, 18);
			this.label6.Text = "iWlen";
			this.numericUpDown10.Location = new System.Drawing.Point(115, 0);
			this.numericUpDown10.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown10.Name = "numericUpDown10";
			this.numericUpDown10.Size = new System.Drawing.Size(120, 21);
			this.label7.Location = new System.Drawing.Point(210, 207);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(110, 18);
			this.label7.Text = "adrDateTime";
			this.numericUpDown17.Location = new System.Drawing.Point(325, 204);
			this.numericUpDown17.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown17.Name = "numericUpDown17";
			this.numericUpDown17.Size = new System.Drawing.Size(120, 21);
			this.label8.Location = new System.Drawing.Point(210, 233);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(110, 18);
			this.label8.Text = "cDtFormat";
			this.comboBox2.Location = new System.Drawing.Point(325, 230);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(120, 21);
			this.comboBox2.Items.AddRange(new object[] {"HEX", "BCD", "DEC"});
			this.label9.Location = new System.Drawing.Point(210, 259);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(110, 18);
			this.label9.Text = "adrSets";
			this.numericUpDown1.Location = new System.Drawing.Point(325, 256);
			this.numericUpDown1.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(120, 21);
			this.label10.Location = new System.Drawing.Point(210, 285);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(110, 18);
			this.label10.Text = "adrSete";
			this.numericUpDown2.Location = new System.Drawing.Point(325, 282);
			this.numericUpDown2.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown2.Name = "numericUpDown2";
			this.numericUpDown2.Size = new System.Drawing.Size(120, 21);
			this.label11.Location = new System.Drawing.Point(210, 311);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(110, 18);
			this.label11.Text = "adrSets1";
			this.numericUpDown3.Location = new System.Drawing.Point(325, 308);
			this.numericUpDown3.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown3.Name = "numericUpDown3";
			this.numericUpDown3.Size = new System.Drawing.Size(120, 21);
			this.label12.Location = new System.Drawing.Point(210, 337);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(110, 18);
			this.label12.Text = "adrSete1";
			this.numericUpDown4.Location = new System.Drawing.Point(325, 334);
			this.numericUpDown4.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown4.Name = "numericUpDown4";
			this.numericUpDown4.Size = new System.Drawing.Size(120, 21);
			this.label13.Location = new System.Drawing.Point(210, 363);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(110, 18);
			this.label13.Text = "adrSets2";
			this.numericUpDown5.Location = new System.Drawing.Point(325, 360);
			this.numericUpDown5.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown5.Name = "numericUpDown5";
			this.numericUpDown5.Size = new System.Drawing.Size(120, 21);
			this.label14.Location = new System.Drawing.Point(210, 389);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(110, 18);
			this.label14.Text = "adrSete2";
			this.numericUpDown6.Location = new System.Drawing.Point(325, 386);
			this.numericUpDown6.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown6.Name = "numericUpDown6";
			this.numericUpDown6.Size = new System.Drawing.Size(120, 21);
			this.label15.Location = new System.Drawing.Point(460, 51);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(110, 18);
			this.label15.Text = "adrJks";
			this.numericUpDown11.Location = new System.Drawing.Point(575, 48);
			this.numericUpDown11.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown11.Name = "numericUpDown11";
			this.numericUpDown11.Size = new System.Drawing.Size(120, 21);
			this.label16.Location = new System.Drawing.Point(460, 77);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(110, 18);
			this.label16.Text = "adrJke";
			this.numericUpDown12.Location = new System.Drawing.Point(575, 74);
			this.numericUpDown12.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown12.Name = "numericUpDown12";
			this.numericUpDown12.Size = new System.Drawing.Size(120, 21);
			this.label17.Location = new System.Drawing.Point(460, 103);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(110, 18);
			this.label17.Text = "adrJks1";
			this.numericUpDown13.Location = new System.Drawing.Point(575, 100);
			this.numericUpDown13.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown13.Name = "numericUpDown13";
			this.numericUpDown13.Size = new System.Drawing.Size(120, 21);
			this.label18.Location = new System.Drawing.Point(460, 129);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(110, 18);
			this.label18.Text = "adrJke1";
			this.numericUpDown14.Location = new System.Drawing.Point(575, 126);
			this.numericUpDown14.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown14.Name = "numericUpDown14";
			this.numericUpDown14.Size = new System.Drawing.Size(120, 21);
			this.label19.Location = new System.Drawing.Point(460, 155);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(110, 18);
			this.label19.Text = "adrJks2";
			this.numericUpDown15.Location = new System.Drawing.Point(575, 152);
			this.numericUpDown15.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown15.Name = "numericUpDown15";
			this.numericUpDown15.Size = new System.Drawing.Size(120, 21);
			this.label20.Location = new System.Drawing.Point(460, 181);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(110, 18);
			this.label20.Text = "adrJke2";
			this.numericUpDown16.Location = new System.Drawing.Point(575, 178);
			this.numericUpDown16.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown16.Name = "numericUpDown16";
			this.numericUpDown16.Size = new System.Drawing.Size(120, 21);
			this.label21.Location = new System.Drawing.Point(460, 207);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(110, 18);
			this.label21.Text = "adrAdjs";
			this.numericUpDown21.Location = new System.Drawing.Point(575, 204);
			this.numericUpDown21.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown21.Name = "numericUpDown21";
			this.numericUpDown21.Size = new System.Drawing.Size(120, 21);
			this.label22.Location = new System.Drawing.Point(460, 233);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(110, 18);
			this.label22.Text = "adrAdje";
			this.numericUpDown22.Location = new System.Drawing.Point(575, 230);
			this.numericUpDown22.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown22.Name = "numericUpDown22";
			this.numericUpDown22.Size = new System.Drawing.Size(120, 21);
			this.label23.Location = new System.Drawing.Point(460, 259);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(110, 18);
			this.label23.Text = "adrAdjs1";
			this.numericUpDown23.Location = new System.Drawing.Point(575, 256);
			this.numericUpDown23.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown23.Name = "numericUpDown23";
			this.numericUpDown23.Size = new System.Drawing.Size(120, 21);
			this.label24.Location = new System.Drawing.Point(460, 285);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(110, 18);
			this.label24.Text = "adrAdje1";
			this.numericUpDown24.Location = new System.Drawing.Point(575, 282);
			this.numericUpDown24.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown24.Name = "numericUpDown24";
			this.numericUpDown24.Size = new System.Drawing.Size(120, 21);
			this.label25.Location = new System.Drawing.Point(460, 311);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(110, 18);
			this.label25.Text = "adrAdjs2";
			this.numericUpDown25.Location = new System.Drawing.Point(575, 308);
			this.numericUpDown25.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown25.Name = "numericUpDown25";
			this.numericUpDown25.Size = new System.Drawing.Size(120, 21);
			this.label26.Location = new System.Drawing.Point(460, 337);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(110, 18);
			this.label26.Text = "adrAdje2";
			this.numericUpDown26.Location = new System.Drawing.Point(575, 334);
			this.numericUpDown26.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown26.Name = "numericUpDown26";
			this.numericUpDown26.Size = new System.Drawing.Size(120, 21);
			this.ClientSize = new System.Drawing.Size(710, 420);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numericUpDown7);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.numericUpDown8);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.numericUpDown9);
			this.panel10.Controls.Add(this.label6);
			this.panel10.Controls.Add(this.numericUpDown10);
			this.Controls.Add(this.panel10);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.numericUpDown17);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.comboBox2);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.numericUpDown1);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.numericUpDown2);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.numericUpDown3);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.numericUpDown4);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.numericUpDown5);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.numericUpDown6);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.numericUpDown11);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.numericUpDown12);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.numericUpDown13);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.numericUpDown14);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.numericUpDown15);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.numericUpDown16);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.numericUpDown21);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.numericUpDown22);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.numericUpDown23);
			this.Controls.Add(this.label24);
			this.Controls.Add(this.numericUpDown24);
			this.Controls.Add(this.label25);
			this.Controls.Add(this.numericUpDown25);
			this.Controls.Add(this.label26);
			this.Controls.Add(this.numericUpDown26);
			this.Controls.Add(this.dataGrid1);
			this.Controls.Add(this.toolBar1);
			this.Name = "frmController";
			this.Text = "控制器设定";
			this.Load += new System.EventHandler(this.frmController_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmController_Paint);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Runs once when the form first loads. The first line throws if dsSys1 has not been
		/// assigned, because it reads data_address from it.
		/// </summary>
		private void frmController_Load(object sender, System.EventArgs e)
		{
			// The view, not the table, is the binding source for the grid, every control and the
			// currency manager, so they all share one position; sorting on controller_type is what
			// lets dvAddress.Find look rows up by that key in btnnew.
			dvAddress = dsSys1.data_address.DefaultView;
			dvAddress.Sort = "controller_type"; 

			dataGrid1.DataSource = dvAddress;

			myBindingBase = this.BindingContext[dvAddress];
			
            // Runs before any control is bound, because a NumericUpDown bound on Value cannot show
            // a DBNull cell; each empty address column becomes 0, adrDateTime becomes 4131 and
            // cDtFormat becomes "HEX".
            doerror();   //dataset error null
			//Textbox
			this.textBox1.DataBindings.Add(new Binding("Text", dvAddress, "controller_type"));

            // The Jk, Set and Adj groups each follow the same pattern: s then e, plain, then 1,
            // then 2. Control numbers do not follow screen order, so check a control's location in
            // InitializeComponent before changing its binding.
            this.numericUpDown11.DataBindings.Add(new Binding("Value", dvAddress, "adrJks"));
            this.numericUpDown12.DataBindings.Add(new Binding("Value", dvAddress, "adrJke"));
            this.numericUpDown13.DataBindings.Add(new Binding("Value", dvAddress, "adrJks1"));
            this.numericUpDown14.DataBindings.Add(new Binding("Value", dvAddress, "adrJke1"));
            this.numericUpDown15.DataBindings.Add(new Binding("Value", dvAddress, "adrJks2"));
            this.numericUpDown16.DataBindings.Add(new Binding("Value", dvAddress, "adrJke2"));

            this.numericUpDown1.DataBindings.Add(new Binding("Value", dvAddress, "adrSets"));
            this.numericUpDown2.DataBindings.Add(new Binding("Value", dvAddress, "adrSete"));
            this.numericUpDown3.DataBindings.Add(new Binding("Value", dvAddress, "adrSets1"));
            this.numericUpDown4.DataBindings.Add(new Binding("Value", dvAddress, "adrSete1"));
            this.numericUpDown5.DataBindings.Add(new Binding("Value", dvAddress, "adrSets2"));
            this.numericUpDown6.DataBindings.Add(new Binding("Value", dvAddress, "adrSete2"));

            this.numericUpDown21.DataBindings.Add(new Binding("Value", dvAddress, "adrAdjs"));
            this.numericUpDown22.DataBindings.Add(new Binding("Value", dvAddress, "adrAdje"));
            this.numericUpDown23.DataBindings.Add(new Binding("Value", dvAddress, "adrAdjs1"));
            this.numericUpDown24.DataBindings.Add(new Binding("Value", dvAddress, "adrAdje1"));
            this.numericUpDown25.DataBindings.Add(new Binding("Value", dvAddress, "adrAdjs2"));
            this.numericUpDown26.DataBindings.Add(new Binding("Value", dvAddress, "adrAdje2"));

            // These four bind on Text rather than Value, and doerror does not fill their columns;
            // btnnew gives new rows a value for each of them.
            this.numericUpDown7.DataBindings.Add(new Binding("Text", dvAddress, "idaddress"));
            this.numericUpDown8.DataBindings.Add(new Binding("Text", dvAddress, "csno"));
            this.numericUpDown9.DataBindings.Add(new Binding("Text", dvAddress, "iRlen"));
            this.numericUpDown10.DataBindings.Add(new Binding("Text", dvAddress, "iWlen"));
            this.numericUpDown17.DataBindings.Add(new Binding("Value", dvAddress, "adrDateTime"));

            // Bound on Text, so a stored value outside the item lists still shows, and with the
            // default DropDown style any typed text is written back to the row.
            this.comboBox1.DataBindings.Add(new Binding("Text", dvAddress, "cmodbus"));
            this.comboBox2.DataBindings.Add(new Binding("Text", dvAddress, "cDtFormat"));
			
			// An empty table leaves the position at -1, so a first row is added at once and the
			// bound controls always have a current row to show.
			if (myBindingBase.Position < 0)
				btnnew();
            
			// Every NumericUpDown on the form, 23 in all, shares this one Leave handler.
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

		/// <summary>
		/// Clears comboBox1's selected text after each row change, whether the grid or the toolbar
		/// moved the position.
		/// </summary>
		private void Current_Changed(Object sender, EventArgs e)
		{
			setcombobox();
		}
		/// <summary>
		/// Walks every row of the view and gives each empty address cell a default, so rows stored
		/// without those values can still be bound on Value. Cells that already hold a value,
		/// including 0, are left as they are. The key column controller_type is never written, so
		/// the sorted view keeps its order while it is being walked. The filled cells count as row
		/// changes until the next AcceptChanges.
		/// </summary>
		private void doerror()
		{
			foreach (DataRowView drRow in dvAddress)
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

				// 4131 and "HEX" are the same defaults btnnew gives a new row.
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
					// AcceptChanges also removes rows marked deleted from the table, so a Delete
					// followed by any move can no longer be cancelled.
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
					// Count covers only rows the view shows, so deleted rows are never a target.
					// With 5 rows, Next does nothing at position 4 and moves from 3 to 4.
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
				// Only unlocks the fields; the row is not changed until a field is edited.
				case 6: //Edit
					makeedit(false);
					break;
				case 7:
					break;
				// The deletion is not accepted here, so Cancel can bring the row back until the
				// next move, New or Save.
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
					// Closing does not call btnsave: pending changes stay in dsSys1 in memory and
					// are not written to setupdata.xml.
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

            // ComboBox has no ReadOnly property, so disabling is the only lock for the two combo
            // boxes.
            comboBox1.Enabled = !boolread;
            comboBox2.Enabled = !boolread;
            numericUpDown8.Enabled = !boolread;
            numericUpDown8.ReadOnly = boolread;
            numericUpDown9.Enabled = !boolread;
            numericUpDown9.ReadOnly = boolread;
            numericUpDown10.Enabled = !boolread;
            numericUpDown10.ReadOnly = boolread;
        }
		/// <summary>
		/// Adds a row with a fresh controller_type and default values, opens the fields for editing
		/// and makes the new row current.
		/// </summary>
		private void btnnew()
		{
			DataRowView drNew =null;
			// The pending edit is ended and accepted before AddNew, so the earlier row is
			// committed and Cancel cannot remove it once the new row exists.
			myBindingBase.EndCurrentEdit();
			dsSys1.data_address.AcceptChanges();

			drNew = dvAddress.AddNew();
			
			// Finds the smallest whole number not yet used as a controller_type, so new keys stay
			// unique. With types "1", "2" and "4", it picks "3". Find matches the sort key as
			// text, so a type such as "01" does not block 1.
			int i = 1;
			// Each probe is a Find on the sorted view, which returns -1 once no row has that key.
			// The uncommitted new row is not searched, so it cannot match itself.
			while (dvAddress.Find(i.ToString())>=0)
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
			// "HEX" as doerror fills empty cells; comboBox2 binds on Text, so the casing stored is
			// the casing shown.
			drNew["cDtFormat"] = "HEX";
			// Not left empty, as Form1.loadxmldata reads iRlen and iWlen; the lengths are frmData.initdata's.
			drNew["idaddress"] = "0";
			drNew["csno"] = "0";
			drNew["iRlen"] = 40;
			drNew["iWlen"] = 38;

			// EndEdit must run before the Find, because the added row is not in the sorted view
			// until it is committed.
			drNew.EndEdit();
			makeedit(false);
			// The view is sorted, so the new row's index is looked up by its key instead of being
			// taken as the last position.
			myBindingBase.Position = dvAddress.Find(drNew["controller_type"]);
		}
		private void btnsave()
		{
			// The open edit is ended before AcceptChanges and WriteXml, so the value in the
			// focused control is written to the file.
			myBindingBase.EndCurrentEdit();
			// AcceptChanges first removes rows marked deleted, so deleted controllers are left out
			// of the written file.
			dsSys1.data_address.AcceptChanges();
			// A relative path, so the file goes to the process's current working directory, and
			// the whole dataset is written, not only data_address.
			dsSys1.WriteXml("setupdata.xml");
			// Runs only after the write, so if WriteXml throws, the fields stay open for editing.
			makeedit(true);

		}
		/// <summary>
		/// Asks for confirmation, then marks the current row deleted. The row leaves the view at
		/// once but stays in the table until the next AcceptChanges.
		/// </summary>
		private void btndelete()
		{
			string sMsg;
			string sTitle;
			DialogResult resdial;
			MessageBoxButtons buttons;
			sMsg = "Are You Sure?";
			sTitle = "Becareful! ";
			buttons = MessageBoxButtons.OKCancel;
			// OKCancel with Button2 as default, so pressing Enter cancels and only a click on OK
			// deletes.
			resdial = MessageBox.Show(this,sMsg , sTitle, buttons,MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2,MessageBoxOptions.RightAlign);
			// Position is -1 only when the view is empty, so this check stops a delete when there
			// is no current row.
			if (resdial == DialogResult.OK && myBindingBase.Position >= 0)
			{
				(myBindingBase.Current as DataRowView).Delete();
			}
		}	
	
		/// <summary>
		/// Only reads Value. NumericUpDown's Value getter parses any text typed since the last
		/// change, so reading it when focus leaves brings Value in line with the text shown.
		/// </summary>
		private void nud_Leave(object sender, System.EventArgs e)
		{
			decimal dec = ((NumericUpDown)sender).Value; 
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
