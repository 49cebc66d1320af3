using System;
using System.Windows.Forms;

namespace Meter
{
	/// <summary>
	/// A NumericUpDown that, as .NET's does, ends each text change of its own once the text is
	/// written. Mono leaves it pending when the text written is the one shown, and then takes the
	/// user's next keystroke for it, so a one-key edit is never parsed.
	/// </summary>
	public class itemNumeric : System.Windows.Forms.NumericUpDown
	{
		protected override void UpdateEditText()
		{
			base.UpdateEditText();
			this.ChangingText=false;
		}
	}
}
