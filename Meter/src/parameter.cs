/*
 * A one-row WinForms control that shows and edits one parameter: a code, a name, a numeric value
 * with a button, three value labels, an address box and a memo label. The caller configures it
 * through properties: texts and widths, language texts, limits, decimal places, display rate, and
 * mode. iValue turns the shown decimal into a raw integer, and it can merge that integer into
 * chosen bits of a previous word. In value mode 1, a combo box laid over the numeric box stays in
 * step with it through code = value × 100, and the memo label shows the chosen entry's text. Order
 * matters: set combolists before ValueMode, set the language texts before bEN or cLanguage, and
 * set the limits before dValue.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Meter
{
	/// <summary>
	/// parameter 的摘要描述。
	/// </summary>
	public class parameter : System.Windows.Forms.UserControl
	{
    public System.Windows.Forms.Label label1;
    public System.Windows.Forms.Label label2;
    public System.Windows.Forms.Panel panel1;
    public System.Windows.Forms.NumericUpDown numericUpDown1;
    public System.Windows.Forms.Button button1;
    public System.Windows.Forms.Label label3;
    public System.Windows.Forms.Label label4;
    public System.Windows.Forms.Label label5;
    public System.Windows.Forms.Panel panel2;
    public System.Windows.Forms.NumericUpDown numericUpDown2;
    public System.Windows.Forms.Panel panel3;
    public System.Windows.Forms.Label label6;
    public System.Windows.Forms.ComboBox comboBox1;
		private System.ComponentModel.Container components;
    /// <summary>
    /// Texts for label2 and label6 in three language sets. They reach the labels only when bEN or
    /// cLanguage is set, so they must be assigned first.
    /// </summary>
    private string ctc2,ctc6,cte2,cte6,ctb2,ctb6;
		private bool ben,bset;
		private int iaddress;
		private bool bdispcode;
		private string lcCode,lcLen,lcJk,lccontroller_type,lcLanguage,lcSubItem,lcGroup;
		/// <summary>
		/// livalueold is the previous raw word. iValue keeps the bits of it that lie outside the
		/// mark mask.
		/// </summary>
		private long ivalue,livalueold;
		/// <summary>
		/// ddisprate, when positive, divides the shown value to give iValue. ldPreValue is the
		/// value that setdefault restores.
		/// </summary>
		private decimal dvalue,ddisprate,ldPreValue;
		/// <summary>
		/// iValueMode 1 switches on the combo-coded behaviour in every handler; any other value
		/// leaves only the numeric box.
		/// </summary>
		private int iValueMode,icombodataid;
		private bool lbMarkValue;
		private int liMarkValue;
		/// <summary>
		/// lobMarkValue turns the bit merge in iValue on, and loiMarkValue is its mask. Both are
		/// compared with DBNull.Value.
		/// </summary>
		private object lobMarkValue,loiMarkValue,loReadonly;
		public Hashtable htSelectedValue,htdValue;
		/// <summary>
		/// Data source for comboBox1, bound only when ValueMode is set to 1. It must be filled with
		/// combolist items before that.
		/// </summary>
		public ArrayList combolists;
		
		public parameter()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Builds the row. Left-docked children are laid out starting from the last one added, so
		/// the row reads label1, label2, panel1, label3, label4, label5, panel2, panel3. comboBox1
		/// sits at the same spot as numericUpDown1 and starts hidden. numericUpDown2 holds the
		/// address and is capped at 65535.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.numericUpDown1 = new itemNumeric();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.numericUpDown2 = new itemNumeric();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.label1.Dock = System.Windows.Forms.DockStyle.Left;
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 26);
			this.label2.Dock = System.Windows.Forms.DockStyle.Left;
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(158, 26);
			this.panel1.Controls.Add(this.comboBox1);
			this.panel1.Controls.Add(this.numericUpDown1);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(108, 26);
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			this.numericUpDown1.Location = new System.Drawing.Point(0, 2);
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(70, 20);
			this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
			this.numericUpDown1.Leave += new System.EventHandler(this.nud_Leave);
			this.comboBox1.Location = new System.Drawing.Point(0, 2);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(70, 20);
			this.comboBox1.Visible = false;
			this.comboBox1.SelectedValueChanged += new System.EventHandler(this.comboBox1_SelectedValueChanged);
			this.comboBox1.Leave += new System.EventHandler(this.comboBox1_Leave);
			this.comboBox1.MouseLeave += new System.EventHandler(this.comboBox1_MouseLeave);
			this.button1.Location = new System.Drawing.Point(72, 0);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(34, 24);
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.label3.Dock = System.Windows.Forms.DockStyle.Left;
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(123, 26);
			this.label4.Dock = System.Windows.Forms.DockStyle.Left;
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(70, 26);
			this.label5.Dock = System.Windows.Forms.DockStyle.Left;
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 26);
			this.panel2.Controls.Add(this.numericUpDown2);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(80, 26);
			this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
			this.numericUpDown2.Location = new System.Drawing.Point(0, 2);
			this.numericUpDown2.Maximum = new decimal(65535);
			this.numericUpDown2.Name = "numericUpDown2";
			this.numericUpDown2.Size = new System.Drawing.Size(76, 20);
			this.numericUpDown2.Leave += new System.EventHandler(this.nud_Leave);
			this.panel3.Controls.Add(this.label6);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(70, 26);
			this.panel3.MouseLeave += new System.EventHandler(this.panel3_MouseLeave);
			this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label6.Name = "label6";
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "parameter";
			this.Size = new System.Drawing.Size(800, 26);
			this.Load += new System.EventHandler(this.parameter_Load);
			this.MouseEnter += new System.EventHandler(this.parameter_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.parameter_MouseLeave);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.parameter_MouseMove);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.parameter_Paint);
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

    /// <summary>
    /// Previous raw word that iValue uses to fill the bits outside the mark mask. Set it before
    /// reading iValue when the merge is on.
    /// </summary>
    public long iValueOld
    {
      set
      {
        this.livalueold=value;
      }
      get
      {
        return livalueold;
      }
    }
    
    public object obMarkValue
    {
      set
      {
        this.lobMarkValue=value;
      }
      get
      {
        return lobMarkValue;
      }
    }
    
    public object oiMarkValue
    {
      set
      {
        this.loiMarkValue=value;
      }
      get
      {
        return loiMarkValue;
      }
    }
    
    public string controller_type
    {
      set
      {
        this.lccontroller_type=value;
      }
      get
      {
        return lccontroller_type;
      }
    }    
    
    /// <summary>
    /// W1 to W6 and W8 set the column widths. W7 also resizes the editors inside panel1.
    /// </summary>
    public int W1
    {
      set 
      {
        this.label1.Width=value;
      }
      get
      {
        return this.label1.Width;
      }
    }

    public int W2
    {
      set 
      {
        this.label2.Width=value;
      }
      get
      {
        return this.label2.Width;
      }
    }

    public int W3
    {
      set 
      {
        this.label3.Width=value;
      }
      get
      {
        return this.label3.Width;
      }
    }

    public int W4
    {
      set 
      {
        this.label4.Width=value;
      }
      get
      {
        return this.label4.Width;
      }
    }

    public int W5
    {
      set 
      {
        this.label5.Width=value;
      }
      get
      {
        return this.label5.Width;
      }
    }

    public int W6
    {
      set 
      {
        this.panel3.Width=value;
      }
      get
      {
        return this.panel3.Width;
      }
    }
    
    public int W7
    {
      set 
      {
        this.panel1.Width=value;
        // Leaves 38 pixels for button1. For example, a width of 108 gives 70-pixel editors,
        // matching the button placed at x 72.
        this.comboBox1.Width=value-38;  
        this.numericUpDown1.Width=value-38;
      }
      get
      {
        return this.panel1.Width;
      }
    }
    public int W8
    {
      set 
      {
        this.panel2.Width=value;
      }
      get
      {
        return this.panel2.Width;
      }
    }
    
    public string Text1
    {
      set 
      {
        this.label1.Text=value;
      }
      get
      {
        return this.label1.Text;
      }
    }

    public string Text2
    {
      set 
      {
        this.label2.Text=value;
      }
      get
      {
        return this.label2.Text;
      }
    }

    public string Text3
    {
      set 
      {
  			// A trailing ".00" is dropped: "12.00" shows as "12", while "12.50" stays as it is.
  			if (value.EndsWith(".00")) 
				{
					value=value.Remove(value.Length-3,3);
				}
      
        this.label3.Text=value;
      }
      get
      {
        return this.label3.Text;
      }
    }

    public string Text4
    {
      set 
      {
        this.label4.Text=value;
      }
      get
      {
        return this.label4.Text;
      }
    }

    public string Text5
    {
      set 
      {
        this.label5.Text=value;
      }
      get
      {
        return this.label5.Text;
      }
    }

    public string Text6
    {
      set 
      {
        this.label6.Text=value;
      }
      get
      {
        return this.label6.Text;
      }
    }
    
    /// <summary>
    /// TC, TE and TB hold the texts for label2 and label6. cLanguage uses TE for "English", TB for
    /// "Big5" and TC for anything else.
    /// </summary>
    public string TC2
    {
      set
      {
        this.ctc2=value;
      }
      get
      {
        return this.ctc2;
      }
    }
    
    public string TC6
    {
      set
      {
        this.ctc6=value;
      }
      get
      {
        return this.ctc6;
      }
    }
        
    public string TE2
    {
      set
      {
        this.cte2=value;
      }
      get
      {
        return this.cte2;
      }
    }
    
    public string TE6
    {
      set
      {
        this.cte6=value;
      }
      get
      {
        return this.cte6;
      }
    }
        
    public string TB2
    {
      set
      {
        this.ctb2=value;
      }
      get
      {
        return this.ctb2;
      }
    }
    
    public string TB6
    {
      set
      {
        this.ctb6=value;
      }
      get
      {
        return this.ctb6;
      }
    }
    
    /// <summary>
    /// true shows the TC texts and false shows the TE texts. The combo's DisplayMember is left
    /// unchanged.
    /// </summary>
    public bool bEN
    {
      set
      {
        this.ben=value;
        if (value)
        {
        	this.label2.Text=this.ctc2;
        	this.label6.Text=this.ctc6;
        }
        else
        {
        	this.label2.Text=this.cte2;
        	this.label6.Text=this.cte6;
        }
      }
      get
      {
        return this.ben;
      }
    }
    
    /// <summary>
    /// Calls Equals on the value, so null throws. The DisplayMember picks which combolist text
    /// property the combo shows.
    /// </summary>
    public string cLanguage
    {
      set
      {
        this.lcLanguage=value;
        if (value.Equals("English"))
        {
				  this.label2.Text=this.cte2;
				  this.label6.Text=this.cte6;
				  this.comboBox1.DisplayMember="TextEn";
        }
        else if (value.Equals("Big5"))
        {
				  this.label2.Text=this.ctb2;
				  this.label6.Text=this.ctb6;
				  this.comboBox1.DisplayMember="TextBig";
        }
        else
        {
				  this.label2.Text=this.ctc2;
				  this.label6.Text=this.ctc6;
				  this.comboBox1.DisplayMember="Text";
        }
      }   
    }
    
    /// <summary>
    /// Turns the button and the value editor on or off together. The getter reports only the
    /// button's state.
    /// </summary>
    public bool bSET
    {
      set
      {
        this.button1.Enabled =value;
        this.numericUpDown1.Enabled=value;
        this.numericUpDown1.ReadOnly =!value;
      }
      get
      {
        return this.button1.Enabled;
      }
    }
    
    /// <summary>
    /// Binding happens only when 1 is assigned, and it resets DisplayMember to "Text". Set
    /// cLanguage afterwards to keep English or Big5 entries.
    /// </summary>
    public int ValueMode
    {
      set
      {
        iValueMode=value;
        if (iValueMode==1)
        {
          this.comboBox1.DataSource=combolists;
          this.comboBox1.DisplayMember="Text";
          this.comboBox1.ValueMember="ListCode";
        }
      }
      get
      {
        return iValueMode;
      }
    }

    public int iComboDataId
    {
      set
      {
        icombodataid=value;
      }
    }   
    
    /// <summary>
    /// An in-range value is applied and the box turns white. An out-of-range value is not applied
    /// and the box only turns gray.
    /// </summary>
    public void setColor(decimal Value)
    {
        if (Value>=this.numericUpDown1.Minimum && Value<=this.numericUpDown1.Maximum)
        {
          this.numericUpDown1.Value=Value;
          this.numericUpDown1.BackColor=System.Drawing.Color.White;
        }
        else
        {
          this.numericUpDown1.BackColor=System.Drawing.Color.Gray;
        }
    }
            
    /// <summary>
    /// Derives the raw value from the numeric box each time it is read; the cached ivalue is
    /// overwritten.
    /// </summary>
    public long iValue
    {
      get
      {
        if (this.ddisprate>0)
        {
          // Example: a shown value of 12.5 with rate 0.1 gives 125. The cast truncates toward zero
          // and throws OverflowException outside the int range.
          this.ivalue=(int)(this.numericUpDown1.Value/ddisprate);
        }
        else if (this.numericUpDown1.DecimalPlaces<=0)
        {
          this.ivalue=(int)(this.numericUpDown1.Value);
        }
        else
        {
          // Scales by 10^DecimalPlaces. For example, 1.25 with 2 places gives 125.
          decimal ldScale=(decimal)Math.Pow(10,Convert.ToDouble(this.numericUpDown1.DecimalPlaces));
          decimal result=(this.numericUpDown1.Value)*ldScale;
          this.ivalue=(int)result;
        }  
        
        // The merge runs only when neither mark object is DBNull and the flag converts to true. A
        // null flag converts to false.
        if (lobMarkValue!=System.DBNull.Value && loiMarkValue!=System.DBNull.Value && Convert.ToBoolean(lobMarkValue))
        {
          int liMarkValue=Convert.ToInt32(this.loiMarkValue);
          int bitmask = 1;
          // Finds the lowest set bit among bits 0 to 15 of the mask. If none is set, bitmask stays
          // 1.
          if ((liMarkValue & 1) > 0) 
          {
            bitmask =  1;
          }     	
          else if ((liMarkValue & 2) > 0) 
          {
            bitmask =  2 ;
          }     
          else if ((liMarkValue & 4) > 0) 
          {
            bitmask =  4;
          }     
          else if ((liMarkValue & 8) > 0) 
          {
            bitmask =  8;
          }     
          else if ((liMarkValue & 16) > 0) 
          {
            bitmask =  16;
          }     
          else if ((liMarkValue & 32) > 0) 
          {
            bitmask =  32;
          }     
          else if ((liMarkValue & 64) > 0) 
          {
            bitmask =  64;
          }     
          else if ((liMarkValue & 128) > 0) 
          {
            bitmask =  128;
          }     
          else if ((liMarkValue & 256) > 0) 
          {
            bitmask =  256;
          }     
          else if ((liMarkValue & 512) > 0) 
          {
            bitmask =  512;
          }     
          else if ((liMarkValue & 1024) > 0) 
          {
            bitmask =  1024;
          }     
          else if ((liMarkValue & 2048) > 0) 
          {
            bitmask =  2048;
          }     
          else if ((liMarkValue & 4096) > 0) 
          {
            bitmask =  4096;
          }     
          else if ((liMarkValue & 8192) > 0) 
          {
            bitmask =  8192;
          }     
          else if ((liMarkValue & 16384) > 0) 
          {
            bitmask =  16384;
          }     
          else if ((liMarkValue & 32768) > 0) 
          {
            bitmask =  32768;
          }     
          // The new value is masked to the mask's width and moved up to its lowest bit; the old
          // word's other low 16 bits are kept. Example: mask 0x30 gives bitmask 16 and width mask
          // 3. A new value of 2 gives 0x20. The old word 0x1234 keeps 0x1204. The result is
          // 0x1224.
          ivalue=((ivalue & (liMarkValue / bitmask)) * bitmask) + (livalueold & (0x0FFFF - liMarkValue)); 
          
        }       
        	
        return this.ivalue;
      }
    }

    /// <summary>
    /// Clamps to Minimum and Maximum, graying the box when it clamps. The getter reads the control,
    /// not dvalue.
    /// </summary>
    public decimal dValue
    {
      set 
      {
        if (value>this.numericUpDown1.Maximum)
        {
          value=this.numericUpDown1.Maximum;
          this.numericUpDown1.BackColor=System.Drawing.Color.Gray;
        }
        else if (value<this.numericUpDown1.Minimum)
        {
          value=this.numericUpDown1.Minimum;
          this.numericUpDown1.BackColor=System.Drawing.Color.Gray;
        }
        else
        {
          this.numericUpDown1.BackColor=System.Drawing.Color.White;
        }
        
        this.dvalue=value;
        this.numericUpDown1.Value=value;
        
        if (this.iValueMode==1)
        {
          // Convert.ToInt32 rounds, so 1.5 gives "150" and 0.125 gives "12". The numeric handler
          // truncates instead.
          int code=Convert.ToInt32(value*100);
          this.comboBox1.SelectedValue=""+code;
          this.label6.Text=comboBox1.Text;
        }       
      }
      get
      {
        return this.numericUpDown1.Value;
      }
    }
    
    /// <summary>
    /// dValue clamps against these limits, so set them before assigning a value.
    /// </summary>
    public decimal dUndMax
    {
      set
      {
        this.numericUpDown1.Maximum=value;
      }
      get
      {
        return this.numericUpDown1.Maximum;
      }
    }
    
    public decimal dUndMin
    {
      set
      {
        this.numericUpDown1.Minimum=value;
      }
      get
      {
        return this.numericUpDown1.Minimum;
      }
    }
    
	public decimal dDisprate
	{
		set {ddisprate=value;}
		get {return ddisprate;}
	}
    /// <summary>
    /// For example, 2 gives two decimals and a step of 0.01. With no positive display rate, this
    /// also sets iValue's scale.
    /// </summary>
    public int iPoint
    {
      set
      {
        this.numericUpDown1.DecimalPlaces=value;
        this.numericUpDown1.Increment=(decimal)(1/Math.Pow(10,value));
      }
      get
      {
        return numericUpDown1.DecimalPlaces;
      }
    }
    
    /// <summary>
    /// Stores the address and shows it in numericUpDown2, which is capped at 65535.
    /// </summary>
    public int iAddress
    {
      set
      {
        this.iaddress=value;
        this.numericUpDown2.Value=Convert.ToDecimal(value);
      }
      get
      {
        return iaddress;
      }
    }

    /// <summary>
    /// Reads the stored field, not numericUpDown2, so edits in the address box do not show here.
    /// The result is lowercase hex without padding: 255 gives "ff".
    /// </summary>
    public string cAddress
    {
      get
      {
        return Convert.ToString(iaddress,16);
      }
    }
    
    public bool bDispMemo
    {
      set
      {
        this.label6.Visible=value;
      }
      get
      {
        return this.label6.Visible;
      }
    }
    
    public bool bDispAddress
    {
      set
      {
        panel2.Visible=value;
      }
      get
      {
        return panel2.Visible;
      }
    }
    
    /// <summary>
    /// false clears label1. true does not bring the text back, so Text1 must be set again.
    /// </summary>
    public bool bDispCode
    {
      set
      {
        this.bdispcode=value;
        if (!bdispcode) label1.Text="";
      }
      get
      {
        return this.bdispcode;
      }
    }

    public bool bEditAddress
    {
      set
      {
        this.numericUpDown2.Enabled=value;
        this.numericUpDown2.ReadOnly=!value;
      }
    }

    public string cCode
    {
      set
      {
        this.lcCode=value;
        this.button1.Name=value;
      }
      get
      {
        return this.lcCode;
      }
    }
    
    public string cJk
    {
      set
      {
        this.lcJk=value;
      }
      get
      {
        return lcJk;
      }
    }
    
    /// <summary>
    /// Pads to two characters: "5" becomes "05", while longer values are kept. A null value throws.
    /// </summary>
    public string cLen
    {
      set
      {
        this.lcLen=value.PadLeft(2,'0');
      }
      get
      {
        return this.lcLen;
      }
    }

    public decimal dPreValue
    {
      set
      {
        this.ldPreValue=value;
      }
      get
      {
        return this.ldPreValue;
      }
    }   
    
    public string cSubItem
    {
      set
      {
        lcSubItem=value;
      }
      get
      {
        return lcSubItem;
      }
    }
    
    public string cGroup
    {
      set
      {
        lcGroup=value;
      }
      get
      {
        return lcGroup;
      }
    }
    
    public object oReadonly
    {
      set
      {
        loReadonly=value;
        
      }
      get
      {
        return loReadonly;
      }
    }              
          
		private void parameter_Load(object sender, System.EventArgs e)
		{
			
					
		}

		/// <summary>
		/// Mirrors the numeric value into the combo as value × 100, truncated. If no entry holds
		/// exactly that code, the combo text and memo are cleared.
		/// </summary>
		private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
		{
      if (this.iValueMode==1)
      {
        int code=(int)(this.numericUpDown1.Value*100);
        this.comboBox1.SelectedValue=""+code;
        // Catches both cases: no selection at all, and a selection still resting on a different
        // code.
        if (comboBox1.SelectedIndex<0||!comboBox1.SelectedValue.Equals(""+code))
        {
          comboBox1.Text="";
          this.label6.Text="";
        }
        else
          this.label6.Text=comboBox1.Text;
      }
		}


		private void nud_Leave(object sender, System.EventArgs e)
		{
		}
		
		private void button1_Click(object sender, System.EventArgs e)
		{
		}

		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		private void panel2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}
		/// <summary>
		/// Puts dPreValue back into the editor and, in mode 1, selects the matching entry with the
		/// same rounding as dValue.
		/// </summary>
		public void setdefault()
		{
			this.numericUpDown1.Value=ldPreValue;
      if (this.iValueMode==1)
      {
        int code=Convert.ToInt32(this.ldPreValue*100);
        this.comboBox1.SelectedValue=""+code;
        this.label6.Text=comboBox1.Text;
      }

			

		}


		private void dispcombobox()
		{
			if (this.iValueMode==1)
			{
				this.comboBox1.Visible=true;
				comboBox1.SelectionStart=100;
			}
		}

		/// <summary>
		/// Turns the chosen code back into a value, so "150" gives 1.5. A failed conversion or an
		/// out-of-range value is ignored and the number stays as it was. The combo is then hidden.
		/// </summary>
		private void comboBox1_SelectedValueChanged(object sender, System.EventArgs e)
		{
      if (this.iValueMode==1)
      {
      	this.label6.Text=this.comboBox1.Text;
        try
        {
          // This assignment can raise ValueChanged, which sets the same code again. It does not
          // loop, because the value no longer changes.
          this.numericUpDown1.Value=Convert.ToDecimal(this.comboBox1.SelectedValue)/100;
        }
        catch (Exception)
        {
        }
        this.comboBox1.Visible=false;
      }
		}

		/// <summary>
		/// This handler and the three after it hide the combo when focus or the pointer leaves it,
		/// the memo panel or the whole row.
		/// </summary>
		private void comboBox1_Leave(object sender, System.EventArgs e)
		{
				this.comboBox1.Visible=false;
		}

		private void comboBox1_MouseLeave(object sender, System.EventArgs e)
		{
				this.comboBox1.Visible=false;
		}

		private void panel3_MouseLeave(object sender, System.EventArgs e)
		{
				this.comboBox1.Visible=false;
		}

		private void parameter_MouseLeave(object sender, System.EventArgs e)
		{
				this.comboBox1.Visible=false;
		}

		private void parameter_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{



			// DisplayRectangle is in the combo's own coordinates. It is turned into screen
			// coordinates to compare with Control.MousePosition.
			Rectangle comboRect=this.comboBox1.RectangleToScreen(this.comboBox1.DisplayRectangle);

			Point curpos=Control.MousePosition;
			// The combo box is hidden whenever the pointer is judged to be outside its display
			// rectangle; both are in screen coordinates.
			if (curpos.X>comboRect.Right||curpos.X<comboRect.X||curpos.Y<comboRect.Y||curpos.Y>comboRect.Bottom) 
			{
					this.comboBox1.Visible=false;			
			}

      
		}

		private void parameter_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Maps the combo's rectangle into this control's coordinates so it can be compared
			// with e.X and e.Y. A point exactly on an edge counts as inside.
			Rectangle comboRect=this.RectangleToClient(this.comboBox1.RectangleToScreen(this.comboBox1.DisplayRectangle));
			int x=e.X;
			int y=e.Y;
			if (x>comboRect.Right||x<comboRect.X||y<comboRect.Y||y>comboRect.Bottom) 
			{
					this.comboBox1.Visible=false;			
			}

		}

		private void parameter_MouseEnter(object sender, System.EventArgs e)
		{
		}
	}
}
