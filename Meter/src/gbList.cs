/*
 * Lists one meter's items by name, value and unit. Setting cMeterId finds the meter row in dtMeter
 * under controller_type and adds one list line per non-empty cItem column, with the unit taken
 * from that item's dtAdr row. alItems keeps the item codes in the same order, so line i and
 * alItems[i] always belong together. cLanguage later fills the names and readdata fills the
 * values, both by that shared index. controller_type and dsSys1 must be set before cMeterId,
 * because every lookup keys on both.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Meter
{
	/// <summary>
	/// Meter-strip panel listing the items of the meter row's cItem columns: name, value and unit.
	/// </summary>
	public class gbList : System.Windows.Forms.UserControl, gbBase
	{
		/// <summary>
		/// Shared data set that supplies dtMeter and dtAdr; this panel only reads from it.
		/// </summary>
		public dsSys dsSys1;
		public System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// First key part of every dtMeter and dtAdr lookup here, so it must be set before
		/// cMeterId.
		/// </summary>
		private string lccontroller_type;
		private string lcMeterId;
		private string lcMeterType;
		private string lcTextCn;
		private string lcTextEn;
		private string lcTextBig;
		private bool bHighlight;
		// The item codes, one for each line of listView1.
		private ArrayList alItems = new ArrayList();

		public gbList()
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
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.groupBox1.Controls.Add(this.listView1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Name = "groupBox1";
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.columnHeader1, this.columnHeader2, this.columnHeader3});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.Name = "listView1";
			this.listView1.View = System.Windows.Forms.View.Details;
			this.columnHeader1.Width = 80;
			this.columnHeader2.Width = 60;
			this.columnHeader3.Width = 40;
			this.Controls.Add(this.groupBox1);
			this.Name = "gbList";
			this.Size = new System.Drawing.Size(200, 170);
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
				// The list is rebuilt at once. An id with no dtMeter row leaves the old list,
				// captions and type in place.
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
				// Blue marks the highlighted panel and black the others; the text stays white
				// either way.
				if (value)
				{
					this.listView1.BackColor = Color.Blue;
				}
				else
				{
					this.listView1.BackColor = Color.Black;
				}
				this.listView1.ForeColor = Color.White;
			}
		}

		public string cLanguage
		{
			set
			{
				// Any language other than English or Big5 falls back to the Cn caption and the
				// cNameCn column.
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
				// Names go into column 0 by position, so this relies on setpb having filled
				// alItems and listView1.Items together. An item without a dtAdr row keeps a blank
				// name.
				for (int i = 0; i < alItems.Count; i++)
				{
					DataRow dr = dsSys1.dtAdr.Rows.Find(new object[] { lccontroller_type, alItems[i] });
					if (dr != null)
					{
						this.listView1.Items[i].Text = Convert.ToString(dr[lcName]);
					}
				}
			}
		}

		private void setpb(string cmeterid)
		{
			DataRow dr = dsSys1.dtMeter.Rows.Find(new object[] { lccontroller_type, cmeterid });
			if (dr != null)
			{
				lcTextCn = Convert.ToString(dr["cNameCn"]);
				lcTextEn = Convert.ToString(dr["cNameEn"]);
				lcTextBig = Convert.ToString(dr["cNameBig"]);
				lcMeterType = Convert.ToString(dr["cMeterType"]);
				this.listView1.Items.Clear();
				alItems.Clear();
				// Columns are walked in table order, so the list follows the dtMeter column order.
				// Empty cItem cells add no line and leave no gap.
				foreach (DataColumn dc in dr.Table.Columns)
				{
					if (dc.ColumnName.StartsWith("cItem") && Convert.ToString(dr[dc]).Length > 0)
					{
						DataRow dradr = dsSys1.dtAdr.Rows.Find(new object[] { lccontroller_type, dr[dc] });
						string lcUnit = "";
						if (dradr != null)
						{
							lcUnit = Convert.ToString(dradr["cUnit"]);
						}
						alItems.Add(Convert.ToString(dr[dc]));
						// Name and value start blank; cLanguage fills the name and readdata fills
						// the value.
						this.listView1.Items.Add(new ListViewItem(new string[] { "", "", lcUnit }));
					}
				}
			}
		}

		/// <summary>
		/// Shows each item's value as the sibling panels do: "---" outside dMin..dMax, "OPEN" at
		/// dInvalidation.
		/// </summary>
		public void readdata()
		{
			for (int i = 0; i < alItems.Count; i++)
			{
				DataRow dr = dsSys1.dtAdr.Rows.Find(new object[] { lccontroller_type, alItems[i] });
				// A missing row or a null dValue leaves that line's previous value text in place.
				if (dr != null && dr["dValue"] != DBNull.Value)
				{
					decimal ldValue = Convert.ToDecimal(dr["dValue"]);
					string lcValue = ldValue.ToString();
					if ((dr["dMin"] != DBNull.Value && ldValue < Convert.ToDecimal(dr["dMin"])) || (dr["dMax"] != DBNull.Value && ldValue > Convert.ToDecimal(dr["dMax"])))
					{
						lcValue = "---";
					}
					// This check comes after the range check, so it wins over it. With dMax 100
					// and dInvalidation 65535, a value of 65535 shows OPEN, not ---.
					if (dr["dInvalidation"] != DBNull.Value && ldValue == Convert.ToDecimal(dr["dInvalidation"]))
					{
						lcValue = "OPEN";
					}
					this.listView1.Items[i].SubItems[1].Text = lcValue;
				}
			}
		}
	}
}
