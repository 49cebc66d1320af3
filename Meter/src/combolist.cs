/*
 * Holds one combo box entry: a list code bound as the value, plus three display texts whose
 * property names a combo box can pick as its display member.
 */
using System.Windows.Forms;

namespace Meter
{
	/// <summary>
	/// combolist 的摘要描述。
	/// </summary>
	public class combolist
	{
		private string lcListCode,lcText,lcTextEn,lcTextBig;
		
		public combolist(string cListCode, string cText, string cTextEn, string cTextBig)
		{
			lcListCode=cListCode;
			lcText=cText;
			lcTextEn=cTextEn;
			lcTextBig=cTextBig;
		}

		
		/// <summary>
		/// parameter sets the combo's SelectedValue to a string such as "150" for 1.5, so an entry
		/// matches only when its ListCode has that form.
		/// </summary>
		public string ListCode
		{
			get{ return lcListCode;}
			set{ lcListCode=value;}
		}
		
		public string Text
		{
			get{ return lcText;}
			set{ lcText=value;}
		}
		
		public string TextEn
		{
			get{ return lcTextEn;}
			set{ lcTextEn=value;}
		}
		
		public string TextBig
		{
			get{ return lcTextBig;}
			set{ lcTextBig=value;}
		}
		
	}
}
