/*
 * Lets the user browse and edit the lamp records of one controller type, held in the dtLamp table
 * of the shared data set. Load builds a view of dtLamp filtered on controller_type and sorted on
 * cLampId. It fills empty cells with defaults, then binds the grid and every editor to that one
 * view, so a single binding manager moves them all together. The toolbar handler sends each button
 * to navigation, new, edit, delete, cancel, save or exit. These all work through the fields dvLamp
 * and myBindingBase, so they assume Load has already run. Editing is locked after load and after
 * save, and saving writes the whole data set to an XML file.
 */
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
	/// <summary>
	/// Data set holding dtLamp; it is read in Load and written by btnsave, so it must be assigned
	/// before the form is shown.
	/// </summary>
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

	/// <summary>
	/// Controller type whose lamps are shown; it goes between single quotes in the view's row
	/// filter and is copied into each new lamp.
	/// </summary>
	public string controller_type;
	/// <summary>
	/// Only the controls are built here; binding waits for Load, so dsSys1 and controller_type may
	/// be set after construction as long as it is before the form is shown.
	/// </summary>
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
		// In the code shown, imageList1 is the only component created with this container; the
		// controls themselves are released through the form's Controls collection by the base
		// call.
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	/// <summary>
	/// The right-hand panels hold the fields tied to the button option and are shown or hidden as a
	/// group by setButtonVisible. The grid is read-only, so all edits go through the editors beside
	/// it.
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
		this.textBox7 = new System.Windows.Forms.TextBox();
		this.label17 = new System.Windows.Forms.Label();
		this.textBox1 = new System.Windows.Forms.TextBox();
		this.label1 = new System.Windows.Forms.Label();
		this.textBox2 = new System.Windows.Forms.TextBox();
		this.label5 = new System.Windows.Forms.Label();
		this.textBox3 = new System.Windows.Forms.TextBox();
		this.label3 = new System.Windows.Forms.Label();
		this.textBox5 = new System.Windows.Forms.TextBox();
		this.label7 = new System.Windows.Forms.Label();
		this.numericUpDown1 = new itemNumeric();
		this.label4 = new System.Windows.Forms.Label();
		this.numericUpDown2 = new itemNumeric();
		this.label2 = new System.Windows.Forms.Label();
		this.checkBox1 = new System.Windows.Forms.CheckBox();
		this.label13 = new System.Windows.Forms.Label();
		this.checkBox2 = new System.Windows.Forms.CheckBox();
		this.label8 = new System.Windows.Forms.Label();
		this.comboBox1 = new System.Windows.Forms.ComboBox();
		this.label6 = new System.Windows.Forms.Label();
		this.textBox8 = new System.Windows.Forms.TextBox();
		this.label18 = new System.Windows.Forms.Label();
		this.checkBox3 = new System.Windows.Forms.CheckBox();
		this.label9 = new System.Windows.Forms.Label();
		this.numericUpDown3 = new itemNumeric();
		this.label10 = new System.Windows.Forms.Label();
		this.panel11 = new System.Windows.Forms.Panel();
		this.numericUpDown4 = new itemNumeric();
		this.label12 = new System.Windows.Forms.Label();
		this.panel15 = new System.Windows.Forms.Panel();
		this.numericUpDown5 = new itemNumeric();
		this.label14 = new System.Windows.Forms.Label();
		this.panel16 = new System.Windows.Forms.Panel();
		this.textBox4 = new System.Windows.Forms.TextBox();
		this.label15 = new System.Windows.Forms.Label();
		this.panel18 = new System.Windows.Forms.Panel();
		this.textBox6 = new System.Windows.Forms.TextBox();
		this.label16 = new System.Windows.Forms.Label();
		this.panel19 = new System.Windows.Forms.Panel();
		this.numericUpDown6 = new itemNumeric();
		this.label19 = new System.Windows.Forms.Label();
		this.panel21 = new System.Windows.Forms.Panel();
		this.numericUpDown7 = new itemNumeric();
		this.label20 = new System.Windows.Forms.Label();
		this.panel22 = new System.Windows.Forms.Panel();
		this.numericUpDown8 = new itemNumeric();
		this.label21 = new System.Windows.Forms.Label();
		this.panel23 = new System.Windows.Forms.Panel();
		this.numericUpDown9 = new itemNumeric();
		this.label22 = new System.Windows.Forms.Label();
		this.panel24 = new System.Windows.Forms.Panel();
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
		this.dataGrid1.Size = new System.Drawing.Size(260, 310);
		this.label17.Location = new System.Drawing.Point(270, 51);
		this.label17.Name = "label17";
		this.label17.Size = new System.Drawing.Size(110, 18);
		this.label17.Text = "controller_type";
		this.textBox7.Location = new System.Drawing.Point(385, 48);
		this.textBox7.Name = "textBox7";
		this.textBox7.Size = new System.Drawing.Size(120, 21);
		this.textBox7.ReadOnly = true;
		this.label1.Location = new System.Drawing.Point(270, 77);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(110, 18);
		this.label1.Text = "cLampId";
		this.textBox1.Location = new System.Drawing.Point(385, 74);
		this.textBox1.Name = "textBox1";
		this.textBox1.Size = new System.Drawing.Size(120, 21);
		this.label5.Location = new System.Drawing.Point(270, 103);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(110, 18);
		this.label5.Text = "cTxtCn";
		this.textBox2.Location = new System.Drawing.Point(385, 100);
		this.textBox2.Name = "textBox2";
		this.textBox2.Size = new System.Drawing.Size(120, 21);
		this.label3.Location = new System.Drawing.Point(270, 129);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(110, 18);
		this.label3.Text = "cTxtEn";
		this.textBox3.Location = new System.Drawing.Point(385, 126);
		this.textBox3.Name = "textBox3";
		this.textBox3.Size = new System.Drawing.Size(120, 21);
		this.label7.Location = new System.Drawing.Point(270, 155);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(110, 18);
		this.label7.Text = "cTxtBig";
		this.textBox5.Location = new System.Drawing.Point(385, 152);
		this.textBox5.Name = "textBox5";
		this.textBox5.Size = new System.Drawing.Size(120, 21);
		this.label4.Location = new System.Drawing.Point(270, 181);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(110, 18);
		this.label4.Text = "iAdress";
		this.numericUpDown1.Location = new System.Drawing.Point(385, 178);
		this.numericUpDown1.Maximum = new decimal(new int[] {65535, 0, 0, 0});
		this.numericUpDown1.Name = "numericUpDown1";
		this.numericUpDown1.Size = new System.Drawing.Size(120, 21);
		this.numericUpDown1.Leave += new System.EventHandler(this.nud_Leave);
		this.label2.Location = new System.Drawing.Point(270, 207);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(110, 18);
		this.label2.Text = "iBit";
		this.numericUpDown2.Location = new System.Drawing.Point(385, 204);
		this.numericUpDown2.Maximum = new decimal(new int[] {65535, 0, 0, 0});
		this.numericUpDown2.Name = "numericUpDown2";
		this.numericUpDown2.Size = new System.Drawing.Size(120, 21);
		this.numericUpDown2.Leave += new System.EventHandler(this.nud_Leave);
		this.label13.Location = new System.Drawing.Point(270, 233);
		this.label13.Name = "label13";
		this.label13.Size = new System.Drawing.Size(110, 18);
		this.label13.Text = "bH";
		this.checkBox1.Location = new System.Drawing.Point(385, 230);
		this.checkBox1.Name = "checkBox1";
		this.checkBox1.Size = new System.Drawing.Size(120, 21);
		this.label8.Location = new System.Drawing.Point(270, 259);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(110, 18);
		this.label8.Text = "bDisp";
		this.checkBox2.Location = new System.Drawing.Point(385, 256);
		this.checkBox2.Name = "checkBox2";
		this.checkBox2.Size = new System.Drawing.Size(120, 21);
		this.label6.Location = new System.Drawing.Point(270, 285);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(110, 18);
		this.label6.Text = "cBackColor";
		this.comboBox1.Location = new System.Drawing.Point(385, 282);
		this.comboBox1.Name = "comboBox1";
		this.comboBox1.Size = new System.Drawing.Size(120, 21);
		this.comboBox1.Items.AddRange(new object[] {"Blue", "Green", "Red"});
		this.label18.Location = new System.Drawing.Point(270, 311);
		this.label18.Name = "label18";
		this.label18.Size = new System.Drawing.Size(110, 18);
		this.label18.Text = "cMemo";
		this.textBox8.Location = new System.Drawing.Point(385, 308);
		this.textBox8.Name = "textBox8";
		this.textBox8.Size = new System.Drawing.Size(120, 21);
		this.label9.Location = new System.Drawing.Point(270, 337);
		this.label9.Name = "label9";
		this.label9.Size = new System.Drawing.Size(110, 18);
		this.label9.Text = "bButton";
		this.checkBox3.Location = new System.Drawing.Point(385, 334);
		this.checkBox3.Name = "checkBox3";
		this.checkBox3.Size = new System.Drawing.Size(120, 21);
		this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
		this.panel11.Location = new System.Drawing.Point(520, 48);
		this.panel11.Name = "panel11";
		this.panel11.Size = new System.Drawing.Size(240, 24);
		this.label10.Location = new System.Drawing.Point(0, 3);
		this.label10.Name = "label10";
		this.label10.Size = new System.Drawing.Size(110, 18);
		this.label10.Text = "iHeight";
		this.numericUpDown3.Location = new System.Drawing.Point(115, 0);
		this.numericUpDown3.Maximum = new decimal(new int[] {65535, 0, 0, 0});
		this.numericUpDown3.Name = "numericUpDown3";
		this.numericUpDown3.Size = new System.Drawing.Size(120, 21);
		this.numericUpDown3.Leave += new System.EventHandler(this.nud_Leave);
		this.panel15.Location = new System.Drawing.Point(520, 74);
		this.panel15.Name = "panel15";
		this.panel15.Size = new System.Drawing.Size(240, 24);
		this.label12.Location = new System.Drawing.Point(0, 3);
		this.label12.Name = "label12";
		this.label12.Size = new System.Drawing.Size(110, 18);
		this.label12.Text = "iButtonAdress";
		this.numericUpDown4.Location = new System.Drawing.Point(115, 0);
		this.numericUpDown4.Maximum = new decimal(new int[] {65535, 0, 0, 0});
		this.numericUpDown4.Name = "numericUpDown4";
		this.numericUpDown4.Size = new System.Drawing.Size(120, 21);
		this.numericUpDown4.Leave += new System.EventHandler(this.nud_Leave);
		this.panel16.Location = new System.Drawing.Point(520, 100);
		this.panel16.Name = "panel16";
		this.panel16.Size = new System.Drawing.Size(240, 24);
		this.label14.Location = new System.Drawing.Point(0, 3);
		this.label14.Name = "label14";
		this.label14.Size = new System.Drawing.Size(110, 18);
		this.label14.Text = "iButtonCode";
		this.numericUpDown5.Location = new System.Drawing.Point(115, 0);
		this.numericUpDown5.Maximum = new decimal(new int[] {65535, 0, 0, 0});
		this.numericUpDown5.Name = "numericUpDown5";
		this.numericUpDown5.Size = new System.Drawing.Size(120, 21);
		this.numericUpDown5.Leave += new System.EventHandler(this.nud_Leave);
		this.panel18.Location = new System.Drawing.Point(520, 126);
		this.panel18.Name = "panel18";
		this.panel18.Size = new System.Drawing.Size(240, 24);
		this.label15.Location = new System.Drawing.Point(0, 3);
		this.label15.Name = "label15";
		this.label15.Size = new System.Drawing.Size(110, 18);
		this.label15.Text = "cImageLight";
		this.textBox4.Location = new System.Drawing.Point(115, 0);
		this.textBox4.Name = "textBox4";
		this.textBox4.Size = new System.Drawing.Size(120, 21);
		this.panel19.Location = new System.Drawing.Point(520, 152);
		this.panel19.Name = "panel19";
		this.panel19.Size = new System.Drawing.Size(240, 24);
		this.label16.Location = new System.Drawing.Point(0, 3);
		this.label16.Name = "label16";
		this.label16.Size = new System.Drawing.Size(110, 18);
		this.label16.Text = "cBackgroundImage";
		this.textBox6.Location = new System.Drawing.Point(115, 0);
		this.textBox6.Name = "textBox6";
		this.textBox6.Size = new System.Drawing.Size(120, 21);
		this.panel21.Location = new System.Drawing.Point(520, 178);
		this.panel21.Name = "panel21";
		this.panel21.Size = new System.Drawing.Size(240, 24);
		this.label19.Location = new System.Drawing.Point(0, 3);
		this.label19.Name = "label19";
		this.label19.Size = new System.Drawing.Size(110, 18);
		this.label19.Text = "iAdress1";
		this.numericUpDown6.Location = new System.Drawing.Point(115, 0);
		this.numericUpDown6.Maximum = new decimal(new int[] {65535, 0, 0, 0});
		this.numericUpDown6.Name = "numericUpDown6";
		this.numericUpDown6.Size = new System.Drawing.Size(120, 21);
		this.numericUpDown6.Leave += new System.EventHandler(this.nud_Leave);
		this.panel22.Location = new System.Drawing.Point(520, 204);
		this.panel22.Name = "panel22";
		this.panel22.Size = new System.Drawing.Size(240, 24);
		this.label20.Location = new System.Drawing.Point(0, 3);
		this.label20.Name = "label20";
		this.label20.Size = new System.Drawing.Size(110, 18);
		this.label20.Text = "iBit1";
		this.numericUpDown7.Location = new System.Drawing.Point(115, 0);
		this.numericUpDown7.Maximum = new decimal(new int[] {65535, 0, 0, 0});
		this.numericUpDown7.Name = "numericUpDown7";
		this.numericUpDown7.Size = new System.Drawing.Size(120, 21);
		this.numericUpDown7.Leave += new System.EventHandler(this.nud_Leave);
		this.panel23.Location = new System.Drawing.Point(520, 230);
		this.panel23.Name = "panel23";
		this.panel23.Size = new System.Drawing.Size(240, 24);
		this.label21.Location = new System.Drawing.Point(0, 3);
		this.label21.Name = "label21";
		this.label21.Size = new System.Drawing.Size(110, 18);
		this.label21.Text = "iAdress2";
		this.numericUpDown8.Location = new System.Drawing.Point(115, 0);
		this.numericUpDown8.Maximum = new decimal(new int[] {65535, 0, 0, 0});
		this.numericUpDown8.Name = "numericUpDown8";
		this.numericUpDown8.Size = new System.Drawing.Size(120, 21);
		this.numericUpDown8.Leave += new System.EventHandler(this.nud_Leave);
		this.panel24.Location = new System.Drawing.Point(520, 256);
		this.panel24.Name = "panel24";
		this.panel24.Size = new System.Drawing.Size(240, 24);
		this.label22.Location = new System.Drawing.Point(0, 3);
		this.label22.Name = "label22";
		this.label22.Size = new System.Drawing.Size(110, 18);
		this.label22.Text = "iBit2";
		this.numericUpDown9.Location = new System.Drawing.Point(115, 0);
		this.numericUpDown9.Maximum = new decimal(new int[] {65535, 0, 0, 0});
		this.numericUpDown9.Name = "numericUpDown9";
		this.numericUpDown9.Size = new System.Drawing.Size(120, 21);
		this.numericUpDown9.Leave += new System.EventHandler(this.nud_Leave);
		this.ClientSize = new System.Drawing.Size(770, 370);
		this.Controls.Add(this.label17);
		this.Controls.Add(this.textBox7);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.textBox1);
		this.Controls.Add(this.label5);
		this.Controls.Add(this.textBox2);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.textBox3);
		this.Controls.Add(this.label7);
		this.Controls.Add(this.textBox5);
		this.Controls.Add(this.label4);
		this.Controls.Add(this.numericUpDown1);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.numericUpDown2);
		this.Controls.Add(this.label13);
		this.Controls.Add(this.checkBox1);
		this.Controls.Add(this.label8);
		this.Controls.Add(this.checkBox2);
		this.Controls.Add(this.label6);
		this.Controls.Add(this.comboBox1);
		this.Controls.Add(this.label18);
		this.Controls.Add(this.textBox8);
		this.Controls.Add(this.label9);
		this.Controls.Add(this.checkBox3);
		this.panel11.Controls.Add(this.label10);
		this.panel11.Controls.Add(this.numericUpDown3);
		this.Controls.Add(this.panel11);
		this.panel15.Controls.Add(this.label12);
		this.panel15.Controls.Add(this.numericUpDown4);
		this.Controls.Add(this.panel15);
		this.panel16.Controls.Add(this.label14);
		this.panel16.Controls.Add(this.numericUpDown5);
		this.Controls.Add(this.panel16);
		this.panel18.Controls.Add(this.label15);
		this.panel18.Controls.Add(this.textBox4);
		this.Controls.Add(this.panel18);
		this.panel19.Controls.Add(this.label16);
		this.panel19.Controls.Add(this.textBox6);
		this.Controls.Add(this.panel19);
		this.panel21.Controls.Add(this.label19);
		this.panel21.Controls.Add(this.numericUpDown6);
		this.Controls.Add(this.panel21);
		this.panel22.Controls.Add(this.label20);
		this.panel22.Controls.Add(this.numericUpDown7);
		this.Controls.Add(this.panel22);
		this.panel23.Controls.Add(this.label21);
		this.panel23.Controls.Add(this.numericUpDown8);
		this.Controls.Add(this.panel23);
		this.panel24.Controls.Add(this.label22);
		this.panel24.Controls.Add(this.numericUpDown9);
		this.Controls.Add(this.panel24);
		this.Controls.Add(this.dataGrid1);
		this.Controls.Add(this.toolBar1);
		this.Name = "frmSetLamp";
		this.Text = "指示灯设定";
		this.Load += new System.EventHandler(this.frmSetLamp_Load);
		this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmSetLamp_Paint);
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Shows the lamps of this controller type sorted on cLampId, the key btnnew's Find looks up.
	/// Empty cells bound on Value or Checked take btnnew's defaults first, since they cannot show
	/// DBNull; so do the two button fields bound on Text, which Mono's Close cannot validate empty.
	/// </summary>
	private void frmSetLamp_Load(object sender, System.EventArgs e)
	{
		// With DataViewRowState.CurrentRows, rows marked deleted drop out of the view and the grid
		// until RejectChanges brings them back.
		dvLamp = new DataView(dsSys1.dtLamp, "controller_type = '" + controller_type + "'", "cLampId", DataViewRowState.CurrentRows);
		dataGrid1.DataSource = dvLamp;
		// The grid and every Binding below use the same DataView object, so they share this
		// manager, and changing its Position moves all of them at once.
		myBindingBase = this.BindingContext[dvLamp];
		// Writing these defaults marks the rows modified. They are accepted on the next
		// navigation, new or save, and until then Cancel turns them back into DBNull.
		foreach (DataRowView drRow in dvLamp)
		{
			foreach (string col in new string[] {"iAdress", "iBit", "iAdress1", "iBit1", "iAdress2", "iBit2", "iButtonAdress", "iButtonCode"})
			{
				if (drRow[col] == System.DBNull.Value)
					drRow[col] = 0;
			}
			if (drRow["iHeight"] == System.DBNull.Value)
				drRow["iHeight"] = 78;
			if (drRow["bH"] == System.DBNull.Value)
				drRow["bH"] = 1;
			if (drRow["bDisp"] == System.DBNull.Value)
				drRow["bDisp"] = 1;
			if (drRow["bButton"] == System.DBNull.Value)
				drRow["bButton"] = 0;
		}
		this.textBox7.DataBindings.Add(new Binding("Text", dvLamp, "controller_type"));
		this.textBox1.DataBindings.Add(new Binding("Text", dvLamp, "cLampId"));
		this.textBox2.DataBindings.Add(new Binding("Text", dvLamp, "cTxtCn"));
		this.textBox3.DataBindings.Add(new Binding("Text", dvLamp, "cTxtEn"));
		this.textBox5.DataBindings.Add(new Binding("Text", dvLamp, "cTxtBig"));
		this.textBox8.DataBindings.Add(new Binding("Text", dvLamp, "cMemo"));
		this.textBox4.DataBindings.Add(new Binding("Text", dvLamp, "cImageLight"));
		this.textBox6.DataBindings.Add(new Binding("Text", dvLamp, "cBackgroundImage"));
		this.numericUpDown1.DataBindings.Add(new Binding("Value", dvLamp, "iAdress"));
		this.numericUpDown2.DataBindings.Add(new Binding("Value", dvLamp, "iBit"));
		this.numericUpDown3.DataBindings.Add(new Binding("Value", dvLamp, "iHeight"));
		this.numericUpDown4.DataBindings.Add(new Binding("Text", dvLamp, "iButtonAdress"));
		this.numericUpDown5.DataBindings.Add(new Binding("Text", dvLamp, "iButtonCode"));
		this.numericUpDown6.DataBindings.Add(new Binding("Value", dvLamp, "iAdress1"));
		this.numericUpDown7.DataBindings.Add(new Binding("Value", dvLamp, "iBit1"));
		this.numericUpDown8.DataBindings.Add(new Binding("Value", dvLamp, "iAdress2"));
		this.numericUpDown9.DataBindings.Add(new Binding("Value", dvLamp, "iBit2"));
		this.checkBox1.DataBindings.Add(new Binding("Checked", dvLamp, "bH"));
		this.checkBox2.DataBindings.Add(new Binding("Checked", dvLamp, "bDisp"));
		this.checkBox3.DataBindings.Add(new Binding("Checked", dvLamp, "bButton"));
		this.comboBox1.DataBindings.Add(new Binding("Text", dvLamp, "cBackColor"));
		// Position below zero means the filtered view is empty, so one new lamp is added to give
		// the editors a row; the makeedit(true) that follows still leaves the form locked.
		if (myBindingBase.Position < 0)
			btnnew();
		makeedit(true);
		// Both handlers are attached only after the defaults and the possible btnnew, so those
		// earlier changes never reach them.
		myBindingBase.CurrentChanged += new EventHandler(Current_Changed);
		dvLamp.ListChanged += new ListChangedEventHandler(dvLamp_ListChanged);
	}

	/// <summary>
	/// Runs whenever the current record changes, including moves made by navigation, btnnew and
	/// dvLamp_ListChanged.
	/// </summary>
	private void Current_Changed(object sender, System.EventArgs e)
	{
		setcombobox();
	}

	// Mono commits a typed cLampId at once and the row moves in the sorted view; the position
	// follows it, so the fields typed next go into that lamp and not into its neighbour.
	private void dvLamp_ListChanged(object sender, ListChangedEventArgs e)
	{
		// Example: with ids 01, 02, 03 and 07 and position 1, typing 05 over 02 sorts the row to
		// index 2; OldIndex 1 equals the position, so the position becomes 2. Moves of other rows
		// leave the position alone.
		if (e.ListChangedType == ListChangedType.ItemMoved && e.OldIndex == myBindingBase.Position)
			myBindingBase.Position = e.NewIndex;
	}

	public bool bEN = false;
	/// <summary>
	/// Set in Load; every toolbar action, btnnew and btndelete read it, so they need Load to have
	/// run first.
	/// </summary>
	private System.Windows.Forms.BindingManagerBase myBindingBase;
	private System.Data.DataView dvLamp;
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
				// Edit only unlocks the editors; no row data changes until a field is typed into.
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
		// Unlocking textBox1 lets cLampId be retyped, which can move the row in the sorted view;
		// dvLamp_ListChanged keeps the position on that row.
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
		// The previous row's pending edit is committed and accepted before AddNew, so Cancel after
		// New removes only the added lamp.
		myBindingBase.EndCurrentEdit();
		dsSys1.dtLamp.AcceptChanges();   
		// A new row goes into the view through AddNew; its fields are filled below and committed
		// by EndEdit, and only after that can it be located by key.
		drNew=dvLamp.AddNew();
		// Counting starts at 1, so 00 is never chosen.
		int i=1;
		// This picks the lowest free two-digit id: if ids 01, 02 and 04 already exist, the loop
		// stops at 3 and the new lamp gets "03". Find searches on the view's sort key, so this
		// only works while the view is sorted on cLampId. Past 99 the padding adds nothing and ids
		// grow to three digits.
		while(dvLamp.Find(i.ToString().PadLeft(2,'0'))>=0)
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
		// No editor on this form binds iWidth, so this is the only place it gets a value here.
		drNew["iWidth"]=58;
		drNew["iAdress1"]=0;
		drNew["iBit1"]=0;
		drNew["iAdress2"]=0;
		drNew["iBit2"]=0;
		drNew["iButtonAdress"]=0;
		drNew["iButtonCode"]=0;
		drNew.EndEdit();
		// The form is unlocked so the new lamp can be filled in at once.
		makeedit(false);

		// The binding position moves to wherever the new row sits in the sorted view, so the
		// editors show the lamp just added rather than the one that was current before.
		myBindingBase.Position=dvLamp.Find(drNew["cLampId"]);
	}
	private void endedit()
	{
	}

	/// <summary>
	/// AcceptChanges runs before WriteXml, so if writing throws, the changes stay accepted in
	/// memory and makeedit(true) is skipped, leaving the form editable.
	/// </summary>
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
	/// <summary>
	/// The deleted row is not accepted here; it leaves the view at once, but Cancel restores it
	/// until the next navigation, new or save.
	/// </summary>
	private void btndelete()
	{
		String sMsg;
		String sTitle;
		MessageBoxButtons myButtons;

		DialogResult myDialogResult;

		sMsg = "Are You Sure?";
		sTitle = "Becareful! ";
		myButtons= MessageBoxButtons.OKCancel;
		// Cancel is the default button, so pressing Enter does not delete.
		myDialogResult = MessageBox.Show(this, sMsg,sTitle,	myButtons,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button2,MessageBoxOptions.RightAlign);
		// The Position check skips the delete when the view is empty and there is no current row.
		if (myDialogResult == DialogResult.OK && myBindingBase.Position >= 0) 
		{
			(myBindingBase.Current as DataRowView).Delete(); 
		}
	}

	private void nud_Leave(object sender, System.EventArgs e)
	{
		decimal nudvalue = ((System.Windows.Forms.NumericUpDown)sender).Value;
	}

	/// <summary>
	/// Fires both when the user ticks the box and when binding changes its state on a record
	/// change, so the panels follow the current lamp's bButton value.
	/// </summary>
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

	/// <summary>
	/// Called after record changes, toolbar actions and repaints, so text left selected in the
	/// combo box is cleared each time.
	/// </summary>
	private void setcombobox()
	{
		comboBox1.SelectionLength = 0;
	}
	/// <summary>
	/// Each repaint clears the combo box selection again.
	/// </summary>
	private void frmSetLamp_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
		setcombobox();
	}
}
}
