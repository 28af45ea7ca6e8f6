/*
 * Paints a scrolling list of disassembled 8051 instructions read from the host's processor code
 * memory, one fixed-height row per instruction under a header strip. The visible rows live in
 * m_rows, whose count Reshape derives from the client height. UpdateRows fills them from a start
 * address worked out from m_selected_address and m_selected_row, and UpdateRow returns each
 * instruction's length so the next row starts right after it. Mouse, wheel and key handlers move
 * the selection or scroll the rows and then repaint. OnPaint colors rows and draws icons from the
 * row data and the processor's PC, and breakpoint and context-menu actions are passed to the host
 * Main.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Tiny8051.Mcu8051;
using Tiny8051.Properties;
using Tiny8051.Utilities;

namespace Tiny8051.Controls
{
    [ToolboxBitmap(typeof(Disassembler))]
    public class Disassembler : UserControl
    {
        #region Public Types

        /// <summary>
        /// Holds what one visible line shows; UpdateRow overwrites it on every refresh. Description
        /// stays null until a processor exists, and OnPaint returns before drawing rows in that
        /// case, so a null Description is never drawn.
        /// </summary>
        public class Row
        {
            private RowState m_state = RowState.None;
            private ushort m_address = 0;
            private byte[] m_code = new byte[1];
            private string m_mnemonic = "nop";
            private InstructionDescription m_description = null;

            public RowState State
            {
                get
                {
                    return m_state;
                }

                set
                {
                    m_state = value;
                }
            }

            public ushort Address
            {
                get
                {
                    return m_address;
                }

                set
                {
                    m_address = value;
                }
            }

            public byte[] Code
            {
                get
                {
                    return m_code;
                }

                set
                {
                    m_code = value;
                }
            }

            public string Mnemonic
            {
                get
                {
                    return m_mnemonic;
                }

                set
                {
                    m_mnemonic = value;
                }
            }

            public InstructionDescription Description
            {
                get
                {
                    return m_description;
                }

                set
                { 
                    m_description= value;
                }
            }
        }

        /// <summary>
        /// Bit flags, combined with | and tested with &amp;, so one row can be both a breakpoint
        /// and selected.
        /// </summary>
        public enum RowState
        {
            None = 0,
            Breakpoint = 1,
            DisabledBreakpoint = 2,
            Selected = 4,
            Highlighted = 8,
        };

        #endregion

        #region Private Members

        /// <summary>
        /// The host supplies Processor and Debugger. Either may be null, and every method checks
        /// Processor before reading code memory.
        /// </summary>
        Main m_main = null;
        Row[] m_rows = null;

        /// <summary>
        /// Pixel heights that set the row count in Reshape: a 362-pixel client gives (362 - 18) /
        /// 16 = 21 rows, since the remainder is dropped.
        /// </summary>
        int m_header_height = 18;
        int m_row_height = 16;
        /// <summary>
        /// Together these fix the view. UpdateRows steps back m_selected_row instructions from
        /// m_selected_address to find the first row, and -1 means no row is selected.
        /// </summary>
        ushort m_selected_address = 0;
        int m_selected_row = -1;

        #endregion

        #region Ctors/Dtor

        /// <summary>
        /// m_main is assigned after InitializeComponent. A resize raised while that sets Size
        /// reaches Reshape with m_main still null, and UpdateRows returns early for it.
        /// </summary>
        public Disassembler(Main host)
        {
            InitializeComponent();

            m_main = host;

            // Double buffering and painting everything in WM_PAINT keep repaints free of flicker,
            // and ResizeRedraw repaints the whole control on any size change.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            Reshape();
        }

        /// <summary>
        /// Returns int so that -1 can report "no selection" outside the ushort range.
        /// </summary>
        public int SelectedAddress
        {
            get
            {
                if (m_selected_row < 0)
                {
                    return -1;
                }

                return m_selected_address;
            }
        }

        public bool IsAddressSelected
        {
            get
            {
                return m_selected_row >= 0;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Rebuilds the rows from the current start address and schedules a repaint.
        /// </summary>
        public void UpdateView()
        {
            UpdateRows();
            Invalidate();
        }

        /// <summary>
        /// Puts the address on the first row and selects it, because m_selected_row 0 makes
        /// UpdateRows start exactly there. The range check runs only when a processor exists: with
        /// a 0x1000-byte code memory, 0x1000 throws.
        /// </summary>
        public void ShowAddress(ushort address)
        {
            if (m_main.Processor != null)
            {
                if (address >= m_main.Processor.Code.Size)
                {
                    throw new Exception("Address out of bounds!");
                }
            }

            m_selected_address = address;
            m_selected_row = 0;

            UpdateRows();
            Invalidate();
        }

        /// <summary>
        /// Moves the view so the instruction at PC is the selected top row. Refresh paints at once
        /// instead of waiting for the next paint message.
        /// </summary>
        public void ShowNextStatement()
        {
            if (m_main.Processor == null)
            {
                return;
            }

            m_selected_address = m_main.Processor.PC;
            m_selected_row = 0;

            UpdateRows();
            Refresh();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Fills the whole client with a vertical gradient, then draws a lighter gradient over the
        /// header strip alone.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle,
            SystemColors.Control, SystemColors.ControlLight, LinearGradientMode.Vertical);
            e.Graphics.FillRectangle(brush, this.ClientRectangle);
            brush.Dispose();

            brush = new LinearGradientBrush(
            new Rectangle(0, 0, this.ClientSize.Width, m_header_height),
            SystemColors.ControlLightLight, SystemColors.Control, LinearGradientMode.Vertical);
            e.Graphics.FillRectangle(brush, brush.Rectangle);
            brush.Dispose();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            e.Graphics.PageUnit = GraphicsUnit.Display;

            // Column layout: a 22-pixel icon column, a 48-pixel address column and a 72-pixel code
            // column, with the mnemonic after them. Header labels therefore start at x = 25, 73
            // and 145.
            const int vertical_offset = 0;
            const int header_horizontal_offset = 3;
            const int icon_width = 22;
            const int address_width = 48;
            const int opcode_width = 72;

            Color selection_color = Color.Yellow;
            Color highlight_color = Color.LightSkyBlue;
            Color transfer_color = Color.FromArgb(0xFF, 0xBF, 0xBF);

            Brush text_brush = new SolidBrush(this.ForeColor);
            Brush address_brush = new SolidBrush(Color.DarkRed);
            Brush opcode_brush = new SolidBrush(Color.DarkGreen);

            Brush mnemonic_brush = new SolidBrush(Color.DarkBlue);

            Brush bit_brush = new SolidBrush(Color.Tomato);
            Brush immediate_brush = new SolidBrush(Color.DarkViolet);
            Brush direct_brush = new SolidBrush(Color.Blue);
            Brush indirect_brush = new SolidBrush(Color.DarkCyan);
            Brush relative_brush = new SolidBrush(Color.DodgerBlue);

            Font header_text_font = this.Font;
            Font row_text_font = new Font("Courier New", 8.25f);

            // header

            float text_x = header_horizontal_offset + icon_width;
            float text_y = vertical_offset + (m_header_height - header_text_font.GetHeight()) / 2.0f;

            g.DrawString("Address", this.Font, text_brush, text_x, text_y);
            text_x += address_width;

            g.DrawString("Code", this.Font, text_brush, text_x, text_y);
            text_x += opcode_width;

            g.DrawString("Mnemonic", this.Font, text_brush, text_x, text_y);

            // rows

            float row_x = 0.0f;
            float row_y = m_header_height;
            // Vertical offset that centers a line of row text in its 16-pixel row.
            float char_y = (m_row_height - row_text_font.GetHeight()) / 2.0f;

            // With no processor only the header is painted.
            if (m_main.Processor == null)
            {
                return;
            }

            // Locked on the processor so that PC and code memory do not change mid-paint.
            lock (m_main.Processor)
            {
                // The instruction at PC is disassembled once per paint so that each row can be
                // tested against it.
                InstructionDescription current_instruction =
                    Dasm8051.Deassemble(m_main.Processor.PC, m_main.Processor);

                foreach (Row row in m_rows)
                {
                    text_x = row_x + header_horizontal_offset;
                    text_y = row_y + vertical_offset;

                    RectangleF row_rectangle =
                        new RectangleF(row_x, row_y, ClientSize.Width, m_row_height);

                    // True for the row whose address the instruction at PC affects in code memory,
                    // and only if that instruction carries a TransferMask flag.
                    bool is_transfer_instruction = 
                        current_instruction.Affect(row.Address, MemoryType.Code, m_main.Processor) &&
                        ((current_instruction.Flags & OpcodeFlags.TransferMask) != 0);

                    Brush brush = null;

                    if ((row.State & (RowState.Selected | RowState.Highlighted)) != 0 || is_transfer_instruction)
                    {
                        // Color precedence: a selected row is light blue, the row at PC
                        // (Highlighted) is yellow, and the transfer target is pink over both. The
                        // alpha fades from 0xC0 to 0x40 left to right.
                        Color color = highlight_color;

                        if ((row.State & RowState.Highlighted) != 0)
                        {
                            color = selection_color;
                        }

                        if (is_transfer_instruction)
                        {
                            color = transfer_color;
                        }

                        brush = new LinearGradientBrush(
                            row_rectangle,
                            Color.FromArgb(0xC0, color),
                            Color.FromArgb(0x40, color),
                            LinearGradientMode.Horizontal
                        );
                    }

                    if (brush != null)
                    {
                        g.FillRectangle(brush, row_rectangle);
                    }

                    // All icons share one spot in the 22-pixel column and are drawn in array
                    // order. The PC arrow therefore paints over the red indicator, which paints
                    // over the breakpoint dot.
                    Image[] icons = new Image[]
                    {
                        (row.State & RowState.Breakpoint) != 0       ? Resources.icon_breakpoint       : null,
                        is_transfer_instruction                      ? Resources.icon_red_indicator    : null,
                        (row.Address == m_main.Processor.PC)         ? Resources.icon_indicator        : null,
                    };

                    foreach (Image icon in icons)
                    {
                        if (icon != null)
                        {
                            float ox = text_x + (icon_width - icon.Width) / 2.0f;
                            float oy = text_y + (m_row_height - icon.Height) / 2.0f;
                            g.DrawImage(icon, ox, oy, icon.Width, icon.Height);
                        }
                    }

                    text_x += icon_width;

                    string address = row.Address.ToString("X4");

                    g.DrawString(address,
                        row_text_font, address_brush,
                        text_x, text_y + char_y);

                    text_x += address_width;

                    // Expects Code to be non-empty. Bytes 0x02, 0x01, 0x00 become "02 01 00".
                    string code = row.Code[0].ToString("X2");

                    for (int i = 1; i < row.Code.Length; ++i)
                    {
                        code += " " + row.Code[i].ToString("X2");
                    }

                    g.DrawString(code,
                        row_text_font, opcode_brush,
                        text_x, text_y + char_y);

                    text_x += opcode_width;

                    FormatedStringDrawer fsd = new FormatedStringDrawer();

                    {
                        // Pads the token to five characters plus a space so that arguments line up
                        // in the monospaced font: "mov" becomes "mov   ".
                        string token = string.Format("{0,-5} ", row.Description.Token);
                        fsd.Add(token, mnemonic_brush);
                    }

                    for (int i = 0; i < row.Description.Arguments.Length; ++i)
                    {
                        ArgumentDescription arg = row.Description.Arguments[i];
                        string separator = ", ";

                        // A comma goes before every argument except the first, and never before
                        // one flagged IsFakeArgument.
                        if (i > 0 && !arg.IsFakeArgument)
                        {
                            fsd.Add(separator, mnemonic_brush);
                        }

                        string argument = arg.Name;
                        Brush argument_brush;

                        switch (arg.AdressingType)
                        {
                        case AdressingType.BitAddressing:
                            argument_brush = bit_brush;
                            break;

                        case AdressingType.DirectAddressing:
                            argument_brush = direct_brush;
                            break;

                        case AdressingType.ImmediateAddressing:
                            // An immediate operand of a transfer instruction is colored like a
                            // relative address.
                            if ((row.Description.Flags & OpcodeFlags.TransferMask) != 0)
                            {
                                argument_brush = relative_brush;
                            }
                            else
                            {
                                argument_brush = immediate_brush;
                            }

                            break;

                        case AdressingType.IndirectAddressing:
                            argument_brush = indirect_brush;
                            break;

                        case AdressingType.RelativeAddressing:
                            argument_brush = relative_brush;
                            break;

                        default:
                            argument_brush = mnemonic_brush;
                            break;
                        }

                        fsd.Add(argument, argument_brush);
                    }
                    
                    fsd.Draw(g, row_text_font, text_x, text_y + char_y);

                    row_y += m_row_height;
                }

                // The border is drawn inside the lock, so it appears only when a processor exists.
                g.DrawRectangle(new Pen(SystemColors.ActiveBorder), 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Reshape();
        }

        /// <summary>
        /// Maps the click to a row index from the header's bottom edge: Y = 50 gives offset 32 and
        /// row 2.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            int offset = e.Y - m_header_height;

            if (offset >= 0 && offset < m_row_height * m_rows.Length)
            {
                // The first 22 pixels are the icon column, matching icon_width. A left click there
                // toggles the breakpoint and refreshes only that row's state, while any other
                // click selects the row.
                if (e.X < 22 && e.Button == MouseButtons.Left)
                {
                    int index = offset / m_row_height;
                    m_main.Debugger.ToggleBreakpoint(m_rows[index].Address);
                    UpdateRow(index, m_rows[index].Address);
                }
                else
                {
                    SelectRow(offset / m_row_height);
                }

                // A right click has already selected the row at this point, so the menu opens with
                // the clicked row as the selection.
                if (e.Button == MouseButtons.Right)
                {
                    CtxMenu.Show(this, e.Location);
                }
            }
            else
            {
                // A click on the header or below the last row clears the selection.
                SelectRow(-1);
            }

            Refresh();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            const int wheelDelta = 120;

            // Delta is 120 per wheel notch. With 3 scroll lines, one notch up gives delta 3, and
            // ScrollRows(-3) moves the view three instructions back.
            int delta = e.Delta * SystemInformation.MouseWheelScrollLines / wheelDelta;
            ScrollRows(-delta);

            Refresh();
        }

        /// <summary>
        /// Without this, Up and Down would be taken for focus navigation and never reach OnKeyDown.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if (keyData == Keys.Up || keyData == Keys.Down)
            {
                return true;
            }

            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            int delta = 0;

            if (e.KeyData == Keys.Up)
            {
                delta = -1;
            }

            if (e.KeyData == Keys.PageUp)
            {
                delta = -m_rows.Length;
            }

            if (e.KeyData == Keys.Down)
            {
                delta = +1;
            }

            if (e.KeyData == Keys.PageDown)
            {
                delta = +m_rows.Length;
            }

            int last_index = m_rows.Length - 1;

            // The first PageDown or End jumps the selection to the last row without scrolling.
            // When the last row is already selected, PageDown falls through to the else branch and
            // scrolls a full page, while End has delta 0 and leaves the view as it is. Home and
            // PageUp mirror this at row 0.
            if (m_selected_row != last_index && (e.KeyData == Keys.PageDown || e.KeyData == Keys.End))
            {
                SelectRow(last_index);
            }
            else if (m_selected_row != 0 && (e.KeyData == Keys.PageUp || e.KeyData == Keys.Home))
            {
                SelectRow(0);
            }
            else if (m_selected_row < 0)
            {
                if (e.KeyData == Keys.End)
                {
                    SelectRow(last_index);
                }
                else
                {
                    SelectRow(0);
                }
            }
            else
            {
                int row = m_selected_row + delta;
                // Clearing the selection first keeps rows rewritten by ScrollRows from keeping a
                // stale Selected flag. It also makes ScrollRows leave m_selected_address on the
                // new first row.
                SelectRow(-1);

                // Moving past either edge clamps the selection and scrolls instead. With 21 rows
                // and row 20 selected, Down scrolls by one, so the bottom row stays selected and
                // now shows the next instruction.
                if (row < 0)
                {
                    row = 0;
                    ScrollRows(delta);
                }

                if (row > last_index)
                {
                    row = last_index;
                    ScrollRows(delta);
                }

                SelectRow(row);
            }

            Refresh();
        }

        #endregion
        
        #region Private Methods

        /// <summary>
        /// Rebuilds m_rows for the current height, clamping to zero rows when the client is shorter
        /// than the header. The old first row's address is saved first so that the top of the view
        /// can be kept.
        /// </summary>
        private void Reshape()
        {
            int rows_count = (this.ClientSize.Height - m_header_height) / m_row_height;

            if (rows_count < 0)
            {
                rows_count = 0;
            }

            ushort last_selected_address = 0;

            if (m_rows != null && m_rows.Length != 0)
            {
                last_selected_address = m_rows[0].Address;
            }

            m_rows = new Row[rows_count];

            for (int i = 0; i < m_rows.Length; ++i)
            {
                m_rows[i] = new Row();
            }

            // When the selected row no longer fits, the selection is dropped and the old top
            // address becomes m_selected_address, so UpdateRows starts from the same place.
            if (m_selected_row >= m_rows.Length)
            {
                if (m_rows != null && m_rows.Length != 0)
                {
                    m_selected_address = last_selected_address;
                }

                m_selected_row = -1;
            }

            UpdateRows();
            Refresh();
        }

        /// <summary>
        /// Pass -1 (or any index outside the rows) to clear the selection. m_selected_address then
        /// holds the first row's address, so the view keeps its place.
        /// </summary>
        private void SelectRow(int row)
        {
            // Relies on a current index below m_rows.Length, which Reshape keeps by dropping a
            // selection that no longer fits.
            if (m_selected_row >= 0)
            {
                m_rows[m_selected_row].State &= ~RowState.Selected;
            }

            m_selected_row = row;

            if (m_selected_row >= 0 && m_selected_row < m_rows.Length)
            {
                m_selected_address = m_rows[m_selected_row].Address;
                m_rows[m_selected_row].State |= RowState.Selected;
            }
            else if (m_rows.Length != 0)
            {
                m_selected_address = m_rows[0].Address;
            }
        }

        /// <summary>
        /// Finds the new top address and lays the rows out one after another, each starting where
        /// the previous instruction ended.
        /// </summary>
        private void ScrollRows(int offset)
        {
            if (m_rows == null || m_rows.Length == 0)
            {
                return;
            }

            ushort address = GetAddressAfterScroll(m_rows[0].Address, offset);

            for (int i = 0; i < m_rows.Length; ++i)
            {
                address += UpdateRow(i, address);
            }

            // The rows show other addresses now; the stored address follows the selected row, or
            // the first row with none selected.
            SelectRow(m_selected_row);
        }

        /// <summary>
        /// Steps the address forward or back by the given number of instructions. Without a
        /// processor every row is one byte, matching what UpdateRow returns in that case.
        /// </summary>
        private ushort GetAddressAfterScroll(ushort address, int offset)
        {
            if (offset == 0)
            {
                return address;
            }

            if (m_main.Processor != null)
            {
                if (offset > 0)
                {
                    for (int i = 0; i < Math.Abs(offset); i++)
                    {
                        // The low two bits of the opcode's Flags entry plus one give its length:
                        // low bits 2 mean 3 bytes.
                        ushort size = (ushort)Dasm8051.Flags[m_main.Processor.Code[address % (m_main.Processor.Code.Size)]];
                        address += unchecked((ushort)(1 + (size & 3)));
                    }

                    // The result is wrapped back into code memory.
                    address = (ushort)(address % (m_main.Processor.Code.Size));
                }
                else
                {
                    // this is tough, 8051 has variable length code, 
                    // if we wanna scroll up we hate to guess what to do

                    for (int i = 0; i < Math.Abs(offset); i++)
                    {
                        // Each backward step reads only the one to three bytes before the address.
                        // The tests run in a fixed order: a previous byte whose opcode length is
                        // this one's plus one gives a step of 1, then the same test on the byte
                        // two back gives 2, then a 3-byte opcode three back gives 3, then a 2-byte
                        // opcode two back gives 2, and otherwise the step is 1.
                        byte this_size = Dasm8051.GetOpcodeSize(m_main.Processor.Code[address % (m_main.Processor.Code.Size)]);

                        byte prev_size = Dasm8051.GetOpcodeSize(
                            m_main.Processor.Code[(ushort)(address - 1) % 
                                                  (m_main.Processor.Code.Size)]);
                        
                        if (this_size + 1 == prev_size)
                        {
                            address--;
                        }
                        else
                        {
                            prev_size = Dasm8051.GetOpcodeSize(
                                m_main.Processor.Code[(ushort)(address - 2) % 
                                                      (m_main.Processor.Code.Size)]);

                            if (this_size + 1 == prev_size)
                            {
                                address -= 2;
                            }
                            else if (Dasm8051.GetOpcodeSize(
                            m_main.Processor.Code[(ushort)(address - 3) %
                                                  (m_main.Processor.Code.Size)]) == 3)
                            {
                                address -= 3;
                            }
                            else if (Dasm8051.GetOpcodeSize(
                            m_main.Processor.Code[(ushort)(address - 2) %
                                                  (m_main.Processor.Code.Size)]) == 2)
                            {
                                address -= 2;
                            }
                            else
                            {
                                address--;
                            }
                        }
                    }
                }
            }
            else
            {
                address = (ushort)(address + offset);
            }

            return address;
        }

        /// <summary>
        /// Fills one row from the given address and returns the instruction's length, which callers
        /// add to get the next row's address. The state is rebuilt from scratch out of breakpoints,
        /// selection and PC.
        /// </summary>
        private byte UpdateRow(int row_index, ushort address)
        {
            Row row = m_rows[row_index];

            if (m_main != null && m_main.Processor != null )
            {
                row.State = RowState.None;

                if ((m_main.Debugger != null) &&
                    (m_main.Debugger.Breakpoints.IndexOf(address) >= 0))
                {
                    row.State |= RowState.Breakpoint;
                }

                if (m_selected_row == row_index)
                {
                    row.State |= RowState.Selected;
                }

                if (address == (m_main.Processor.PC))
                {
                    row.State |= RowState.Highlighted;
                }

                row.Address = address;

                // The opcode byte is read before the bounds check, so an address beyond code
                // memory fails in the indexer, not in this exception. Operand bytes past the end
                // are read from address 0 on, as the processor reads them.
                byte size = Dasm8051.GetOpcodeSize(m_main.Processor.Code[address]);

                if (address >= m_main.Processor.Code.Size)
                {
                    throw new Exception("Overflow! Can not read code!");
                }

                row.Code = new byte[size];

                for (int i = 0; i < size; i++)
                {
                    row.Code[i] = m_main.Processor.Code[(address + i) % m_main.Processor.Code.Size];
                }

                row.Mnemonic = Dasm8051.SimpleDeassemble(address, row.Code);

                row.Description = Dasm8051.Deassemble(address, m_main.Processor);

                return size;
            }

            // Without a processor the row becomes a one-byte placeholder and its Description is
            // left as it was.
            row.State = (row_index == m_selected_row) ? RowState.Selected : RowState.None;
            row.Address = address;
            row.Code = new byte[1];
            row.Mnemonic = "nop";

            return 1;
        }

        /// <summary>
        /// Works out the first row's address by stepping m_selected_address back m_selected_row
        /// instructions, so the selected address lands on the selected row. With no selection that
        /// address is the top row itself.
        /// </summary>
        private void UpdateRows()
        {
            if (m_main == null)
            {
                return;
            }

            ushort address = m_selected_address;

            if (m_selected_row >= 0)
            {
                address = GetAddressAfterScroll(address, -m_selected_row);
            }

            for (int i = 0; i < m_rows.Length; ++i)
            {
                address += UpdateRow(i, address);

                if (m_main.Processor != null)
                {
                    // Wraps after each row so that the rows continue from address 0 once they pass
                    // the end of code memory.
                    if (address >= m_main.Processor.Code.Size)
                    {
                        address = (ushort)(address % (m_main.Processor.Code.Size));
                    }
                }
            }
        }

        /// <summary>
        /// The context-menu handlers pass straight to the host Main, which carries out each action.
        /// </summary>
        private void OnRunToCursor(object sender, EventArgs e)
        {
            m_main.OnRunToCursor(sender, e);
        }

        private void OnToggleBreakpoint(object sender, EventArgs e)
        {
            m_main.OnToggleBreakpoint(sender, e);
        }

        private void OnDeleteAllBreakpoints(object sender, EventArgs e)
        {
            m_main.OnDeleteAllBreakpoints(sender, e);
        }

        private void OnShowNextStatement(object sender, EventArgs e)
        {
            m_main.OnShowNextStatement(sender, e);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// components owns the context menu, so disposing it here releases the menu as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// The menu lists Show Next Statement first, then Run To Cursor, then the two breakpoint
        /// commands, with separators between the groups.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CtxMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.runToCursorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CtxMenuSep01 = new System.Windows.Forms.ToolStripSeparator();
            this.showNextStatementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CtxMenuSep02 = new System.Windows.Forms.ToolStripSeparator();
            this.toggleBreakpointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAllBreakpointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CtxMenu.SuspendLayout();
            this.SuspendLayout();
            // CtxMenu
            this.CtxMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showNextStatementToolStripMenuItem,
            this.CtxMenuSep01,
            this.runToCursorToolStripMenuItem,
            this.CtxMenuSep02,
            this.toggleBreakpointToolStripMenuItem,
            this.deleteAllBreakpointsToolStripMenuItem});
            this.CtxMenu.Name = "CtxMenu";
            this.CtxMenu.Size = new System.Drawing.Size(188, 104);
            // runToCursorToolStripMenuItem
            this.runToCursorToolStripMenuItem.Image = global::Tiny8051.Properties.Resources.icon_run_to_cursor;
            this.runToCursorToolStripMenuItem.Name = "runToCursorToolStripMenuItem";
            this.runToCursorToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.runToCursorToolStripMenuItem.Text = "&Run To Cursor";
            this.runToCursorToolStripMenuItem.Click += new System.EventHandler(this.OnRunToCursor);
            // CtxMenuSep01
            this.CtxMenuSep01.Name = "CtxMenuSep01";
            this.CtxMenuSep01.Size = new System.Drawing.Size(184, 6);
            // showNextStatementToolStripMenuItem
            this.showNextStatementToolStripMenuItem.Image = global::Tiny8051.Properties.Resources.icon_show_point;
            this.showNextStatementToolStripMenuItem.Name = "showNextStatementToolStripMenuItem";
            this.showNextStatementToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.showNextStatementToolStripMenuItem.Text = "Show &Next Statement";
            this.showNextStatementToolStripMenuItem.Click += new System.EventHandler(this.OnShowNextStatement);
            // CtxMenuSep02
            this.CtxMenuSep02.Name = "CtxMenuSep02";
            this.CtxMenuSep02.Size = new System.Drawing.Size(184, 6);
            // toggleBreakpointToolStripMenuItem
            this.toggleBreakpointToolStripMenuItem.Image = global::Tiny8051.Properties.Resources.icon_hand_breakpoint;
            this.toggleBreakpointToolStripMenuItem.Name = "toggleBreakpointToolStripMenuItem";
            this.toggleBreakpointToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.toggleBreakpointToolStripMenuItem.Text = "&Toggle breakpoint";
            this.toggleBreakpointToolStripMenuItem.Click += new System.EventHandler(this.OnToggleBreakpoint);
            // deleteAllBreakpointsToolStripMenuItem
            this.deleteAllBreakpointsToolStripMenuItem.Image = global::Tiny8051.Properties.Resources.icon_delete_all_breakpoints;
            this.deleteAllBreakpointsToolStripMenuItem.Name = "deleteAllBreakpointsToolStripMenuItem";
            this.deleteAllBreakpointsToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.deleteAllBreakpointsToolStripMenuItem.Text = "&Delete All Breakpoints";
            this.deleteAllBreakpointsToolStripMenuItem.Click += new System.EventHandler(this.OnDeleteAllBreakpoints);
            // Disassembler
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "Disassembler";
            this.Size = new System.Drawing.Size(562, 362);
            this.CtxMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private IContainer components;
        private ContextMenuStrip CtxMenu;
        private ToolStripMenuItem toggleBreakpointToolStripMenuItem;
        private ToolStripMenuItem runToCursorToolStripMenuItem;
        private ToolStripSeparator CtxMenuSep01;
        private ToolStripMenuItem deleteAllBreakpointsToolStripMenuItem;
        private ToolStripMenuItem showNextStatementToolStripMenuItem;
        private ToolStripSeparator CtxMenuSep02;
    }
}
