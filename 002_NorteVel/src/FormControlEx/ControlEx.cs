/*
 * Helpers, mostly extension methods, for WinForms controls: moving and centering windows, changing
 * a window's extended style through the Win32 calls in WindowAPI, clamped NumericUpDown
 * assignment, colored RichTextBox appends, DataGridView scrolling and row moves, caret-position
 * insertion and combo box drop-down sizing. Each method acts only on the control passed in and
 * keeps no state between calls.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Win32Ex;

namespace FormControlEx
{
    static public class ControlEx
    {
        static public void Offset( this Control control ,int x ,int y )
        {
            control.Location = new Point( control.Location.X + x ,control.Location.Y + y );
        }

        /// <summary>
        /// 拡張スタイルを変更する
        /// </summary>
        static public void ModifyStyleEx(this Control ctrl, int remove, int add)
        {
            // Reading Handle makes the native window exist, so this works even before the control
            // is shown.
            IntPtr hWnd = ctrl.Handle;
            int spfx = WindowAPI.GetWindowLong(hWnd, WindowAPI.GWL_EXSTYLE);

            // Bits in add are set first and bits in remove are cleared after, so a bit in both
            // ends up cleared; e.g. style 0x10 with add 0x20 and remove 0x10 gives 0x20.
            int newSpfx = (spfx | add) & ~(remove);
            WindowAPI.SetWindowLong(hWnd, WindowAPI.GWL_EXSTYLE, newSpfx);
            // The new extended style does not take effect on the frame until the window is told
            // its frame changed; NOSIZE and NOMOVE keep its size and position.
            WindowAPI.SetWindowPos(ctrl.Handle, (IntPtr)0, 0, 0, 0, 0, WindowAPI.SWP_NOSIZE | WindowAPI.SWP_NOMOVE | WindowAPI.SWP_FRAMECHANGED);
        }

        /// <summary>
        /// フォームのアイコンを設定する
        /// </summary>
        static public void UpdateFormIcon( this Form form )
        {
            form.Icon = global::Multichannel_ECG.Properties.Resources.mivoza32;
        }

        /// <summary>
        /// 指定したコントロールに対して中央に配置する
        /// </summary>
        static public void CenterTo( this Form form ,Control ctrl )
        {
            // This offset puts the form's centre on ctrl's centre. A ctrl of 800x600 and a form of
            // 200x100 give (300,250), so a ctrl at (100,50) places the form at (400,300);
            // ctrl.Location is in its container's coordinates.
            Point offsetPoint = new Point( ctrl.Size.Width / 2 - form.Size.Width / 2, ctrl.Size.Height / 2 - form.Size.Height / 2 );
            Point point = ctrl.Location;
            point.Offset( offsetPoint );
            form.Location = point;
        }

        /// <summary>
        /// SafeSetValue
        /// </summary>
        static public void SafeSetValue( this NumericUpDown control ,decimal value ,int decimalPlaces = -1 )
        {
            // -1 means round to the control's own DecimalPlaces.
            if ( decimalPlaces == -1 )
                decimalPlaces = control.DecimalPlaces;
            value = decimal.Round( value ,decimalPlaces ,MidpointRounding.AwayFromZero );
            // Clamping keeps Value inside Minimum..Maximum, which NumericUpDown would otherwise
            // reject with an exception; e.g. DecimalPlaces 1 and Maximum 2.0 turn 2.35 into 2.4,
            // then 2.0.
            if ( value > control.Maximum )
                control.Value = control.Maximum;
            else if ( value < control.Minimum )
                control.Value = control.Minimum;
            else
                control.Value = value;
        }

        // 色を指定して追記する。フォント・サイズは指定できない。
        static public void AppendText( this RichTextBox box ,string text ,Color color )
        {
            // An empty selection at the end makes SelectionColor apply to the text appended next.
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;

            box.SelectionColor = color;
            box.AppendText( text );
            // Restoring the default color keeps later text from taking on the given color.
            box.SelectionColor = box.ForeColor;
        }

        /// <summary>
        /// 指定した列が表示されるようにスクロールを行う。
        /// </summary>
        static public void ScrollToRow( this DataGridView dataGridView ,int row )
        {
            // The visible row count is the display height minus the headers, divided by the first
            // row's height; it assumes rows of equal height and needs at least one row.
            int displayRowMax = ( dataGridView.DisplayRectangle.Height - dataGridView.ColumnHeadersHeight ) / dataGridView.Rows[0].Height;
            if ( row < dataGridView.FirstDisplayedScrollingRowIndex )
            {
                dataGridView.FirstDisplayedScrollingRowIndex = row;
            }
            else if ( row >= dataGridView.FirstDisplayedScrollingRowIndex + displayRowMax )
            {
                // This scrolls so the target becomes the last visible row: with 10 visible rows
                // and row 15, the first displayed row becomes 6.
                dataGridView.FirstDisplayedScrollingRowIndex = Math.Max( 0 ,row - displayRowMax ) + 1;
            }
        }

        static public void SwapRows( this DataGridView dataGridTestView ,int i ,int j )
        {
            if ( i < 0 || j < 0 || i >= dataGridTestView.RowCount || j >= dataGridTestView.RowCount )
                return;
            var row = dataGridTestView.Rows[i];
            // Row i is removed and reinserted at index j, so the rows between the two positions
            // shift by one place.
            dataGridTestView.Rows.RemoveAt( i );
            dataGridTestView.Rows.Insert( j ,row );
        }

        static public void InsertShortKey( this TextBox textBox ,string shortKey )
        {
            // Setting Text resets the caret, so its position is kept first; the caret then lands
            // just after the inserted text, and any selected text stays in place.
            int tmp = textBox.SelectionStart;
            textBox.Text = textBox.Text.Insert( textBox.SelectionStart ,shortKey );
            textBox.SelectionStart = tmp + shortKey.Length;
        }

        /// <summary>
        /// This is not an extension method. It widens the drop-down to the widest item as drawn in
        /// the control's font, and leaves the width unchanged when there are no items.
        /// </summary>
        static public void AdjustDropDownWidth( ComboBox ctrl )
        {
            int longestStringLength = 0;
            int tempLength = 0;
            foreach ( var txt in ctrl.Items )
            {
                tempLength = TextRenderer.MeasureText( txt.ToString() ,ctrl.Font ).Width;
                if ( tempLength > longestStringLength ) longestStringLength = tempLength;
            }

            if ( longestStringLength > 0 )
                ctrl.DropDownWidth = longestStringLength;
        }
    }
}
