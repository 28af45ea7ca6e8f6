/*
 * Shows and edits the eight working registers of the simulated controller's active bank in a
 * docked panel. CustomPaint draws a bank line with m_mcu.ActiveBankIndex, then R0 to R7 one row
 * each, reading every value from m_mcu.ActiveBank at paint time. GetRow maps a click back to a
 * register, and CanEdit accepts only rows 0 to 7. Edit opens a modal value editor, writes an
 * accepted value into the same slot of the active bank, then asks the parent Main form to refresh.
 * Painting and hit-testing must keep the same row layout, or clicks will edit the wrong register.
 */
namespace Tiny8051.Controls
{
    using System.Windows.Forms;
    using System.Drawing;
    using Crownwood.Magic.Docking;
    

    using Tiny8051.Mcu8051;

    using Tiny8051.Dialogs;

    using Tiny8051.Properties;

    internal class BankRegisters : RegistersPanel
    {

        #region Interface

        #region Constructors

        public BankRegisters(string name, Mcu8051 mcu, Content content)
            : base(name, mcu, content)
        {
            // The docking content takes its icon from a resource bitmap converted through a native
            // icon handle.
            m_content.Icon = Icon.FromHandle(Resources.icon_registers_panel.GetHicon());
        }

        #endregion

        #endregion


        #region Implementation
        #region Paint routines

        protected override float CustomPaint(Graphics g, float x, float y)
        {
            // The base pass runs first, but its returned y is ignored, so the rows here start at
            // the y passed in.
            base.CustomPaint(g, x, y);

            float header_x = x;

            g.DrawString("Bank", m_header_font, m_header_brush, header_x, y + m_header_text_offset);
            header_x += m_header_col_width;
            // The bank index sits one header column to the right of its label and is drawn in the
            // data font, not the header font.
            g.DrawString(m_mcu.ActiveBankIndex.ToString(), m_data_font, m_dec_brush, header_x, y + m_data_text_offset);
            y += m_row_height;
            
            // The last argument alternates from row to row: true for even registers and false for
            // odd ones.
            DrawRegister(g, "R0", m_mcu.ActiveBank[0], x, y, true);
            y += m_row_height;

            DrawRegister(g, "R1", m_mcu.ActiveBank[1], x, y, false);
            y += m_row_height;
            
            DrawRegister(g, "R2", m_mcu.ActiveBank[2], x, y, true);
            y += m_row_height;

            DrawRegister(g, "R3", m_mcu.ActiveBank[3], x, y, false);
            y += m_row_height;
            
            DrawRegister(g, "R4", m_mcu.ActiveBank[4], x, y, true);
            y += m_row_height;
            
            DrawRegister(g, "R5", m_mcu.ActiveBank[5], x, y, false);
            y += m_row_height;
            
            DrawRegister(g, "R6", m_mcu.ActiveBank[6], x, y, true);
            y += m_row_height;
            
            DrawRegister(g, "R7", m_mcu.ActiveBank[7], x, y, false);
            y += m_row_height;

            // Returns the y just below R7, nine rows under the starting y.
            return y;
        }

        #endregion

        private int GetRow()
        {
            // Rows are painted shifted by the scroll offset, so the click is taken back to them.
            int y = m_click_point.Y - this.DisplayRectangle.Top;
            // Clicks on the header or the bank line give -1. For example, with header row 20, top
            // margin 3 and row height 16, a click at y 39 gives -1, and a click at y 60 gives (60
            // - 39) / 16 = 1, which is R1.
            if (y <= (m_header_row_height + this.Margin.Top + m_row_height))
                return -1;

            return (y - m_header_row_height - this.Margin.Top - m_row_height) / m_row_height;
        }

        protected override bool CanEdit()
        {
            int row = this.GetRow();

            // Rows past 7 come from clicks below the last register.
            if (row < 0 || row > 7)
                return false;

            return true;
        }

        private bool DoEdit(EditDataValueDialog editor)
        {
            // Only OK counts as accepted; any other result leaves the register unchanged.
            if (editor.ShowDialog(this) == DialogResult.OK)
            {
                return true;
            }

            return false;
        }

        protected override void Edit()
        {
            EditDataValueDialog editor = new EditDataValueDialog();

            // A row outside 0 to 7 matches no case, so the editor is disposed without being shown.
            switch (this.GetRow())
            {
                case 0:
                    editor.ValueDesc = "R0 - Bank Register 0";
                    editor.CurrentValue = m_mcu.ActiveBank[0];

                    if (DoEdit(editor))
                    {
                        // The active bank is read again at write time, so the value goes into
                        // whichever bank is active when the dialog closes.
                        m_mcu.ActiveBank[0] = (byte)editor.NewValue;
                    }
                    break;

                case 1:
                    editor.ValueDesc = "R1 - Bank Register 1";
                    editor.CurrentValue = m_mcu.ActiveBank[1];

                    if (DoEdit(editor))
                    {
                        m_mcu.ActiveBank[1] = (byte)editor.NewValue;
                    }
                    break;

                case 2:
                    editor.ValueDesc = "R2 - Bank Register 2";
                    editor.CurrentValue = m_mcu.ActiveBank[2];

                    if (DoEdit(editor))
                    {
                        m_mcu.ActiveBank[2] = (byte)editor.NewValue;
                    }
                    break;

                case 3:
                    editor.ValueDesc = "R3 - Bank Register 3";
                    editor.CurrentValue = m_mcu.ActiveBank[3];

                    if (DoEdit(editor))
                    {
                        m_mcu.ActiveBank[3] = (byte)editor.NewValue;
                    }
                    break;

                case 4:
                    editor.ValueDesc = "R4 - Bank Register 4";
                    editor.CurrentValue = m_mcu.ActiveBank[4];

                    if (DoEdit(editor))
                    {
                        m_mcu.ActiveBank[4] = (byte)editor.NewValue;
                    }
                    break;

                case 5:
                    editor.ValueDesc = "R5 - Bank Register 5";
                    editor.CurrentValue = m_mcu.ActiveBank[5];

                    if (DoEdit(editor))
                    {
                        m_mcu.ActiveBank[5] = (byte)editor.NewValue;
                    }
                    break;

                case 6:
                    editor.ValueDesc = "R6 - Bank Register 6";
                    editor.CurrentValue = m_mcu.ActiveBank[6];

                    if (DoEdit(editor))
                    {
                        m_mcu.ActiveBank[6] = (byte)editor.NewValue;
                    }
                    break;

                case 7:
                    editor.ValueDesc = "R7 - Bank Register 7";
                    editor.CurrentValue = m_mcu.ActiveBank[7];

                    if (DoEdit(editor))
                    {
                        m_mcu.ActiveBank[7] = (byte)editor.NewValue;
                    }
                    break;
            }
            editor.Dispose();

            // The refresh runs whether or not a value was accepted. If the panel's form is not
            // Main, the as-cast gives null and no refresh happens.
            Main p = this.ParentForm as Main;

            if (p != null)
                p.UpdateUI();
        }

        #endregion


    }// end of class

}// end of namaspace
