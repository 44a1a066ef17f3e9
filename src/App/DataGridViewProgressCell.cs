using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// Cell of DataGridViewProgressColumn (grid columns 6 and 15). Its value is a '#'-separated
    /// string: text#percent#third#-1#-1#-1. A percent of -1 (or none) shows the text only. In the
    /// disk space column the third field is True/False (low space): True draws the bar OrangeRed,
    /// False Yellow; in the progress column it is the update's title and the bar is green.
    /// </summary>
    public class DataGridViewProgressCell : DataGridViewImageCell
    {
        /// <summary>
        /// The value is a string, not an Image, so no image is formatted from it; Paint draws it.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            return null;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Background, selection and border as any cell; the content is drawn below.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, null, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);

            string s = value as string;
            if (s == null)
            {
                return;
            }
            string[] parts = s.Split('#');
            string text = parts[0];
            int percent = -1;
            if (parts.Length > 1 && !int.TryParse(parts[1], out percent))
            {
                percent = -1;
            }
            Rectangle inner = new Rectangle(cellBounds.X + 2, cellBounds.Y + 2, cellBounds.Width - 5, cellBounds.Height - 5);
            if (percent >= 0)
            {
                Color barColor = Color.LimeGreen;
                if (parts.Length > 2 && parts[2] == "True")
                {
                    barColor = Color.OrangeRed;
                }
                else if (parts.Length > 2 && parts[2] == "False")
                {
                    barColor = Color.Yellow;
                }
                int barWidth = inner.Width * System.Math.Min(percent, 100) / 100;
                if (barWidth > 0 && inner.Height > 0)
                {
                    using (SolidBrush brush = new SolidBrush(barColor))
                    {
                        graphics.FillRectangle(brush, inner.X, inner.Y, barWidth, inner.Height);
                    }
                }
                text = percent + "% " + text;
            }
            bool selected = (cellState & DataGridViewElementStates.Selected) != 0;
            Color textColor = selected && percent < 0 ? cellStyle.SelectionForeColor : cellStyle.ForeColor;
            TextRenderer.DrawText(graphics, text, cellStyle.Font, inner, textColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }
    }
}
