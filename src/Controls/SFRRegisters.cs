/*
 * Shows the 8051 special function registers as 24 rows and lets the user edit any of them through
 * the value dialog. CustomPaint draws the rows in a fixed order, and GetRow turns the last click
 * point back into a row index. Edit uses that index to choose which register to read and write.
 * The row order in CustomPaint must match the case numbers in Edit, or a click would edit a
 * different register than the one under the mouse. DPTR and both timers appear as 16-bit rows
 * followed by their byte halves, each editable on its own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Docking;
using Tiny8051.Mcu8051;
using Tiny8051.Dialogs;
using Tiny8051.Properties;

namespace Tiny8051.Controls
{
    using PSW = Tiny8051.Mcu8051.PSW;
    using EditDataValueDialog = Tiny8051.Dialogs.EditDataValueDialog;
    /// <summary>
    /// The drawing and click handling around these rows come from RegistersPanel, which also
    /// supplies m_mcu, m_click_point, m_content and the row heights used here.
    /// </summary>
    public class SFRRegisters : RegistersPanel
    {
        public SFRRegisters(string name, Tiny8051.Mcu8051.Mcu8051 mcu, Crownwood.Magic.Docking.Content content)
            : base(name, mcu, content)
        {
            // Sets the docking icon to the SFR panel's image.
            m_content.Icon = System.Drawing.Icon.FromHandle(Resources.icon_sfr_registers_panel.GetHicon());
        }

        protected override float CustomPaint(Graphics g, float x, float y)
        {
            // The base content is drawn first; the register rows then start at the y passed in,
            // and the y below the last row is returned.
            base.CustomPaint(g, x, y);
            // row is flipped before each call, so the first row gets false and the flag then
            // alternates from row to row.
            bool row = true;
            // Flag registers are enums and are cast to int to show their raw byte value.
            DrawRegister(g, "PSW", (int)m_mcu.PSW, x, y, row = !row);
            y += m_row_height;
            DrawRegister(g, "ACC", m_mcu.ACC, x, y, row = !row);
            y += m_row_height;
            DrawRegister(g, "B", m_mcu.B, x, y, row = !row);
            y += m_row_height;
            // DPTR is shown as one 16-bit value, followed by its DPL and DPH halves, indented by
            // two spaces.
            DrawRegister16(g, "DPTR", m_mcu.DPTR, x, y, row = !row);
            y += m_row_height;
            DrawRegister(g, "  DPL", m_mcu.DPL, x, y, row = !row);
            y += m_row_height;
            DrawRegister(g, "  DPH", m_mcu.DPH, x, y, row = !row);
            y += m_row_height;
            DrawRegister(g, "SP", m_mcu.SP, x, y, row = !row);
            y += m_row_height;
            DrawRegister(g, "IE", (int)m_mcu.IE, x, y, row = !row);
            y += m_row_height;
            DrawRegister(g, "IP", (int)m_mcu.IP, x, y, row = !row);
            y += m_row_height;
            DrawRegister(g, "P0", m_mcu.P0, x, y, row = !row);
            y += m_row_height;
            DrawRegister(g, "P1", m_mcu.P1, x, y, row = !row);
            y += m_row_height;
            DrawRegister(g, "P2", m_mcu.P2, x, y, row = !row);
            y += m_row_height;
            DrawRegister(g, "P3", m_mcu.P3, x, y, row = !row);
            y += m_row_height;
            DrawRegister(g, "PCON", (int)m_mcu.PCON, x, y, row = !row);
            y += m_row_height;
            DrawRegister(g, "SCON", (int)m_mcu.SCON, x, y, row = !row);
            y += m_row_height;
            DrawRegister(g, "SBUF", m_mcu.SBUF, x, y, row = !row);
            y += m_row_height;
            DrawRegister(g, "TCON", (int)m_mcu.TCON, x, y, row = !row);
            y += m_row_height;
            DrawRegister(g, "TMOD", (int)m_mcu.TMOD, x, y, row = !row);
            y += m_row_height;
            // Timer 0 as one 16-bit count built from its halves: TH0 = 0x12 and TL0 = 0x34 give
            // (0x12 << 8) + 0x34 = 0x1234.
            DrawRegister16(g, "T0", (m_mcu.TH0 << 8) + m_mcu.TL0, x, y, row = !row);
            y += m_row_height;
            DrawRegister(g, "  TH0", m_mcu.TH0, x, y, row = !row);
            y += m_row_height;
            DrawRegister(g, "  TL0", m_mcu.TL0, x, y, row = !row);
            y += m_row_height;
            // Same 16-bit view for timer 1.
            DrawRegister16(g, "T1", (m_mcu.TH1 << 8) + m_mcu.TL1, x, y, row = !row);
            y += m_row_height;
            DrawRegister(g, "  TH1", m_mcu.TH1, x, y, row = !row);
            y += m_row_height;
            DrawRegister(g, "  TL1", m_mcu.TL1, x, y, row = !row);
            y += m_row_height;
            // The returned y is 24 * m_row_height below the y passed in, the bottom of the last
            // row.
            return y;
        }

        /// <summary>
        /// Maps the stored click point to a row index counted from 0 below the header, in the order
        /// CustomPaint draws; a click on the header or top margin gives -1.
        /// </summary>
        int GetRow()
        {
            // Rows are painted shifted by the scroll offset, so the click is taken back to them.
            int y = m_click_point.Y - DisplayRectangle.Top;
            if (y <= m_header_row_height + Margin.Top)
                return -1;

            // Example: with m_row_height 16, m_header_row_height 20 and Margin.Top 3, y = 60 gives
            // (60 - 20 - 3) / 16 = 2, the B row.
            return (y - m_header_row_height - Margin.Top) / m_row_height;
        }

        /// <summary>
        /// Only rows 0 to 23, the 24 drawn by CustomPaint, can be edited; a click below the last
        /// row returns false.
        /// </summary>
        protected override bool CanEdit()
        {
            int row = GetRow();
            if (row < 0 || row > 23)
                return false;

            return true;
        }

        /// <summary>
        /// Shows the dialog modally and returns true only for OK; any other result leaves the
        /// register unchanged.
        /// </summary>
        bool DoEdit(EditDataValueDialog editor)
        {
            if (editor.ShowDialog(this) == DialogResult.OK)
                return true;

            return false;
        }

        /// <summary>
        /// Fills the dialog with a description and the current value of the register on the clicked
        /// row, then writes the result back only when DoEdit returns true.
        /// </summary>
        protected override void Edit()
        {
            EditDataValueDialog editor = new EditDataValueDialog();
            // An index with no case, such as -1, leaves every register unchanged but still reaches
            // the UI update below.
            switch (GetRow())
            {
                case 0:
                    editor.ValueDesc = "PSW - Program Status Word";
                    // Enum registers are read as int and written back through byte, so the dialog
                    // value is cut to 8 bits before it becomes the enum.
                    editor.CurrentValue = (int)m_mcu.PSW;
                    if (DoEdit(editor))
                        m_mcu.PSW = (PSW)(byte)editor.NewValue;
                    break;

                case 1:
                    editor.ValueDesc = "ACC - Accumulator";
                    editor.CurrentValue = m_mcu.ACC;
                    if (DoEdit(editor))
                        m_mcu.ACC = (byte)editor.NewValue;
                    break;

                case 2:
                    editor.ValueDesc = "B - B Register";
                    editor.CurrentValue = m_mcu.B;
                    if (DoEdit(editor))
                        m_mcu.B = (byte)editor.NewValue;
                    break;

                case 3:
                    editor.ValueDesc = "DPTR - 16 Bit Data Pointer";
                    editor.CurrentValue = m_mcu.DPTR;
                    // The 16-bit value type is set only for DPTR, T0 and T1; every other row keeps
                    // the dialog's default type.
                    editor.ValueType = EditDataValueDialog.DataValueType.Data16Bit;
                    if (DoEdit(editor))
                        m_mcu.DPTR = (UInt16)editor.NewValue;
                    break;

                case 4:
                    editor.ValueDesc = "DPL - Data Pointer Low";
                    editor.CurrentValue = m_mcu.DPL;
                    if (DoEdit(editor))
                        m_mcu.DPL = (byte)editor.NewValue;
                    break;

                case 5:
                    editor.ValueDesc = "DPH - Data Pointer High";
                    editor.CurrentValue = m_mcu.DPH;
                    if (DoEdit(editor))
                        m_mcu.DPH = (byte)editor.NewValue;
                    break;

                case 6:
                    editor.ValueDesc = "SP - Stack Pointer";
                    editor.CurrentValue = m_mcu.SP;
                    if (DoEdit(editor))
                        m_mcu.SP = (byte)editor.NewValue;
                    break;

                case 7:
                    editor.ValueDesc = "IE - Interrupt Enable";
                    editor.CurrentValue = (int)m_mcu.IE;
                    if (DoEdit(editor))
                        m_mcu.IE = (IE)(byte)editor.NewValue;
                    break;

                case 8:
                    editor.ValueDesc = "IP - Interrupt Priority";
                    editor.CurrentValue = (int)m_mcu.IP;
                    if (DoEdit(editor))
                        m_mcu.IP = (IP)(byte)editor.NewValue;
                    break;

                case 9:
                    editor.ValueDesc = "P0 - Port 0";
                    editor.CurrentValue = m_mcu.P0;
                    if (DoEdit(editor))
                        m_mcu.P0 = (byte)editor.NewValue;
                    break;

                case 10:
                    editor.ValueDesc = "P1 - Port 1";
                    editor.CurrentValue = m_mcu.P1;
                    if (DoEdit(editor))
                        m_mcu.P1 = (byte)editor.NewValue;
                    break;

                case 11:
                    editor.ValueDesc = "P2 - Port 2";
                    editor.CurrentValue = m_mcu.P2;
                    if (DoEdit(editor))
                        m_mcu.P2 = (byte)editor.NewValue;
                    break;

                case 12:
                    editor.ValueDesc = "P3 - Port 3";
                    editor.CurrentValue = m_mcu.P3;
                    if (DoEdit(editor))
                        m_mcu.P3 = (byte)editor.NewValue;
                    break;

                case 13:
                    editor.ValueDesc = "PCON - Power Control";
                    editor.CurrentValue = (int)m_mcu.PCON;
                    if (DoEdit(editor))
                        m_mcu.PCON = (PCON)(byte)editor.NewValue;
                    break;

                case 14:
                    editor.ValueDesc = "SCON - Serial Controller";
                    editor.CurrentValue = (int)m_mcu.SCON;
                    if (DoEdit(editor))
                        m_mcu.SCON = (SCON)(byte)editor.NewValue;
                    break;

                case 15:
                    editor.ValueDesc = "SBUF - Serial Data Buffer";
                    editor.CurrentValue = m_mcu.SBUF;
                    if (DoEdit(editor))
                        m_mcu.SBUF = (byte)editor.NewValue;
                    break;

                case 16:
                    editor.ValueDesc = "TCON - Timer Control";
                    editor.CurrentValue = (int)m_mcu.TCON;
                    if (DoEdit(editor))
                        m_mcu.TCON = (TCON)(byte)editor.NewValue;
                    break;

                case 17:
                    editor.ValueDesc = "TMOD - Timer Mode";
                    editor.CurrentValue = (int)m_mcu.TMOD;
                    if (DoEdit(editor))
                        m_mcu.TMOD = (TMOD)(byte)editor.NewValue;
                    break;

                case 18:
                    editor.ValueDesc = "T0 - Timer 0";
                    // The timer halves are joined the same way as in CustomPaint.
                    editor.CurrentValue = (m_mcu.TH0 << 8) + m_mcu.TL0;
                    editor.ValueType = EditDataValueDialog.DataValueType.Data16Bit;
                    if (DoEdit(editor))
                    {
                        // Splits the 16-bit value back: 0x1234 gives TH0 = 0x1234 >> 8 = 0x12 and
                        // TL0 = (byte)0x1234 = 0x34.
                        m_mcu.TH0 = (byte)((Int32)editor.NewValue >> 8);
                        m_mcu.TL0 = (byte)((Int32)editor.NewValue);
                    }
                    break;

                case 19:
                    editor.ValueDesc = "TH0 - Timer High 0";
                    editor.CurrentValue = m_mcu.TH0;
                    if (DoEdit(editor))
                        m_mcu.TH0 = (byte)editor.NewValue;
                    break;

                case 20:
                    editor.ValueDesc = "TL0 - Timer Low 0";
                    editor.CurrentValue = m_mcu.TL0;
                    if (DoEdit(editor))
                        m_mcu.TL0 = (byte)editor.NewValue;
                    break;

                case 21:
                    editor.ValueDesc = "T1 - Timer 1";
                    editor.CurrentValue = (m_mcu.TH1 << 8) + m_mcu.TL1;
                    editor.ValueType = EditDataValueDialog.DataValueType.Data16Bit;
                    if (DoEdit(editor))
                    {
                        // Same split for timer 1.
                        m_mcu.TH1 = (byte)((Int32)editor.NewValue >> 8);
                        m_mcu.TL1 = (byte)((Int32)editor.NewValue);
                    }
                    break;

                case 22:
                    editor.ValueDesc = "TH1 - Timer High 1";
                    editor.CurrentValue = m_mcu.TH1;
                    if (DoEdit(editor))
                        m_mcu.TH1 = (byte)editor.NewValue;
                    break;

                case 23:
                    editor.ValueDesc = "TL1 - Timer Low 1";
                    editor.CurrentValue = m_mcu.TL1;
                    if (DoEdit(editor))
                        m_mcu.TL1 = (byte)editor.NewValue;
                    break;
            }
            // The dialog is disposed before the UI update, which runs whether the dialog was
            // accepted or cancelled.
            editor.Dispose();

            // Only a Main parent form is told to update its UI; otherwise the register is changed
            // without that call.
            Main mainForm = this.ParentForm as Main;
            if (mainForm != null)
                mainForm.UpdateUI();
        }
    }
}
