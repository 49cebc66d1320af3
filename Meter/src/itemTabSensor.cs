/*
 * Builds one tab page per sensor of the current controller and fills it from the registers.
 * definetab reads dtSensor in iDispNumber order and adds twenty parameter rows per sensor, ten R
 * points and ten V points, plus one write button. It then applies the language. readdata later
 * refreshes each parameter from registers already read through frmdata. A click on a sensor's
 * button raises LineSensorClicked with that itemButton, whose cCode is the sensor id. dsSys1,
 * frmdata, controller_type and cLanguage must all be set before definetab.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Meter
{
	/// <summary>
	/// The calibration notebook: one page per dtSensor row of the controller, with its ten points
	/// as R and V parameter rows on consecutive registers and a write button for the sensor.
	/// </summary>
	public class itemTabSensor : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.TabControl tabControl1;
		public dsSys dsSys1;
		public frmData frmdata;
		private string lccontroller_type;
		private string lcLanguage;

		public itemTabSensor()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Raised with the itemButton whose button was clicked; nothing happens when no handler is
		/// attached.
		/// </summary>
		public delegate void LineSensorClickedEventHandler(itemButton item);
		public event LineSensorClickedEventHandler LineSensorClicked;

		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Size = new System.Drawing.Size(528, 400);
			this.Controls.Add(this.tabControl1);
			this.Name = "itemTabSensor";
			this.Size = new System.Drawing.Size(528, 400);
		}

		public string controller_type
		{
			get { return lccontroller_type; }
			set { lccontroller_type = value; }
		}
		public string cLanguage
		{
			set { lcLanguage = value; }
		}

		public void definetab()
		{
			// Old pages are removed first, so calling definetab again rebuilds the pages instead
			// of adding duplicates.
			this.tabControl1.Controls.Clear();
			foreach (DataRow dr1 in dsSys1.dtSensor.Select("", "iDispNumber"))
			{
				if (!dr1["controller_type"].Equals(lccontroller_type))
				{
					continue;
				}
				string lcId = Convert.ToString(dr1["cSensorId"]);
				TabPage tabPage1 = new TabPage();
				// setlanguage recovers the sensor id by dropping the first seven characters of
				// this name, so the "tabPage" prefix must keep that length.
				tabPage1.Name = "tabPage" + lcId;
				tabPage1.AutoScroll = true;
				this.tabControl1.Controls.Add(tabPage1);
				int iAddress1 = Convert.ToInt32(dr1["iAdress"]);
				// R and V points alternate on consecutive registers. With iAdress 100, R1 is 100,
				// V1 is 101, R2 is 102, and so on up to V10 at 119.
				for (int i = 1; i <= 10; i++)
				{
					addpoint(tabPage1, dr1, "R", i, iAddress1 + 2 * i - 2);
					addpoint(tabPage1, dr1, "V", i, iAddress1 + 2 * i - 1);
				}
				itemButton itemButton1 = new itemButton();
				itemButton1.Name = "itembutton" + lcId;
				itemButton1.cCode = lcId;
				itemButton1.bSET = true;
				itemButton1.button1.Click += new System.EventHandler(this.button1_Click);
				itemTabControl.addrow(tabPage1, itemButton1);
			}
			setlanguage(lcLanguage);
		}

		private void addpoint(TabPage tabPage1, DataRow dr1, string lcRV, int i, int iAddress1)
		{
			parameter parameter1 = new parameter();
			parameter1.Name = "parameter" + lcRV + i;
			parameter1.controller_type = lccontroller_type;
			parameter1.cCode = lcRV + i;
			parameter1.Text1 = parameter1.cCode;
			parameter1.iAddress = iAddress1;
			parameter1.cLen = "1";
			// Scaling comes from the sensor row's R or V columns, chosen by lcRV. For R these are
			// iRPoint and dRDispRate.
			parameter1.iPoint = Convert.ToInt32(dr1["i" + lcRV + "Point"]);
			parameter1.dDisprate = Convert.ToDecimal(dr1["d" + lcRV + "DispRate"]);
			parameter1.dUndMax = Convert.ToDecimal(dr1["dVMax"]);
			// A null point in the table starts at 0.
			parameter1.dValue = dr1.IsNull("d" + lcRV + i) ? 0 : Convert.ToDecimal(dr1["d" + lcRV + i]);
			parameter1.TC2 = (lcRV.Equals("R") ? "电阻" : "数值") + i;
			parameter1.TB2 = (lcRV.Equals("R") ? "電阻" : "數值") + i;
			parameter1.TE2 = (lcRV.Equals("R") ? "Resistance " : "Value ") + i;
			// The points have no button of their own; writing goes through the sensor's single
			// itemButton.
			parameter1.button1.Visible = false;
			itemTabControl.addrow(tabPage1, parameter1);
		}

		/// <summary>
		/// Shows the registers read so far, scaled as frmData scales item values.
		/// </summary>
		public void readdata()
		{
			foreach (TabPage tabPage1 in this.tabControl1.TabPages)
			{
				foreach (Control control1 in tabPage1.Controls)
				{
					// Controls are picked by name, so the "parameter" and "itembutton" name
					// prefixes set in definetab must not change.
					if (control1.Name.IndexOf("parameter") >= 0)
					{
						parameter parameter1 = (parameter)control1;
						// Only addresses present in readdata are refreshed; the others keep their
						// last value.
						if (frmdata.dssys.readdata.Rows.Find(parameter1.cAddress) != null)
						{
							decimal ldRate = parameter1.dDisprate;
							// A rate of zero or less is replaced by 10 to the power of minus
							// iPoint, so iPoint 2 gives 0.01.
							if (ldRate <= 0)
							{
								ldRate = 1 / (decimal)Math.Pow(10, parameter1.iPoint);
							}
							parameter1.dValue = Convert.ToDecimal(frmdata.getvalue(ldRate, frmdata.readforaddress(parameter1.iAddress, 1)));
						}
					}
				}
			}
		}

		public void setlanguage(string lclang)
		{
			lcLanguage = lclang;
			string lcName = "cNameCn";
			if (lcLanguage.Equals("English"))
			{
				lcName = "cNameEn";
			}
			else if (lcLanguage.Equals("Big5"))
			{
				lcName = "cNameBig";
			}
			foreach (TabPage tabPage1 in this.tabControl1.TabPages)
			{
				object[] keyValues = { lccontroller_type, tabPage1.Name.Substring(7) };
				tabPage1.Text = Convert.ToString(dsSys1.dtSensor.Rows.Find(keyValues)[lcName]);
				foreach (Control control1 in tabPage1.Controls)
				{
					if (control1.Name.IndexOf("parameter") >= 0)
					{
						((parameter)control1).cLanguage = lcLanguage;
					}
					if (control1.Name.IndexOf("itembutton") >= 0)
					{
						itemButton itemButton1 = (itemButton)control1;
						// The captions are built from the page title, so they must be set after
						// tabPage1.Text.
						itemButton1.cTextCn = "写" + tabPage1.Text + "参数";
						itemButton1.cTextBn = "寫" + tabPage1.Text + "參數";
						itemButton1.cTextEn = "Write " + tabPage1.Text + " Data";
						itemButton1.cLanguage = lcLanguage;
					}
				}
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// The sender is the inner button, and its Parent is the itemButton row.
			itemButton itemButton1 = ((Button)sender).Parent as itemButton;
			if (LineSensorClicked != null)
			{
				LineSensorClicked(itemButton1);
			}
		}
	}
}
