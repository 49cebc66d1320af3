/*
 * Provides a user control with a 30-pixel panel docked along the top and a grid filling the rest;
 * it has no data binding or load logic.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Meter
{
	/// <summary>
	/// itemTabPage 的摘要说明。
	/// </summary>
	public partial class itemTabPage : System.Windows.Forms.UserControl
	{
		private dsSys dsSys1;
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.Panel panel1;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public itemTabPage()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing; the base class disposes the
			// grid and panel.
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
		/// The panel is added last, so it is docked first and the grid fills the space below it.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(600, 30);
			this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGrid1.Name = "dataGrid1";
			this.Controls.Add(this.dataGrid1);
			this.Controls.Add(this.panel1);
			this.Name = "itemTabPage";
			this.Size = new System.Drawing.Size(600, 400);
			this.Load += new System.EventHandler(this.itemTabPage_Load);
		}

		private void itemTabPage_Load(object sender, System.EventArgs e)
		{
			
		}

	}
}
