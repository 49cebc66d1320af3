/*
 * Lets the user browse and edit the dtMeter rows of one controller type through a read-only grid
 * and a set of bound fields, and writes the whole data set to disk on save. The caller sets dsSys1
 * and controller_type before the form loads, because Load builds the filtered, sorted view from
 * them. Every toolbar action works through one currency manager over that view, so the grid, the
 * fields and the buttons always agree on the current row. Pending edits are committed and accepted
 * before each move, each new row and each save, and this sets how far undo can roll back.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Meter
{
	/// <summary>
	/// Editor of the dtMeter rows of one controller type, keyed on (controller_type, cMeterId):
	/// the meters of Form1's strip (cMeterType, cValue, cAlarm1-4, bDisplay, bWave) and the
	/// SetofMeter groups (cItem1-8 and the wave phases cPhaseA/B/CItem).
	/// </summary>
	public class frmSetMeter : System.Windows.Forms.Form
	{
		public frmData frmdata;
		public dsSys dsSys1;
		public string controller_type;
		public string cLanguage;
		private System.ComponentModel.IContainer components;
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
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.TextBox textBox0;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.TextBox textBox5;
		private System.Windows.Forms.TextBox textBox6;
		private System.Windows.Forms.TextBox textBox7;
		private System.Windows.Forms.TextBox textBox8;
		private System.Windows.Forms.TextBox textBox9;
		private System.Windows.Forms.TextBox textBox10;
		private System.Windows.Forms.TextBox textBox11;
		private System.Windows.Forms.TextBox textBox12;
		private System.Windows.Forms.TextBox textBox13;
		private System.Windows.Forms.TextBox textBox14;
		private System.Windows.Forms.TextBox textBox15;
		private System.Windows.Forms.TextBox textBox16;
		private System.Windows.Forms.TextBox textBox17;
		private System.Windows.Forms.TextBox textBox18;
		private System.Windows.Forms.TextBox textBox19;
		private System.Windows.Forms.TextBox textBox20;
		private System.Windows.Forms.Label label0;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;

		/// <summary>
		/// Currency manager of dvMeter, taken from the form's BindingContext just as the grid and
		/// the field bindings take it, so setting its Position moves them all together. A Position
		/// of -1 means the view is empty.
		/// </summary>
		private System.Windows.Forms.BindingManagerBase myBindingBase;
		private DataView dvMeter;

		public frmSetMeter()
		{
			InitializeComponent();
		}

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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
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
			this.label0 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.numericUpDown1 = new itemNumeric();
			this.label6 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.textBox6 = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.textBox7 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.textBox8 = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.textBox9 = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.textBox10 = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.textBox11 = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.textBox12 = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.textBox13 = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.textBox14 = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.textBox15 = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.textBox16 = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.textBox17 = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.textBox18 = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.textBox19 = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.textBox20 = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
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
			this.dataGrid1.Size = new System.Drawing.Size(260, 260);
			this.label0.Location = new System.Drawing.Point(270, 51);
			this.label0.Name = "label0";
			this.label0.Size = new System.Drawing.Size(110, 18);
			this.label0.Text = "controller_type";
			this.textBox0.Location = new System.Drawing.Point(385, 48);
			this.textBox0.Name = "textBox0";
			this.textBox0.Size = new System.Drawing.Size(120, 21);
			this.textBox0.ReadOnly = true;
			this.label1.Location = new System.Drawing.Point(270, 77);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(110, 18);
			this.label1.Text = "cMeterId";
			this.textBox1.Location = new System.Drawing.Point(385, 74);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(120, 21);
			this.label2.Location = new System.Drawing.Point(270, 103);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(110, 18);
			this.label2.Text = "cNameCn";
			this.textBox2.Location = new System.Drawing.Point(385, 100);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(120, 21);
			this.label3.Location = new System.Drawing.Point(270, 129);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(110, 18);
			this.label3.Text = "cNameEn";
			this.textBox3.Location = new System.Drawing.Point(385, 126);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(120, 21);
			this.label4.Location = new System.Drawing.Point(270, 155);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(110, 18);
			this.label4.Text = "cNameBig";
			this.textBox4.Location = new System.Drawing.Point(385, 152);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new System.Drawing.Size(120, 21);
			this.label5.Location = new System.Drawing.Point(270, 181);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(110, 18);
			this.label5.Text = "cMeterType";
			this.comboBox1.Location = new System.Drawing.Point(385, 178);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(120, 21);
			this.comboBox1.Items.AddRange(new object[] {"Lamp", "Pressure", "Speed", "Alarm", "Tempearture", "Voltage", "Oil", "List", "SetofMeter"});
			this.label6.Location = new System.Drawing.Point(270, 207);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(110, 18);
			this.label6.Text = "iDispNumber";
			this.numericUpDown1.Location = new System.Drawing.Point(385, 204);
			this.numericUpDown1.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(120, 21);
			this.label7.Location = new System.Drawing.Point(270, 233);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(110, 18);
			this.label7.Text = "bDisplay";
			this.checkBox1.Location = new System.Drawing.Point(385, 230);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(120, 21);
			this.label8.Location = new System.Drawing.Point(270, 259);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(110, 18);
			this.label8.Text = "bWave";
			this.checkBox2.Location = new System.Drawing.Point(385, 256);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(120, 21);
			this.label9.Location = new System.Drawing.Point(270, 285);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(110, 18);
			this.label9.Text = "cValue";
			this.textBox5.Location = new System.Drawing.Point(385, 282);
			this.textBox5.Name = "textBox5";
			this.textBox5.Size = new System.Drawing.Size(120, 21);
			this.label10.Location = new System.Drawing.Point(520, 51);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(110, 18);
			this.label10.Text = "cAlarm1";
			this.textBox6.Location = new System.Drawing.Point(635, 48);
			this.textBox6.Name = "textBox6";
			this.textBox6.Size = new System.Drawing.Size(120, 21);
			this.label11.Location = new System.Drawing.Point(520, 77);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(110, 18);
			this.label11.Text = "cAlarm2";
			this.textBox7.Location = new System.Drawing.Point(635, 74);
			this.textBox7.Name = "textBox7";
			this.textBox7.Size = new System.Drawing.Size(120, 21);
			this.label12.Location = new System.Drawing.Point(520, 103);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(110, 18);
			this.label12.Text = "cAlarm3";
			this.textBox8.Location = new System.Drawing.Point(635, 100);
			this.textBox8.Name = "textBox8";
			this.textBox8.Size = new System.Drawing.Size(120, 21);
			this.label13.Location = new System.Drawing.Point(520, 129);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(110, 18);
			this.label13.Text = "cAlarm4";
			this.textBox9.Location = new System.Drawing.Point(635, 126);
			this.textBox9.Name = "textBox9";
			this.textBox9.Size = new System.Drawing.Size(120, 21);
			this.label14.Location = new System.Drawing.Point(520, 155);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(110, 18);
			this.label14.Text = "cPhaseAItem";
			this.textBox10.Location = new System.Drawing.Point(635, 152);
			this.textBox10.Name = "textBox10";
			this.textBox10.Size = new System.Drawing.Size(120, 21);
			this.label15.Location = new System.Drawing.Point(520, 181);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(110, 18);
			this.label15.Text = "cPhaseBItem";
			this.textBox11.Location = new System.Drawing.Point(635, 178);
			this.textBox11.Name = "textBox11";
			this.textBox11.Size = new System.Drawing.Size(120, 21);
			this.label16.Location = new System.Drawing.Point(520, 207);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(110, 18);
			this.label16.Text = "cPhaseCItem";
			this.textBox12.Location = new System.Drawing.Point(635, 204);
			this.textBox12.Name = "textBox12";
			this.textBox12.Size = new System.Drawing.Size(120, 21);
			this.label17.Location = new System.Drawing.Point(520, 233);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(110, 18);
			this.label17.Text = "cItem1";
			this.textBox13.Location = new System.Drawing.Point(635, 230);
			this.textBox13.Name = "textBox13";
			this.textBox13.Size = new System.Drawing.Size(120, 21);
			this.label18.Location = new System.Drawing.Point(520, 259);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(110, 18);
			this.label18.Text = "cItem2";
			this.textBox14.Location = new System.Drawing.Point(635, 256);
			this.textBox14.Name = "textBox14";
			this.textBox14.Size = new System.Drawing.Size(120, 21);
			this.label19.Location = new System.Drawing.Point(520, 285);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(110, 18);
			this.label19.Text = "cItem3";
			this.textBox15.Location = new System.Drawing.Point(635, 282);
			this.textBox15.Name = "textBox15";
			this.textBox15.Size = new System.Drawing.Size(120, 21);
			this.label20.Location = new System.Drawing.Point(770, 51);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(110, 18);
			this.label20.Text = "cItem4";
			this.textBox16.Location = new System.Drawing.Point(885, 48);
			this.textBox16.Name = "textBox16";
			this.textBox16.Size = new System.Drawing.Size(120, 21);
			this.label21.Location = new System.Drawing.Point(770, 77);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(110, 18);
			this.label21.Text = "cItem5";
			this.textBox17.Location = new System.Drawing.Point(885, 74);
			this.textBox17.Name = "textBox17";
			this.textBox17.Size = new System.Drawing.Size(120, 21);
			this.label22.Location = new System.Drawing.Point(770, 103);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(110, 18);
			this.label22.Text = "cItem6";
			this.textBox18.Location = new System.Drawing.Point(885, 100);
			this.textBox18.Name = "textBox18";
			this.textBox18.Size = new System.Drawing.Size(120, 21);
			this.label23.Location = new System.Drawing.Point(770, 129);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(110, 18);
			this.label23.Text = "cItem7";
			this.textBox19.Location = new System.Drawing.Point(885, 126);
			this.textBox19.Name = "textBox19";
			this.textBox19.Size = new System.Drawing.Size(120, 21);
			this.label24.Location = new System.Drawing.Point(770, 155);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(110, 18);
			this.label24.Text = "cItem8";
			this.textBox20.Location = new System.Drawing.Point(885, 152);
			this.textBox20.Name = "textBox20";
			this.textBox20.Size = new System.Drawing.Size(120, 21);
			this.ClientSize = new System.Drawing.Size(1020, 320);
			this.Controls.Add(this.label0);
			this.Controls.Add(this.textBox0);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBox3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.textBox4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.numericUpDown1);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.checkBox2);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.textBox5);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.textBox6);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.textBox7);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.textBox8);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.textBox9);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.textBox10);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.textBox11);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.textBox12);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.textBox13);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.textBox14);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.textBox15);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.textBox16);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.textBox17);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.textBox18);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.textBox19);
			this.Controls.Add(this.label24);
			this.Controls.Add(this.textBox20);
			this.Controls.Add(this.dataGrid1);
			this.Controls.Add(this.toolBar1);
			this.Name = "frmSetMeter";
			this.Text = "仪表设定";
			this.Load += new System.EventHandler(this.frmSetMeter_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Shows the meters of this controller type sorted on cMeterId, the key btnnew's Find looks
		/// up. Empty cells bound on Value or Checked are filled first as Form1 reads them: no
		/// bDisplay shows the meter, no bWave leaves it off the curves.
		/// </summary>
		private void frmSetMeter_Load(object sender, System.EventArgs e)
		{
			// The sort on cMeterId is required, because DataView.Find in btnnew searches on the
			// sort key. CurrentRows hides rows that are marked deleted.
			dvMeter = new DataView(dsSys1.dtMeter, "controller_type = '" + controller_type + "'", "cMeterId", DataViewRowState.CurrentRows);
			dataGrid1.DataSource = dvMeter;
			myBindingBase = this.BindingContext[dvMeter];
			// This fill runs before the bindings are added, so the Value and Checked bindings
			// never get DBNull when the first row is pushed into the controls.
			foreach (DataRowView drRow in dvMeter)
			{
				if (drRow["iDispNumber"] == System.DBNull.Value)
					drRow["iDispNumber"] = 0;
				if (drRow["bDisplay"] == System.DBNull.Value)
					drRow["bDisplay"] = true;
				if (drRow["bWave"] == System.DBNull.Value)
					drRow["bWave"] = false;
			}
			this.textBox0.DataBindings.Add(new Binding("Text", dvMeter, "controller_type"));
			this.textBox1.DataBindings.Add(new Binding("Text", dvMeter, "cMeterId"));
			this.textBox2.DataBindings.Add(new Binding("Text", dvMeter, "cNameCn"));
			this.textBox3.DataBindings.Add(new Binding("Text", dvMeter, "cNameEn"));
			this.textBox4.DataBindings.Add(new Binding("Text", dvMeter, "cNameBig"));
			this.comboBox1.DataBindings.Add(new Binding("Text", dvMeter, "cMeterType"));
			this.numericUpDown1.DataBindings.Add(new Binding("Value", dvMeter, "iDispNumber"));
			this.checkBox1.DataBindings.Add(new Binding("Checked", dvMeter, "bDisplay"));
			this.checkBox2.DataBindings.Add(new Binding("Checked", dvMeter, "bWave"));
			this.textBox5.DataBindings.Add(new Binding("Text", dvMeter, "cValue"));
			this.textBox6.DataBindings.Add(new Binding("Text", dvMeter, "cAlarm1"));
			this.textBox7.DataBindings.Add(new Binding("Text", dvMeter, "cAlarm2"));
			this.textBox8.DataBindings.Add(new Binding("Text", dvMeter, "cAlarm3"));
			this.textBox9.DataBindings.Add(new Binding("Text", dvMeter, "cAlarm4"));
			this.textBox10.DataBindings.Add(new Binding("Text", dvMeter, "cPhaseAItem"));
			this.textBox11.DataBindings.Add(new Binding("Text", dvMeter, "cPhaseBItem"));
			this.textBox12.DataBindings.Add(new Binding("Text", dvMeter, "cPhaseCItem"));
			this.textBox13.DataBindings.Add(new Binding("Text", dvMeter, "cItem1"));
			this.textBox14.DataBindings.Add(new Binding("Text", dvMeter, "cItem2"));
			this.textBox15.DataBindings.Add(new Binding("Text", dvMeter, "cItem3"));
			this.textBox16.DataBindings.Add(new Binding("Text", dvMeter, "cItem4"));
			this.textBox17.DataBindings.Add(new Binding("Text", dvMeter, "cItem5"));
			this.textBox18.DataBindings.Add(new Binding("Text", dvMeter, "cItem6"));
			this.textBox19.DataBindings.Add(new Binding("Text", dvMeter, "cItem7"));
			this.textBox20.DataBindings.Add(new Binding("Text", dvMeter, "cItem8"));
			// An empty view leaves Position at -1, so a first meter is added to give the fields a
			// row to bind to.
			if (myBindingBase.Position < 0)
				btnnew();
			// This runs after btnnew, so the form always opens with the fields locked, even when a
			// meter was just created.
			makeedit(true);
			// The handler is subscribed last, so the cell writes made during Load, in the fill
			// loop and in btnnew, never reach it.
			dvMeter.ListChanged += new System.ComponentModel.ListChangedEventHandler(dvMeter_ListChanged);
		}

		/// <summary>
		/// Mono commits a typed cMeterId at once and the row moves in the sorted view; the
		/// position follows it, so the fields typed next go into that meter and not its neighbour.
		/// </summary>
		private void dvMeter_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			// Only a move of the current row is followed; moves of other rows leave the position
			// alone. Example: in a view 01, 02, 05 with Position 1, typing "09" over "02" moves
			// the row from index 1 to 2, and Position goes from 1 to 2.
			if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemMoved && e.OldIndex == myBindingBase.Position)
				myBindingBase.Position = e.NewIndex;
		}

		/// <summary>
		/// Buttons are told apart by their index: 0 first, 1 previous, 2 next, 3 last, 5 new,
		/// 6 edit, 8 delete, 9 undo, 11 save, 12 close; 4, 7 and 10 are separators.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch (toolBar1.Buttons.IndexOf(e.Button))
			{
				// Each move first commits the bound edit and accepts all table changes, so a later
				// undo cannot bring back the values from before the move.
				case 0:
					myBindingBase.EndCurrentEdit();
					dsSys1.dtMeter.AcceptChanges();
					myBindingBase.Position = 0;
					break;
				case 1:
					// These guards keep Position inside 0..Count-1. On the first or last row the
					// button does nothing, and nothing is committed either.
					if (myBindingBase.Position >= 1)
					{
						myBindingBase.EndCurrentEdit();
						dsSys1.dtMeter.AcceptChanges();
						myBindingBase.Position = myBindingBase.Position - 1;
					}
					break;
				case 2:
					if (myBindingBase.Position < (myBindingBase.Count - 1))
					{
						myBindingBase.EndCurrentEdit();
						dsSys1.dtMeter.AcceptChanges();
						myBindingBase.Position = myBindingBase.Position + 1;
					}
					break;
				case 3:
					myBindingBase.EndCurrentEdit();
					dsSys1.dtMeter.AcceptChanges();
					myBindingBase.Position = myBindingBase.Count - 1;
					break;
				case 5:
					btnnew();
					break;
				case 6:
					makeedit(false);
					break;
				case 8:
					btndelete();
					break;
				case 9:
					// Rolls back every dtMeter change since the last AcceptChanges, across all
					// controller types, including rows added or deleted since then; the fields
					// stay open.
					dsSys1.dtMeter.RejectChanges();
					break;
				case 11:
					btnsave();
					break;
				case 12:
					this.Close();
					break;
			}
		}

		/// <summary>
		/// True locks the fields for browsing, false opens them; textBox0 (controller_type) stays
		/// read-only.
		/// </summary>
		private void makeedit(bool boolread)
		{
			// Only the form's direct children are visited, and every text box is added straight to
			// the form.
			foreach (Control c in this.Controls)
			{
				if (c is TextBox && c != textBox0)
					((TextBox)c).ReadOnly = boolread;
			}
			comboBox1.Enabled = !boolread;
			numericUpDown1.Enabled = !boolread;
			numericUpDown1.ReadOnly = boolread;
			checkBox1.Enabled = !boolread;
			checkBox2.Enabled = !boolread;
		}

		/// <summary>
		/// Adds a meter with the lowest free two-digit id ("09" when "01" to "08" exist), shown
		/// and off the curves, and moves to it with the fields open.
		/// </summary>
		private void btnnew()
		{
			DataRowView drNew = null;
			// The open edit is committed and accepted first, so right after this the new meter is
			// the only pending change that undo would drop.
			myBindingBase.EndCurrentEdit();
			dsSys1.dtMeter.AcceptChanges();
			drNew = dvMeter.AddNew();
			int i = 1;
			// Probes "01", "02" and so on in the sorted view. Past 99, PadLeft adds nothing, so
			// ids become "100" and up. An id stored in another form, such as "1", is not matched.
			while (dvMeter.Find(i.ToString().PadLeft(2, '0')) >= 0)
			{
				i = i + 1;
			}
			drNew["controller_type"] = controller_type;
			drNew["cMeterId"] = i.ToString().PadLeft(2, '0');
			drNew["cNameCn"] = "";
			drNew["cNameEn"] = "";
			drNew["cNameBig"] = "";
			// The display number starts equal to the numeric id, for example 9 for "09".
			drNew["iDispNumber"] = i;
			drNew["bDisplay"] = true;
			drNew["bWave"] = false;
			// EndEdit commits the row into the view, where it takes its sorted place by id rather
			// than the last position, so its index has to be found again with Find.
			drNew.EndEdit();
			makeedit(false);
			myBindingBase.Position = dvMeter.Find(drNew["cMeterId"]);
		}

		/// <summary>
		/// Writes the whole data set to setupdata.xml in the current directory, as the other
		/// editors do, and locks the fields again.
		/// </summary>
		private void btnsave()
		{
			// Accepting the whole table also removes the rows marked deleted, so the written file
			// holds only current rows.
			myBindingBase.EndCurrentEdit();
			dsSys1.dtMeter.AcceptChanges();
			dsSys1.WriteXml("setupdata.xml");
			makeedit(true);
		}

		private void btndelete()
		{
			DialogResult result;
			// Cancel is the default button, so pressing Enter does not delete.
			result = MessageBox.Show(this, "Are You Sure?", "Becareful! ", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
			// The position check stops a delete on an empty view. A row accepted earlier is only
			// marked deleted; it leaves the view at once, and undo can restore it until the next
			// commit.
			if (result == DialogResult.OK && myBindingBase.Position >= 0)
			{
				(myBindingBase.Current as DataRowView).Delete();
			}
		}
	}
}
