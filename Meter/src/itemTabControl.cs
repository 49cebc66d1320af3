/*
 * Builds a tabbed editor for one controller type. definetab makes a page for each of that type's
 * dtType rows and fills it with row items taken from dtAdr. Each item's button is routed to a
 * handler that finds the owning item through its parents and raises the matching LineButtonClicked
 * event to the host. Items are found again later only by substrings of their control Name: bSet,
 * bSetSetup, bSetCalib, setlanguage, setdefault and readdata all depend on it. dsSys1, frmdata,
 * controller_type and cLanguage must be assigned before definetab runs, because definetab filters
 * by type and ends by calling setlanguage.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Meter
{
	/// <summary>
	/// itemTabControl 的摘要说明。
	/// </summary>
	public class itemTabControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Holds the generated pages; a page is found again only if its Name contains "tabPage".
		/// </summary>
		public System.Windows.Forms.TabControl tabControl1;
		/// <summary>
		/// Supplies the dtType, dtAdr and dtList tables that definetab, additem, bSetSetup and
		/// bSetCalib read; it must be set before any of them is used.
		/// </summary>
		public dsSys dsSys1;
		/// <summary>
		/// setlanguage reads frmdata.controller_type and readdata reads values through it, so it
		/// must be set before definetab, which calls setlanguage.
		/// </summary>
		public frmData frmdata;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

        private bool gbEn;    // use addres,value enabled;
        private bool gbDispAddress;  // display lblAddress,lblAddress2
        private bool gbDispMemo;  // display lblAddress2
		private bool gbSet; // text writeable;
		private bool gbSetSetup;
		private bool gbSetCalib;
		/// <summary>
		/// Copied onto each parameter only when additem creates it; setting bEditAddress later does
		/// not reach rows that already exist.
		/// </summary>
		private bool gbEditAddress;

        /// <summary>
        /// Filters dtType and dtAdr rows in definetab and is the first key of the dtType lookups in
        /// bSetSetup and bSetCalib.
        /// </summary>
        private string lccontroller_type;
		/// <summary>
		/// "English" and "Big5" select those texts; any other value selects the simplified Chinese
		/// ones.
		/// </summary>
		private string lcLanguage;

		/// <summary>
		/// Rebuilt on each definetab call, sorted by iDispNumber, so page order follows that
		/// column.
		/// </summary>
		private DataView dvType;
		#region 页名称
		/// <summary>
		/// Page titles per language, keyed by page Name ("tabPage" plus cType); definetab fills
		/// them and setlanguage reads them.
		/// </summary>
		Hashtable httabPage_Text_Gb=null;
		Hashtable httabPage_Text_Big5=null;
		Hashtable httabPage_Text_En=null;

		#endregion
		/// <summary>
		/// Only the empty tab control is created here; pages appear once definetab is called.
		/// </summary>
		public itemTabControl()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}
		/// <summary>
		/// Each event hands listeners the row item whose button was clicked, one delegate per item
		/// kind.
		/// </summary>
		public delegate void LineButtonClickedEventHandler(parameter item);
		public delegate void LineButtonClicked1EventHandler(itemSetPsw item);
		public delegate void LineButtonClicked2EventHandler(itemDatetime item);
		public delegate void LineButtonClicked3EventHandler(itemButton item);
		public delegate void LineButtonClicked5EventHandler(itemGroup item);

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when disposing; the base class then disposes
			// the child controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region 组件设计器生成的代码
		/// <summary>
		/// Designer layout: the tab control fills the whole user control, and the Load and
		/// page-change handlers are attached here.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(528, 400);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// itemTabControl
			// 
			this.Controls.Add(this.tabControl1);
			this.Name = "itemTabControl";
			this.Size = new System.Drawing.Size(528, 400);
			this.Load += new System.EventHandler(this.itemTabControl_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Must be set before definetab; changing it afterwards does not rebuild the pages.
		/// </summary>
		public string controller_type
		{
			get
			{
				return lccontroller_type;
			}
			set
			{
                lccontroller_type = value;
			}
		}


		/// <summary>
		/// Copied into items as they are built; existing items keep their enabled state when this
		/// changes.
		/// </summary>
		public bool bEN
		{
			get
			{
				return gbEn;
			}
			set
			{
				gbEn=value;
			}
		} 

        /// <summary>
        /// Write-only and only stored; it takes effect at the next setlanguage. It must be set
        /// before definetab builds any page, because setlanguage calls Equals on it.
        /// </summary>
        public string cLanguage
        {            
            set
            {
                lcLanguage = value;
            }
        }

        

		/// <summary>
		/// Read by additem when a parameter is created; later changes do not reach rows that
		/// already exist.
		/// </summary>
		public bool bDispAddress
		{
			get
			{
				return gbDispAddress;
			}
			set
			{
				gbDispAddress=value;
			}
		}

		
		public bool bEditAddress
		{
			get
			{
				return gbEditAddress;
			}
			set
			{
				gbEditAddress=value;
			}
		}
		/// <summary>
		/// Like bDispAddress, this is only copied into parameters when they are created.
		/// </summary>
		public bool bDispMemo
		{
			get
			{
				return gbDispMemo;
			}
			set
			{
				gbDispMemo=value;
			}
		}

        /// <summary>
        /// Unlike bSetSetup and bSetCalib, this applies to every item on every page regardless of
        /// the page type.
        /// </summary>
        public bool bSet
        {
            get
            {
                return gbSet;
            }
            set
            {
                gbSet = value;
                // Pages and items are recognised by substrings of their Name, so any control whose
                // name contains "parameter", "password", "datetime" or "itembutton" is cast to
                // that type and a mismatched name throws InvalidCastException.
                foreach (Control tabPage2 in this.tabControl1.Controls)
                {
                    if (tabPage2.Name.IndexOf("tabPage") >= 0)
                    {
                        TabPage tabPage1;
                        tabPage1 = (TabPage)tabPage2;
                        foreach (Control control1 in tabPage1.Controls)
                        {
                            if (control1.Name.IndexOf("parameter") >= 0)
                            {
                                parameter parameter1;
                                parameter1 = (parameter)control1;
                                parameter1.bSET = gbSet;
                            }
                            if (control1.Name.IndexOf("password") >= 0)
                            {
                                itemSetPsw itemSetPsw1;
                                itemSetPsw1 = (itemSetPsw)control1;
                                itemSetPsw1.bSET = gbSet;
                            }
                            if (control1.Name.IndexOf("datetime") >= 0)
                            {
                                itemDatetime itemDatetime1;
                                itemDatetime1 = (itemDatetime)control1;
                                itemDatetime1.bSET = gbSet;
                            }
							if (control1.Name.IndexOf("itembutton") >= 0)
							{
								itemButton itemButton1;
								itemButton1 = (itemButton)control1;
								itemButton1.bSET = gbSet;
							}
                        }
                    }
                }

            }
        }

		/// <summary>
		/// Write-only. Pages are matched to their dtType row through the page name, so it must run
		/// after definetab and with controller_type unchanged since then.
		/// </summary>
		public bool bSetSetup
		{
			set
			{
				gbSetSetup=value;
				foreach (Control tabPage2 in this.tabControl1.Controls)
				{
					if(tabPage2.Name.IndexOf("tabPage")>=0)
					{
                        // The page key is the text after "tabPage" in the control name, trimmed;
                        // for a page named "tabPage 3" the lookup key is (controller type, "3").
                        // Pages with no dtType row are skipped.
                        object[] keyValues = new object[2] { lccontroller_type, tabPage2.Name.Substring(tabPage2.Name.IndexOf("tabPage") + 7).Trim() };
                        // Find with two values expects dtType's primary key to be the pair
                        // (controller type, page type).
                        DataRow dr = dsSys1.dtType.Rows.Find(keyValues);
                        if (dr != null)
                        {
                            // Only pages whose dtType row has cPageType "SETUP" are changed; the
                            // global gbSet is left as it is.
                            if (dr["cPageType"].Equals("SETUP"))
                            {
                                TabPage tabPage1 = (TabPage)tabPage2;
                                foreach (Control control1 in tabPage1.Controls)
                                {
                                    if (control1.Name.IndexOf("parameter") >= 0)
                                    {
                                        parameter parameter1 = (parameter)control1;
                                        parameter1.bSET = value;
                                    }
                                    if (control1.Name.IndexOf("password") >= 0)
                                    {
                                        itemSetPsw itemSetPsw1 = (itemSetPsw)control1;
                                        itemSetPsw1.bSET = value;
                                    }
                                    if (control1.Name.IndexOf("datetime") >= 0)
                                    {
                                        itemDatetime itemDatetime1;
                                        itemDatetime1 = (itemDatetime)control1;
                                        itemDatetime1.bSET = value;
                                    }
									if (control1.Name.IndexOf("itembutton") >= 0)
									{
										itemButton itemButton1;
										itemButton1 = (itemButton)control1;
										itemButton1.bSET = value;
									}
                                }
                            }
                        }
					}
				}
			}
		}
		/// <summary>
		/// Same lookup and item walk as bSetSetup, but it acts on calibration pages.
		/// </summary>
		public bool bSetCalib
		{
			set
			{
				gbSetCalib=value;
				foreach (Control tabPage2 in this.tabControl1.Controls)
				{
					if(tabPage2.Name.IndexOf("tabPage")>=0)
					{
                        object[] keyValues = new object[2] { lccontroller_type, tabPage2.Name.Substring(tabPage2.Name.IndexOf("tabPage") + 7).Trim() };
                        // Uses the same two-column primary-key lookup as bSetSetup.
                        DataRow dr = dsSys1.dtType.Rows.Find(keyValues);
                        if (dr != null)
                        {
                            // Only pages whose dtType row has cPageType "CALIBRATION" are changed;
                            // all other pages keep their current edit state.
                            if (dr["cPageType"].Equals("CALIBRATION"))
                            {
                                TabPage tabPage1 = (TabPage)tabPage2;
                                foreach (Control control1 in tabPage1.Controls)
                                {
                                    if (control1.Name.IndexOf("parameter") >= 0)
                                    {
                                        parameter parameter1 = (parameter)control1;
                                        parameter1.bSET = value;
                                    }
                                    if (control1.Name.IndexOf("password") >= 0)
                                    {
                                        itemSetPsw itemSetPsw1 = (itemSetPsw)control1;
                                        itemSetPsw1.bSET = value;
                                    }
                                    if (control1.Name.IndexOf("datetime") >= 0)
                                    {
                                        itemDatetime itemDatetime1;
                                        itemDatetime1 = (itemDatetime)control1;
                                        itemDatetime1.bSET = value;
                                    }
									if (control1.Name.IndexOf("itembutton") >= 0)
									{
										itemButton itemButton1;
										itemButton1 = (itemButton)control1;
										itemButton1.bSET = value;
									}
                                }
                            }
                        }
					}
				}
			}
		}

		/// <summary>
		/// Raised only from the click handlers below; with no subscriber a click does nothing
		/// further.
		/// </summary>
		public event LineButtonClickedEventHandler LineButtonClicked;
		public event LineButtonClicked1EventHandler LineButtonClicked1;
		public event LineButtonClicked2EventHandler LineButtonClicked2;
		public event LineButtonClicked3EventHandler LineButtonClicked3;
		public event LineButtonClicked5EventHandler LineButtonClicked5;

		/// <summary>
		/// Each raise method invokes its event only when it has subscribers, so an unhandled click
		/// is ignored.
		/// </summary>
		protected void raise_LineButtonClicked(parameter item)
		{
			if (LineButtonClicked != null)
			{
				LineButtonClicked(item);
			}
		}
		protected void raise_LineButtonClicked1(itemSetPsw item)
		{
			if (LineButtonClicked1 != null)
			{
				LineButtonClicked1(item);
			}
		}
		protected void raise_LineButtonClicked2(itemDatetime item)
		{
			if (LineButtonClicked2 != null)
			{
				LineButtonClicked2(item);
			}
		}
		protected void raise_LineButtonClicked3(itemButton item)
		{
			if (LineButtonClicked3 != null)
			{
				LineButtonClicked3(item);
			}
		}
		protected void raise_LineButtonClicked5(itemGroup item)
		{
			if (LineButtonClicked5 != null)
			{
				LineButtonClicked5(item);
			}
		}

		protected virtual void OnButtonClicked(EventArgs e)
		{
		
		}
		/// <summary>
		/// Load overwrites these four fields, so values set through the properties before the
		/// control first loads are replaced; items already built keep the settings they were given.
		/// </summary>
		private void itemTabControl_Load(object sender, System.EventArgs e)
		{
			// Defaults on load: addresses and memos shown, items enabled and writeable.
			this.gbEn = true;
			this.gbDispAddress = true;
			this.gbDispMemo =true;
			this.gbSet=true;
		}

		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Attached in additem to each parameter's button1.
		/// </summary>
		public void parameterButton_Click(object sender, System.EventArgs e)
		{
			Control control1=null;
            parameter parameter1 = null;
            // The sender must be a Button, or this cast throws.
            Button btn1 = (Button)sender;
            control1 = btn1.Parent;
            // The button sits in an inner container of the parameter, so the item is two parents
            // up; if it is not a parameter, null is raised to listeners.
            parameter1 = control1.Parent as parameter;
			raise_LineButtonClicked(parameter1);
		}


        /// <summary>
        /// Attached to each password item's button1; the item is found two parents up, as for
        /// parameters.
        /// </summary>
        public void passwordButton_Click(object sender, System.EventArgs e)
		{
			Control control1=null;
            itemSetPsw itemSetPsw1 = null;


            Button btn1 = (Button)sender;
            control1 = btn1.Parent;
            itemSetPsw1 = control1.Parent as itemSetPsw;




			raise_LineButtonClicked1(itemSetPsw1);
		}

        /// <summary>
        /// Attached to each date-time item's button1; listeners receive null if the grandparent is
        /// not an itemDatetime.
        /// </summary>
        public void datetimeButton_Click(object sender, System.EventArgs e)
        {
            Control control1 = null;
            itemDatetime itemDatetime1 = null;
            Button btn1 = (Button)sender;
            control1 = btn1.Parent;
            itemDatetime1 = control1.Parent as itemDatetime;
            raise_LineButtonClicked2(itemDatetime1);
        }

		/// <summary>
		/// Attached to button1 of the write item that definetab adds at the end of each page; that
		/// item's cCode is the page's cType.
		/// </summary>
		public void pageButton_Click(object sender, System.EventArgs e)
		{
            Button btn1 = (Button)sender;
            // Unlike the other items, an item button is the button's direct parent.
            itemButton itemButton1 = btn1.Parent as itemButton;
			raise_LineButtonClicked3(itemButton1);
		}
		/// <summary>
		/// Attached to each group header's button1. It shows or hides the group's sub-items and
		/// then notifies listeners.
		/// </summary>
		public void groupButton_Click(object sender, System.EventArgs e)
		{
            Button btn1 = (Button)sender;

            // ImageIndex 0 means the group is shown collapsed, so its sub-items are hidden; any
            // other index shows them. This handler reads the index but does not flip it.
            int iImageIndex = btn1.ImageIndex;
            bool lbChecked;
            if (iImageIndex == 0)
            {
                lbChecked = false;
            }
            else
            {
                lbChecked = true;
            }
            Control control1 = btn1.Parent;
            itemGroup groupItem1 = control1.Parent as itemGroup;
            // The group header must sit directly on a TabPage, or tabPage1 is null and the loop
            // below throws.
            TabPage tabPage1 = groupItem1.Parent as TabPage;
            foreach (Control rowControl in tabPage1.Controls)
            {
                if (rowControl.Name.IndexOf("parameter") >= 0)
                {
                    parameter parameter1 = (parameter)rowControl;
                    // Only parameters of this group whose cSubItem is the literal string "true"
                    // are toggled; the group's own header lines stay visible.
                    if (parameter1.cGroup.Equals(groupItem1.cCode))
                    {
                        if (parameter1.cSubItem.Equals("true"))
                        {
                            rowControl.Visible = lbChecked;
                        }
                    }
                }
            }
            // Repaints the page so the changed visibility shows at once.
            tabPage1.Refresh();
			raise_LineButtonClicked5(groupItem1);

		}
        /// <summary>
        /// Attached to the write item's button2 and to each name row's button1; expands or
        /// collapses the whole page.
        /// </summary>
        public void expandButton_Click(object sender, System.EventArgs e)
        {
            Button btn1 = (Button)sender;
            // Toggles between image 1 (expanded) and 0 (collapsed) and copies the new index onto
            // every group, item name and item button on the page so their icons agree.
            int iImageIndex = btn1.ImageIndex;
            bool lbChecked;
            if (iImageIndex == 1)
            {
                btn1.ImageIndex = 0; lbChecked = false;
            }
            else
            {
                btn1.ImageIndex = 1; lbChecked = true;
            }
            Control control1 = null;
            control1 = btn1.Parent;
            // The clicked button's parent must sit directly on the TabPage, as addrow places the
            // name and write items.
            TabPage tabPage1 = control1.Parent as TabPage;
            foreach (Control rowControl in tabPage1.Controls)
            {
                if (rowControl.Name.IndexOf("parameter") >= 0)
                {
                    parameter parameter1 = (parameter)rowControl;
                    // Parameters whose cCode equals Text1 stay visible either way; all others
                    // follow the new expanded state.
                    if (!parameter1.cCode.Equals(parameter1.Text1))
                    {
                        rowControl.Visible = lbChecked;
                    }
                }
                if(rowControl.Name.IndexOf("group")>=0)
                {
                    ((itemGroup)rowControl).button1.ImageIndex=btn1.ImageIndex;
                }
                if(rowControl.Name.IndexOf("itemname")>=0)
                {
                    ((itemname)rowControl).button1.ImageIndex=btn1.ImageIndex;
                }
				if(rowControl.Name.IndexOf("itembutton")>=0)
				{
                    ((itemButton)rowControl).button2.ImageIndex = btn1.ImageIndex;
				}
            }
            // Redraws the page after visibility and icon changes.
            tabPage1.Refresh();
        }

		/// <summary>
		/// Builds the pages: one per dtType row of the controller in display order, each with a row
		/// item per dtAdr row of the page and a page write button at the end.
		/// </summary>
		public void definetab()
		{
			// Removes the previous pages before rebuilding, and new title tables replace the old
			// ones, so calling definetab again starts from nothing.
			this.tabControl1.Controls.Clear();
			httabPage_Text_Gb=new Hashtable();
			httabPage_Text_Big5=new Hashtable();
			httabPage_Text_En=new Hashtable();
			// An empty filter keeps every current row, ordered by iDispNumber; rows of other
			// controller types are skipped in the loop.
			dvType=new DataView(dsSys1.dtType,"","iDispNumber",DataViewRowState.CurrentRows);
			foreach (DataRowView drv in dvType)
			{
				if (!drv["controller_type"].Equals(lccontroller_type))
				{
					continue;
				}
				string lcType=Convert.ToString(drv["cType"]);
				TabPage tabPage1=new TabPage();
				// bSetSetup and bSetCalib recover cType from this name by taking the text after
				// "tabPage"; for cType "2" the name is "tabPage2" and the key is "2".
				tabPage1.Name="tabPage"+lcType;
				tabPage1.AutoScroll=true;
				httabPage_Text_Gb[tabPage1.Name]=drv["cTypeNameCn"];
				httabPage_Text_Big5[tabPage1.Name]=drv["cTypeNameBig"];
				httabPage_Text_En[tabPage1.Name]=drv["cTypenameEn"];
				this.tabControl1.Controls.Add(tabPage1);
				// Every dtAdr row is read for each page, ordered by iDispNumber, and only the
				// page's own rows become items in that order.
				foreach (DataRow dr1 in dsSys1.dtAdr.Select("","iDispNumber"))
				{
					if (dr1["controller_type"].Equals(lccontroller_type)&&dr1["cType"].Equals(lcType))
					{
						additem(tabPage1,drv.Row,dr1);
					}
				}
				// Added after the data rows so that, with top docking, the write button ends up at
				// the bottom of the page.
				itemButton itemButton1=new itemButton();
				itemButton1.Name="itembutton"+lcType;
				itemButton1.cCode=lcType;
				itemButton1.bEN=gbEn;
				itemButton1.button1.Click+=new System.EventHandler(this.pageButton_Click);
				itemButton1.button2.Click+=new System.EventHandler(this.expandButton_Click);
				addrow(tabPage1,itemButton1);
			}
			// Going through the setter pushes gbSet onto the items just created, so this must come
			// after every page is filled.
			bSet=gbSet;
			// Sets the titles last, because the write button captions are built from the page
			// titles.
			setlanguage(lcLanguage);
		}

		// The row kind: cJkType GROUP, NAME or PASSWORD, a DATETIME cType1, else a parameter.
		private void additem(TabPage tabPage1,DataRow drt,DataRow dr1)
		{
			// A null cJkType converts to an empty string and falls through to the date-time or
			// parameter branch.
			string lcCode=Convert.ToString(dr1["cCode"]);
			string lcJk=Convert.ToString(dr1["cJkType"]);
			if (lcJk.Equals("GROUP"))
			{
				itemGroup itemGroup1=new itemGroup();
				itemGroup1.Name="group"+lcCode;
				itemGroup1.cCode=lcCode;
				itemGroup1.TC2=Convert.ToString(dr1["cNameCn"]);
				itemGroup1.TE2=Convert.ToString(dr1["cNameEn"]);
				itemGroup1.TB2=Convert.ToString(dr1["cNameBig"]);
				itemGroup1.button1.Click+=new System.EventHandler(this.groupButton_Click);
				addrow(tabPage1,itemGroup1);
			}
			else if (lcJk.Equals("NAME"))
			{
				itemname itemname1=new itemname();
				itemname1.Name="itemname"+lcCode;
				itemname1.TC2=Convert.ToString(dr1["cNameCn"]);
				itemname1.TE2=Convert.ToString(dr1["cNameEn"]);
				itemname1.TB2=Convert.ToString(dr1["cNameBig"]);
				itemname1.button1.Click+=new System.EventHandler(this.expandButton_Click);
				addrow(tabPage1,itemname1);
			}
			else if (lcJk.Equals("PASSWORD"))
			{
				itemSetPsw itemSetPsw1=new itemSetPsw();
				itemSetPsw1.Name="password"+lcCode;
				itemSetPsw1.cCode=lcCode;
				itemSetPsw1.Text1=lcCode;
				// Convert.ToInt32 throws on DBNull, so every PASSWORD row needs an iAdress value.
				itemSetPsw1.iAddress=Convert.ToInt32(dr1["iAdress"]);
				itemSetPsw1.cLen=Convert.ToString(dr1["iLenght"]);
				itemSetPsw1.TC2=Convert.ToString(dr1["cNameCn"]);
				itemSetPsw1.TE2=Convert.ToString(dr1["cNameEn"]);
				itemSetPsw1.TB2=Convert.ToString(dr1["cNameBig"]);
				itemSetPsw1.button1.Click+=new System.EventHandler(this.passwordButton_Click);
				addrow(tabPage1,itemSetPsw1);
			}
			else if (Convert.ToString(dr1["cType1"]).StartsWith("DATETIME"))
			{
				itemDatetime itemDatetime1=new itemDatetime();
				itemDatetime1.Name="datetime"+lcCode;
				itemDatetime1.controller_type=lccontroller_type;
				itemDatetime1.cCode=lcCode;
				itemDatetime1.Text1=lcCode;
				itemDatetime1.cJk=lcJk;
				itemDatetime1.cType1=Convert.ToString(dr1["cType1"]);
				itemDatetime1.iAddress=Convert.ToInt32(dr1["iAdress"]);
				itemDatetime1.cLen=Convert.ToString(dr1["iLenght"]);
				itemDatetime1.TC2=Convert.ToString(dr1["cNameCn"]);
				itemDatetime1.TE2=Convert.ToString(dr1["cNameEn"]);
				itemDatetime1.TB2=Convert.ToString(dr1["cNameBig"]);
				// Widths come from the page's dtType row, so every row on one page uses the same
				// column sizes.
				itemDatetime1.W1=Convert.ToInt32(drt["iSize1"]);
				itemDatetime1.W2=Convert.ToInt32(drt["iSize2"]);
				itemDatetime1.bEN=gbEn;
				itemDatetime1.button1.Click+=new System.EventHandler(this.datetimeButton_Click);
				addrow(tabPage1,itemDatetime1);
			}
			else
			{
				// Any row not taken by the branches above becomes a numeric parameter.
				parameter parameter1=new parameter();
				parameter1.Name="parameter"+lcCode;
				parameter1.controller_type=lccontroller_type;
				parameter1.cCode=lcCode;
				parameter1.Text1=lcCode;
				parameter1.cJk=lcJk;
				parameter1.iAddress=Convert.ToInt32(dr1["iAdress"]);
				parameter1.cLen=Convert.ToString(dr1["iLenght"]);
				parameter1.iPoint=Convert.ToInt32(dr1["iPoint"]);
				// Convert.ToDecimal throws on DBNull, so dMax, dMin, dPreValue and dDispRate must
				// all be filled for parameter rows.
				parameter1.dUndMax=Convert.ToDecimal(dr1["dMax"]);
				parameter1.dUndMin=Convert.ToDecimal(dr1["dMin"]);
				parameter1.dPreValue=Convert.ToDecimal(dr1["dPreValue"]);
				parameter1.dDisprate=Convert.ToDecimal(dr1["dDispRate"]);
				// These three are passed as raw column values and may be DBNull.
				parameter1.obMarkValue=dr1["bMarkValue"];
				parameter1.oiMarkValue=dr1["iMarkValue"];
				parameter1.oReadonly=dr1["cReadonly"];
				parameter1.cGroup=Convert.ToString(dr1["cGroup"]);
				parameter1.cSubItem=Convert.ToString(dr1["cSubItem"]);
				parameter1.TC2=Convert.ToString(dr1["cNameCn"]);
				parameter1.TE2=Convert.ToString(dr1["cNameEn"]);
				parameter1.TB2=Convert.ToString(dr1["cNameBig"]);
				parameter1.TC6=Convert.ToString(dr1["cNoteCn"]);
				parameter1.TE6=Convert.ToString(dr1["cNoteEn"]);
				parameter1.TB6=Convert.ToString(dr1["cNoteBig"]);
				parameter1.Text4=Convert.ToString(dr1["cUnit"]);
				parameter1.W1=Convert.ToInt32(drt["iSize1"]);
				parameter1.W2=Convert.ToInt32(drt["iSize2"]);
				parameter1.W3=Convert.ToInt32(drt["iSize3"]);
				parameter1.W4=Convert.ToInt32(drt["iSize4"]);
				parameter1.W5=Convert.ToInt32(drt["iSize5"]);
				parameter1.W6=Convert.ToInt32(drt["iSize6"]);
				parameter1.W7=Convert.ToInt32(drt["iSize7"]);
				parameter1.W8=Convert.ToInt32(drt["iSize8"]);
				// Only parameters with this exact cJkType get a drop-down list.
				if (lcJk.Equals("SETUP-ComboBox"))
				{
					// The code lists go in before ValueMode binds them.
					parameter1.combolists=new ArrayList();
					// Entries come from dtList in iListCode order, filtered to the row's
					// iComboDataId.
					foreach (DataRow dr2 in dsSys1.dtList.Select("","iListCode"))
					{
						if (dr2["iComboDataId"].Equals(dr1["iComboDataId"]))
						{
							// The unboxing cast requires iListCode to be stored as decimal; it is
							// then scaled by 100, so 1.5 gives 150 and the code "150".
							parameter1.combolists.Add(new combolist(Convert.ToString(Convert.ToInt32((decimal)dr2["iListCode"]*100)),Convert.ToString(dr2["cText"]),Convert.ToString(dr2["cTextEn"]),Convert.ToString(dr2["cTextBig"])));
						}
					}
					parameter1.iComboDataId=Convert.ToInt32(dr1["iComboDataId"]);
					// ValueMode 1 marks the drop-down mode that hidecombobox and label6_MouseEnter
					// check.
					parameter1.ValueMode=1;
				}
				parameter1.bDispAddress=gbDispAddress;
				parameter1.bDispMemo=gbDispMemo;
				parameter1.bEditAddress=gbEditAddress;
				parameter1.bEN=gbEn;
				parameter1.button1.Click+=new System.EventHandler(this.parameterButton_Click);
				// Hovering over this label shows the row's combo box and hides all the others on
				// the page.
				parameter1.label6.MouseEnter+=new System.EventHandler(this.label6_MouseEnter);
				addrow(tabPage1,parameter1);
			}
		}

		// Rows dock to the top of the page; each new row goes below the ones before it.
		internal static void addrow(TabPage tabPage1,Control control1)
		{
			control1.Dock=DockStyle.Top;
			tabPage1.Controls.Add(control1);
			// Without this call the new control would dock above the earlier rows instead of below
			// them.
			control1.BringToFront();
		}

        /// <summary>
        /// Only parameter rows are reset; date-time, password and the other items are left as they
        /// are.
        /// </summary>
        public void setdefault()
		{

			foreach (Control tabPage2 in this.tabControl1.Controls)
			{
				if(tabPage2.Name.IndexOf("tabPage")>=0)
				{
					TabPage tabPage1=(TabPage)tabPage2;
					foreach (Control control1 in tabPage1.Controls)
					{
						if(control1.Name.IndexOf("parameter")>=0)
						{
							parameter parameter1=(parameter)control1;
							parameter1.setdefault();
						}
					}
					
				}
			}
		}

		/// <summary>
		/// Copies stored values into the built items. Parameters read from frmdata's own dtAdr
		/// copy, keyed by frmdata.controller_type, not from dsSys1.
		/// </summary>
		public void readdata()
		{
			foreach (Control tabPage2 in this.tabControl1.Controls)
			{
				if(tabPage2.Name.IndexOf("tabPage")>=0)
				{
					TabPage tabPage1=(TabPage)tabPage2;
					foreach (Control control1 in tabPage1.Controls)
					{
						if(control1.Name.IndexOf("parameter")>=0)
						{
							parameter parameter1=(parameter)control1;
							object[] aobj = { frmdata.controller_type , parameter1.cCode  };
							// Find expects that table's primary key to be (controller type,
							// cCode); a parameter with no matching row keeps its value.
							DataRow dr1 = frmdata.dssys.dtAdr.Rows.Find(aobj);
							if (dr1 != null)
							{
								// Values are copied only when neither iValue nor dValue is DBNull.
								if (dr1["iValue"] != System.DBNull.Value && dr1["dValue"] != System.DBNull.Value)
								{
									parameter1.dValue = Convert.ToDecimal(dr1["dValue"]);
									parameter1.iValueOld = Convert.ToInt32(dr1["iValue"]);
								}
							}
						}          
						else if(control1.Name.IndexOf("datetime")>=0)
						{
							itemDatetime itemDatetime1=(itemDatetime)control1;
							// A date-time item spans three consecutive addresses starting at
							// iAddress, one value read from each.
							itemDatetime1.iValue1 =(int)frmdata.readforaddress(itemDatetime1.iAddress,1);
							itemDatetime1.iValue2 =(int)frmdata.readforaddress(itemDatetime1.iAddress+1,1);
							itemDatetime1.iValue3 =(int)frmdata.readforaddress(itemDatetime1.iAddress+2,1);
						}
					}
					
				}
			}
		}

		private void parameter_MouseEnter(object sender, System.EventArgs e)
		{
            Control control1 = null;
            Control control2 = null;
            System.Windows.Forms.TabPage tabPage1 = null;
            control2 = (Control)sender;
            // The sender is the parameter's inner label; three parents up is the tab page, which
            // must be a TabPage or the cast throws.
            control1 = control2.Parent;
            control2 = control1.Parent;
            tabPage1 = (TabPage)control2.Parent;
            hidecombobox(tabPage1);
		}

		/// <summary>
		/// Hides the combo of every drop-down parameter on the given page.
		/// </summary>
		private void hidecombobox(TabPage tabPage1)
		{
			foreach (Control control1 in tabPage1.Controls)
			{
				if(control1.Name.IndexOf("parameter")>=0)
				{
					parameter parameter1=(parameter)control1;
					// Only drop-down parameters (ValueMode 1) own a combo box that is hidden here.
					if(parameter1.ValueMode==1)
					{
						parameter1.comboBox1.Visible=false;
					}
				}
			}

		}

		/// <summary>
		/// The sender is a parameter's label6; two parents up is the parameter itself and three up
		/// is the page.
		/// </summary>
		private void label6_MouseEnter(object sender, System.EventArgs e)
		{
            Control control1 = null;
            Control control2 = null;
            TabPage tabPage1 ;
            control2 = (Control)sender;
            control1 = control2.Parent;
            control2 = control1.Parent;
            tabPage1 = (TabPage)control2.Parent;
            // Every combo on the page is hidden first so that at most one drop-down is visible,
            // the one under the pointer.
            hidecombobox(tabPage1);
            // Throws if label6's grandparent is not a parameter.
            parameter parameter1 = (parameter)control2;
            if (parameter1.ValueMode == 1)
            {
                parameter1.comboBox1.Visible = true;
                // A start far past the text end places the caret at the end of the combo text.
                parameter1.comboBox1.SelectionStart = 100;
            }
		}
		/// <summary>
		/// Stores the language, then retitles each page and passes the language to every item on
		/// it. Items are told apart by name substring in a fixed order, so a name that contains
		/// "parameter" is never tested against the later kinds.
		/// </summary>
		public void setlanguage(string lclang)
		{
			TabPage tabPage1=null;
			
			
			lcLanguage=lclang;

			object[] aobj={frmdata.controller_type};
     
			foreach (Control tabPage2 in this.tabControl1.Controls)
			{
				if(tabPage2.Name.IndexOf("tabPage")>=0)
				{
					tabPage1=(TabPage)tabPage2;
					// Any language other than "English" or "Big5" falls back to the simplified
					// Chinese table; a missing page key gives an empty title.
					if(lcLanguage.Equals("English"))
					{
						tabPage1.Text=Convert.ToString(httabPage_Text_En[tabPage1.Name]);
					}
					else
					{
						if(lcLanguage.Equals("Big5"))
						{
							tabPage1.Text=Convert.ToString(httabPage_Text_Big5[tabPage1.Name]);
						}
						else
						{
							tabPage1.Text=Convert.ToString(httabPage_Text_Gb[tabPage1.Name]);
						}
					}
					// The page title is already set here, before the write item's captions use it
					// below.
					foreach (Control control1 in tabPage1.Controls)
					{
						if(control1.Name.IndexOf("parameter")>=0)
						{
							parameter parameter1=(parameter)control1;
							parameter1.cLanguage=lcLanguage;
						}
						else
						{
							if(control1.Name.IndexOf("group")>=0)
							{
								itemGroup groupItem1=(itemGroup)control1;
								groupItem1.cLanguage=lcLanguage;
							}
							else
							{
								if(control1.Name.IndexOf("itemname")>=0)
								{
									itemname itemname1=(itemname)control1;
									itemname1.cLanguage=lcLanguage;
								}
								else
								{
									if(control1.Name.IndexOf("itembutton")>=0)
									{
										itemButton itemButton1=(itemButton)control1;
										// Button captions embed the page title set just above, so
										// the title must be localised before items are visited.
										itemButton1.cTextCn="写"+tabPage1.Text+"参数";
										itemButton1.cTextBn="寫"+tabPage1.Text+"參數";
										itemButton1.cTextEn="Write "+tabPage1.Text+" Data";									
										itemButton1.cLanguage=lcLanguage;
									}
									else
									{
										if(control1.Name.IndexOf("datetime")>=0)
										{
											itemDatetime itemDatetime1=(itemDatetime)control1;
											itemDatetime1.cLanguage=lcLanguage;
										}
										else
										{
											if(control1.Name.IndexOf("password")>=0)
											{
												itemSetPsw itemSetPsw1=(itemSetPsw)control1;
												itemSetPsw1.cLanguage=lcLanguage;
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		
	}
}
