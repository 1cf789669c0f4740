/*
 * Shows each value with exactly as many decimal places as it carries, recomputed on every change;
 * DecimalPlaces is exposed read-only.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Selvorio.Controls.Common
{
	public class AutoDecimalNumericUpDown : NumericUpDown
	{
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new int DecimalPlaces
		{
			get { return base.DecimalPlaces; }
		}

		protected override void OnValueChanged(EventArgs e)
		{
			base.OnValueChanged(e);

			var s = Value.ToString(CultureInfo.InvariantCulture);
			// Invariant culture guarantees '.' as the separator: 12.50 yields 5 - 1 - 2 = 2
			// places.
			var i = s.LastIndexOf('.');

			if (i < 0)
				base.DecimalPlaces = 0;
			else
				base.DecimalPlaces = s.Length - 1 - i;
		}
	}
}
