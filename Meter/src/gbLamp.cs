/*
 * Builds a column of lamps from one dtMeter row and colours them from the dtAdr values of the item
 * codes it lists. Setting cMeterId rebuilds the lamps through setpb, cLanguage relabels them with
 * dtAdr names, and readdata recolours them. All three find rows by (controller_type, key), so
 * dsSys1 and controller_type must be set first.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Meter
{
	/// <summary>
	/// Meter-strip panel of lamps, one for each item code in the meter row's cItem columns: green
	/// while the item's value is 0, red otherwise.
	/// </summary>
	public class gbLamp : System.Windows.Forms.UserControl, gbBase
	{
		public dsSys dsSys1;
		public System.Windows.Forms.GroupBox groupBox1;
		private System.ComponentModel.Container components = null;
		private string lccontroller_type;
		private string lcMeterId;
		private string lcMeterType;
		private string lcTextCn;
		private string lcTextEn;
		private string lcTextBig;
		private bool bHighlight;
		// The item codes and, at the same index, their lamps.
		private ArrayList alItems = new ArrayList();
		private ArrayList alLamps = new ArrayList();

		public gbLamp()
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
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Name = "groupBox1";
			this.Controls.Add(this.groupBox1);
			this.Name = "gbLamp";
			this.Size = new System.Drawing.Size(128, 170);
		}

		public string controller_type
		{
			set
			{
				this.lccontroller_type = value;
			}
		}

		public string cMeterId
		{
			get
			{
				return this.lcMeterId;
			}
			set
			{
				this.lcMeterId = value;
				setpb(value);
			}
		}

		public string cMeterType
		{
			get
			{
				return this.lcMeterType;
			}
		}

		public bool Highlight
		{
			get
			{
				return this.bHighlight;
			}
			set
			{
				this.bHighlight = value;
			}
		}

		public string cLanguage
		{
			set
			{
				// Any value other than "English" or "Big5" falls back to the Chinese names. It
				// reads the texts and the item list that setpb filled, so it has to follow
				// cMeterId to show anything.
				string lcName = "cNameCn";
				this.groupBox1.Text = lcTextCn;
				if (value.Equals("English"))
				{
					lcName = "cNameEn";
					this.groupBox1.Text = lcTextEn;
				}
				else if (value.Equals("Big5"))
				{
					lcName = "cNameBig";
					this.groupBox1.Text = lcTextBig;
				}
				for (int i = 0; i < alItems.Count; i++)
				{
					// An item code with no dtAdr row keeps its previous text.
					DataRow dr = dsSys1.dtAdr.Rows.Find(new object[] { lccontroller_type, alItems[i] });
					if (dr != null)
					{
						((Label)alLamps[i]).Text = Convert.ToString(dr[lcName]);
					}
				}
			}
		}

		private void setpb(string cmeterid)
		{
			// An unknown meter id changes nothing and leaves the old lamps and texts in place.
			DataRow dr = dsSys1.dtMeter.Rows.Find(new object[] { lccontroller_type, cmeterid });
			if (dr != null)
			{
				lcTextCn = Convert.ToString(dr["cNameCn"]);
				lcTextEn = Convert.ToString(dr["cNameEn"]);
				lcTextBig = Convert.ToString(dr["cNameBig"]);
				lcMeterType = Convert.ToString(dr["cMeterType"]);
				this.groupBox1.Controls.Clear();
				alItems.Clear();
				alLamps.Clear();
				foreach (DataColumn dc in dr.Table.Columns)
				{
					// Matches the columns whose names start with cItem, not the cPhase columns.
					// Blank items are skipped, so the lamps stay packed: the third non-blank item
					// sits at y = 16 + 22 × 2 = 60.
					if (dc.ColumnName.StartsWith("cItem") && Convert.ToString(dr[dc]).Length > 0)
					{
						Label lamp = new Label();
						lamp.Location = new Point(6, 16 + 22 * alItems.Count);
						lamp.Size = new Size(116, 20);
						lamp.ForeColor = Color.White;
						lamp.TextAlign = ContentAlignment.MiddleCenter;
						this.groupBox1.Controls.Add(lamp);
						alItems.Add(Convert.ToString(dr[dc]));
						alLamps.Add(lamp);
					}
				}
			}
		}

		public void readdata()
		{
			for (int i = 0; i < alItems.Count; i++)
			{
				DataRow dr = dsSys1.dtAdr.Rows.Find(new object[] { lccontroller_type, alItems[i] });
				// A missing row or a null dValue leaves the lamp's colour unchanged, so until its
				// first value a lamp keeps its default background.
				if (dr != null && dr["dValue"] != DBNull.Value)
				{
					if (Convert.ToDecimal(dr["dValue"]) == 0)
					{
						((Label)alLamps[i]).BackColor = Color.Green;
					}
					else
					{
						((Label)alLamps[i]).BackColor = Color.Red;
					}
				}
			}
		}
	}
}
