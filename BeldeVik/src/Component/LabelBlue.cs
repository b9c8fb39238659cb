/*
 * Defines a Label that always shows bold, blue, 8-point text in the generic sans-serif family, set
 * once in its constructor.
 */
using System.Windows.Forms;
using System.Drawing;

namespace BeldeVik.Component
{
    public class LabelBlue : Label
    {

        public LabelBlue()
            : base()
	    {
            this.ForeColor = Color.Blue;
            this.Font = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif), 8.0f, System.Drawing.FontStyle.Bold);
	    }


    }
}
