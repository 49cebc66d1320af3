/*
 * A parameter-settings dialog that hosts a Meter.itemTabControl of parameter rows above a panel of
 * command buttons. The caller sets frmdata, controller_type and cLanguage, then calls
 * initfrmSetParam, which passes them into the tab control and builds its tabs. When the form
 * loads, the tab control reads its data. Save and Load walk every tab page and its parameter
 * controls, copying SETUP values to or from the dtAdr table of a Meter.dsSaveData written as XML.
 * Password dialogs unlock the write and calibration flags, and closing reports DialogResult OK
 * only after Write All was pressed.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection.Emit;
using System.Xml.Serialization;


namespace elvalia
{
	/// <summary>
	/// Summary description for frmSetParam.
	/// </summary>

	public partial class frmSetParam : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be assigned before initfrmSetParam, Save or Load, which read dssys and gcurrentpath
		/// from it.
		/// </summary>
		public Meter.frmData   frmdata;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Button btnLoad;
		public System.Windows.Forms.Button btnSave;
		public System.Windows.Forms.Button btnPsw;
		public System.Windows.Forms.Button btnClose;
		public System.Windows.Forms.Button btnPreset;
		public System.Windows.Forms.Button btnSetup;
		public System.Windows.Forms.Button btnRead;
		private System.Windows.Forms.ToolTip toolTip1;
		public Meter.itemTabControl itemTabControl1;
		public System.Windows.Forms.Button button1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Reset to false on load and in initfrmSetParam, set to true by Write All, and turned into
		/// the DialogResult when the form closes.
		/// </summary>
		private bool bsave;
		 public string controller_type;
		 /// <summary>
		 /// Compared with "English" and "Big5", and any other value gets the simplified-Chinese
		 /// texts; it must be non-null before initfrmSetParam or setlanguage, since Equals is
		 /// called on it.
		 /// </summary>
		 public string	cLanguage;
		public frmSetParam()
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSetParam));
			this.panel1 = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnPsw = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnPreset = new System.Windows.Forms.Button();
			this.btnSetup = new System.Windows.Forms.Button();
			this.btnRead = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.itemTabControl1 = new Meter.itemTabControl();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.btnLoad);
			this.panel1.Controls.Add(this.btnSave);
			this.panel1.Controls.Add(this.btnPsw);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.btnPreset);
			this.panel1.Controls.Add(this.btnSetup);
			this.panel1.Controls.Add(this.btnRead);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 456);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(799, 41);
			this.panel1.TabIndex = 1;
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.LightGray;
			this.button1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
			this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button1.Location = new System.Drawing.Point(460, 7);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(98, 29);
			this.button1.TabIndex = 7;
			this.button1.Text = "校准授权(&C)";
			this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;   
			this.button1.Click += new System.EventHandler(this.button1_Click);

			// 
			// btnLoad
			// 
			this.btnLoad.BackColor = System.Drawing.Color.LightGray;
			this.btnLoad.ForeColor = System.Drawing.Color.Black;
			this.btnLoad.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.Image")));
			this.btnLoad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnLoad.Location = new System.Drawing.Point(646, 7);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(70, 29);
			this.btnLoad.TabIndex = 6;
			this.btnLoad.Text = "导入(&L)";
			this.btnLoad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.Color.LightGray;
			this.btnSave.ForeColor = System.Drawing.Color.Black;
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(571, 7);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(70, 29);
			this.btnSave.TabIndex = 5;
			this.btnSave.Text = "保存(&A)";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnPsw
			// 
			this.btnPsw.BackColor = System.Drawing.Color.LightGray;
			this.btnPsw.ForeColor = System.Drawing.Color.Blue;
			this.btnPsw.Image = ((System.Drawing.Image)(resources.GetObject("btnPsw.Image")));
			this.btnPsw.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPsw.Location = new System.Drawing.Point(242, 7);
			this.btnPsw.Name = "btnPsw";
			this.btnPsw.Size = new System.Drawing.Size(98, 29);
			this.btnPsw.TabIndex = 4;
			this.btnPsw.Text = "设置授权(&W)";
			this.btnPsw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPsw.Click += new System.EventHandler(this.btnPsw_Click);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.LightGray;
			this.btnClose.ForeColor = System.Drawing.Color.Black;
			this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Location = new System.Drawing.Point(725, 7);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(70, 29);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "关闭(&C)";
			this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnPreset
			// 
			this.btnPreset.BackColor = System.Drawing.Color.LightGray;
			this.btnPreset.ForeColor = System.Drawing.Color.Black;
			this.btnPreset.Image = ((System.Drawing.Image)(resources.GetObject("btnPreset.Image")));
			this.btnPreset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPreset.Location = new System.Drawing.Point(117, 7);
			this.btnPreset.Name = "btnPreset";
			this.btnPreset.Size = new System.Drawing.Size(114, 29);
			this.btnPreset.TabIndex = 2;
			this.btnPreset.Text = "恢复默认值(&P)";
			this.btnPreset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPreset.Click += new System.EventHandler(this.btnPreset_Click);
			// 
			// btnSetup
			// 
			this.btnSetup.BackColor = System.Drawing.Color.LightGray;
			this.btnSetup.Enabled = false;
			this.btnSetup.ForeColor = System.Drawing.Color.Blue;
			this.btnSetup.Image = ((System.Drawing.Image)(resources.GetObject("btnSetup.Image")));
			this.btnSetup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSetup.Location = new System.Drawing.Point(349, 7);
			this.btnSetup.Name = "btnSetup";
			this.btnSetup.Size = new System.Drawing.Size(98, 29);
			this.btnSetup.TabIndex = 1;
			this.btnSetup.Text = "设置全部(&S)";
			this.btnSetup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
			// 
			// btnRead
			// 
			this.btnRead.BackColor = System.Drawing.Color.LightGray;
			this.btnRead.ForeColor = System.Drawing.Color.Blue;
			this.btnRead.Image = ((System.Drawing.Image)(resources.GetObject("btnRead.Image")));
			this.btnRead.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRead.Location = new System.Drawing.Point(9, 7);
			this.btnRead.Name = "btnRead";
			this.btnRead.Size = new System.Drawing.Size(98, 29);
			this.btnRead.TabIndex = 0;
			this.btnRead.Text = "读出参数(&R)";
			this.btnRead.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
			// 
			// itemTabControl1
			// 
			this.itemTabControl1.bDispAddress = true;
			this.itemTabControl1.bDispMemo = true;
			this.itemTabControl1.bEditAddress = false;
			this.itemTabControl1.bEN = true;
			this.itemTabControl1.bSet = true;
			this.itemTabControl1.controller_type = "GU630";
			this.itemTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.itemTabControl1.Location = new System.Drawing.Point(0, 0);
			this.itemTabControl1.Name = "itemTabControl1";
			this.itemTabControl1.Size = new System.Drawing.Size(799, 456);
			this.itemTabControl1.TabIndex = 5;
			this.itemTabControl1.Load += new System.EventHandler(this.itemTabControl1_Load);
			// 
			// frmSetParam
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(700, 400);
			this.Controls.Add(this.itemTabControl1);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "frmSetParam";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "参数设置";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSetParam_Closing);
			this.Load += new System.EventHandler(this.frmSetParam_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		private void frmSetParam_Load(object sender, System.EventArgs e)
		{
			
			bsave=false;
			
			// bsave is cleared first, so a load never starts with a stale OK result.
			readdata();
		}
		/// <summary>
		/// Must run after frmdata and cLanguage are set, because it dereferences both, and it ends
		/// with definetab once every tab-control setting is in place.
		/// </summary>
		public void initfrmSetParam()
		{
			bsave=false;
			itemTabControl1.controller_type= controller_type;
			if (cLanguage.Equals("English")) 
			{
				setenglish();
				// bEN is false only for English and true for every other language.
				itemTabControl1.bEN=false;
			}
			else if (cLanguage.Equals("Big5")) 
			{
				itemTabControl1.bEN=true;
				setbig5();
			}
			else 
			{
				itemTabControl1.bEN=true;
			}
			itemTabControl1.cLanguage=cLanguage;
			// Overrides the designer value of true, so editing starts locked until btnPsw grants
			// authorisation.
			itemTabControl1.bSet = false;
			itemTabControl1.bEditAddress=false;
			itemTabControl1.frmdata=frmdata;
			itemTabControl1.dsSys1=frmdata.dssys;
			itemTabControl1.definetab();
		}
		
		/// <summary>
		/// Switches language at run time; unlike initfrmSetParam, its else branch calls setgb so
		/// that switching back restores the simplified texts.
		/// </summary>
		public void setlanguage(string lcLanguage)
		{
			cLanguage=lcLanguage;
			if (cLanguage.Equals("English")) 
			{
				setenglish();
				itemTabControl1.bEN=false;
			}
			else if (cLanguage.Equals("Big5")) 
			{
				itemTabControl1.bEN=true;
				setbig5();
			}
			else 
			{
				itemTabControl1.bEN=true;
				setgb();
			}
			itemTabControl1.cLanguage=cLanguage;
			itemTabControl1.setlanguage(lcLanguage);
		}
private void btnSave_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.InitialDirectory = frmdata.gcurrentpath ;
			saveFileDialog1.Filter = "set file (*.set)|*.set|xml file (*.xml)|*.xml|hsn file (*.hsn)|*.hsn|All files (*.*)|*.*" ;
			saveFileDialog1.FilterIndex = 1 ;
			saveFileDialog1.RestoreDirectory = true ;
			saveFileDialog1.DefaultExt="set"; 
			if(saveFileDialog1.ShowDialog() == DialogResult.OK) 		// ok
			{
				Stream myStream;
				// OpenFile creates or truncates the chosen file; the stream is closed at once and
				// the file is reopened by name for the XML writer below.
				myStream = saveFileDialog1.OpenFile();
				if(myStream != null) 
				{
					myStream.Close();
					string fileName = saveFileDialog1.FileName;
					Meter.dsSaveData dsSave = new Meter.dsSaveData();
					
					DataTable table = dsSave.Tables["dtAdr"];
					// Only children whose Name contains "tabPage", and within them controls whose
					// Name contains "parameter", are visited; each such control is cast to
					// Meter.parameter.
					foreach ( System.Windows.Forms.Control ctlPage in itemTabControl1.tabControl1.Controls )
					{	if (ctlPage.Name.IndexOf("tabPage")>=0)
						{
							TabPage tp=(TabPage) ctlPage;
							foreach (System.Windows.Forms.Control ctlItem in tp.Controls)
							{	
								if (ctlItem.Name.IndexOf("parameter")>=0)
								{
									Meter.parameter param=(Meter.parameter) ctlItem;
									if (param.cJk!=null)
									{
										// Rows whose cJk is null or anything other than these two
										// tags are not saved.
										if (param.cJk=="SETUP"||param.cJk=="SETUP-ComboBox")
										{
											DataRow row = table.NewRow();
											row["cCode"]=param.cCode;
											row["dValue"]=param.dValue;
											row["Name"]=param.label2.Text;
											// Each saved row holds the code, the value, the label
											// text, the fixed type "SETUP" and the caption of the
											// tab it came from.
											row["Type"]="SETUP";
											row["Page"]=tp.Text;
											table.Rows.Add(row); 
										}
									}
								}
							}
						}

					}	
					dsSave.AcceptChanges();
					StreamWriter myxmlfile=new StreamWriter(fileName);
					dsSave.WriteXml(myxmlfile);  
						
					myxmlfile.Close();
					dsSave.Dispose();
				}
			}
			this.Refresh();
		}

		/// <summary>
		/// Applies a file written by btnSave_Click back onto the parameter rows that are currently
		/// built.
		/// </summary>
		private void btnLoad_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.InitialDirectory = frmdata.gcurrentpath ;
			openFileDialog1.DefaultExt="set"; 
			openFileDialog1.Filter = "set file (*.set)|*.set|xml file (*.xml)|*.xml|hsn file (*.hsn)|*.hsn|All files (*.*)|*.*" ;
			openFileDialog1.FilterIndex = 1 ;
			openFileDialog1.RestoreDirectory = true ;
			if(openFileDialog1.ShowDialog() == DialogResult.OK) 		// ok
			{
				Stream myStream;
				myStream = openFileDialog1.OpenFile();
				if(myStream != null) 
				{
					myStream.Close();
					string fileName = openFileDialog1.FileName;
					Meter.dsSaveData dsSave = new Meter.dsSaveData();
					
					DataTable table = dsSave.Tables["dtAdr"];
					using (StreamReader myxmlfile=new StreamReader(fileName))
						dsSave.ReadXml(myxmlfile);
					foreach ( System.Windows.Forms.Control ctlPage in itemTabControl1.tabControl1.Controls )
					{	
						if (ctlPage.Name.IndexOf("tabPage")>=0)
						{
							TabPage tp=(TabPage) ctlPage;
							foreach (System.Windows.Forms.Control ctlItem in tp.Controls)
							{	
								if (ctlItem.Name.IndexOf("parameter")>=0)
								{
									Meter.parameter param=(Meter.parameter) ctlItem;
									if (param.cJk!=null)
									{
										if (param.cJk=="SETUP"||param.cJk=="SETUP-ComboBox")
										{
											// Find searches by the table's primary key, so each
											// parameter's cCode is matched against the keys read
											// from the file.
											DataRow row=table.Rows.Find(param.cCode);
											// A parameter with no row in the file, or whose row
											// has a null dValue, keeps its current value; rows in
											// the file with no matching parameter are ignored.
											if (row!=null)
												if (row["dValue"]!=System.DBNull.Value) 
												{
													param.dValue=Convert.ToDecimal(row["dValue"]);
												}
										}
									}
								}
							}
						}
					}
					dsSave.Dispose();
				}
			}
			this.Refresh();
		}

		/// <summary>
		/// Localised captions for the form and its eight buttons; setbig5 and setgb set the same
		/// controls with traditional and simplified texts.
		/// </summary>
		private void setenglish()
		{
			this.Text = "Parameter Settings";
			
			this.btnRead.Text = "&Read All";
			this.btnSetup.Text = "&Write All";
			this.btnPreset.Text = "&Default";
			this.btnClose.Text = "&Close";
		
			this.btnSave.Text = "&Save";
			this.btnLoad.Text = "&Load";
			this.button1.Text = "&Calibration";
			this.btnPsw.Text = "&Authorized";
			
		}
		private void setbig5()
		{
			this.Text = "參數設置";
			
			this.btnRead.Text = "讀出參數(&R)";
			this.btnSetup.Text = "設置全部(&S)";
			this.btnPreset.Text = "恢復默認值(&P)";
			this.btnClose.Text = "關閉(&C)";
		
			this.btnSave.Text = "保存(&A)";
			this.btnLoad.Text = "導入(&L)";
			this.button1.Text = "校準授權(&C)";
			this.btnPsw.Text = "設置授權(&W)";
			
		}

		private void setgb()
		{
			this.Text = "参数设置";
			
			this.btnRead.Text = "读出参数(&R)";
			this.btnSetup.Text = "设置全部(&S)";
			this.btnPreset.Text = "恢复默认值(&P)";
			this.btnClose.Text = "关闭(&C)";
		
			this.btnSave.Text = "保存(&A)";
			this.btnLoad.Text = "导入(&L)";
			this.button1.Text = "校准授权(&C)";
			this.btnPsw.Text = "设置授权(&W)";
			
		}

		private void btnRead_Click(object sender, System.EventArgs e)
		{
		}
		private void OnSetParamBC(Meter.parameter param)
		{
			MessageBox.Show("Show button1_click:"+param.Text2);
		}
		

		private void btnPreset_Click(object sender, System.EventArgs e)
		{
			// Restoring default values is handled entirely by the tab control.
			itemTabControl1.setdefault();			
		}

		private void btnSetup_Click(object sender, System.EventArgs e)
		{
			// Only flags the session as saved for the closing handler; the button is disabled
			// until btnPsw authorisation succeeds.
			bsave=true;
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void nud_Leave(object sender, System.EventArgs e)
		{
			decimal cv = ((NumericUpDown) sender).Value;
		}

		private void frmSetParam_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Lets the caller tell whether Write All was pressed, because the dialog returns OK
			// for that case and No for every other.
			if (bsave) 
				this.DialogResult= DialogResult.OK;
			else
				this.DialogResult = DialogResult.No;

		}

		private void itemTabControl1_LineButtonClicked(Meter.parameter param)
		{
		}
		/// <summary>
		/// Enables Write All and sets bSetSetup on the tab control together, so the form button and
		/// the rows' write buttons unlock at the same moment.
		/// </summary>
		private void enablebtn()
		{
			bool a = true;
			
			btnSetup.Enabled=a;
			itemTabControl1.bSetSetup=a;
		}

		/// <summary>
		/// True once frmPwdAdjust accepts the password.
		/// </summary>
		private bool pwdadjust()
		{
			Meter.frmPwdAdjust frmpwdadjust=new Meter.frmPwdAdjust();
			frmpwdadjust.frmdata=frmdata;
			// The password dialog is modal and owned by this form, and it gets frmdata before it
			// is shown.
			return frmpwdadjust.ShowDialog(this)==DialogResult.OK;
		}

		/// <summary>
		/// Setting authorisation: unlocks Write All and the rows' write buttons.
		/// </summary>
		private void btnPsw_Click(object sender, System.EventArgs e)
		{
			if (pwdadjust())
			{
				enablebtn();
			}
		}

		/// <summary>
		/// Calibration authorisation.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if (pwdadjust())
			{
				// Within this form the calibration flag is only ever set to true, so it stays on
				// for the rest of the form's life.
				itemTabControl1.bSetCalib=true;
			}
		}

		private void itemTabControl1_Load(object sender, System.EventArgs e)
		{
		}


		public void readdata()
		{
			// Forwards to the tab control, which does the actual reading of the parameter values.
			this.itemTabControl1.readdata();
		}

	}
}
