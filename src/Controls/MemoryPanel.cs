/*
 * Shows one of the simulated 8051's memories as a scrolling hex dump and lets the user change
 * single bytes. The combo box picks Code, IData or XData into m_memory. The nested Data control
 * reads that field and the column widths from its parent Memory. It paints a header and then rows
 * of eight bytes, each as address, hex and ASCII. A mouse click stores its position in
 * m_click_point; a double click or the context menu's Edit item turns that stored point back into
 * an address and opens the value dialog.
 */
using System;
using System.Windows.Forms;
using Crownwood.Magic.Docking;
using Tiny8051.Dialogs;
using Tiny8051.Mcu8051;
using Tiny8051.Properties;
using System.Drawing;

namespace Tiny8051.Controls
{
    public partial class Memory : UserControl
    {
        /// <summary>
        /// Pixel width of the address column; GetEditableAddress and OnPaint both offset the hex
        /// column by it, so clicks line up with the drawn bytes only while both use this value.
        /// </summary>
        internal Int32 m_address_field_width = 58;
        /// <summary>
        /// Hex column width: eight bytes as "XX" with single spaces make 8 * 3 - 1 = 23 characters,
        /// at 8 pixels each minus 2, giving 182 pixels; OnPaint adds it to reach the ASCII column.
        /// </summary>
        internal Int32 m_memory_field_width = (8 * 3 - 1) * 8 - 2;
        /// <summary>
        /// Eight ASCII characters at 9 pixels each, 72 pixels.
        /// </summary>
        internal Int32 m_ascii_field_width = 8 * 9;

        // -------------------------------------------------------------------
        // Memory
        // -------------------------------------------------------------------
        internal MemoryIndexer m_memory;

        // -------------------------------------------------------------------
        // Docking window
        // -------------------------------------------------------------------
        Crownwood.Magic.Docking.Content m_content;
        /// <summary>
        /// Docking content that hosts this panel; the constructor sets its titles, icon and hosted
        /// control.
        /// </summary>
        public Crownwood.Magic.Docking.Content Content
        {
            get { return m_content; }
        }


        Tiny8051.Mcu8051.Mcu8051 m_mcu;
        /// <summary>
        /// Last click position in Cmn_Data client coordinates, written by OnMouseClick and read
        /// later by GetEditableAddress when the menu item or a double click fires.
        /// </summary>
        Point m_click_point;

        public Memory(string title, Tiny8051.Mcu8051.Mcu8051 mcu, Crownwood.Magic.Docking.Content content)
        {
            InitializeComponent();
            // Stored before SelectedIndex is set below, since that assignment raises
            // OnSelectMemoryType, which reads m_mcu to pick m_memory and size the scroll area.
            m_mcu = mcu;
            m_content = content;
            m_content.Title = title;
            m_content.FullTitle = title;
            m_content.Control = this;
            m_content.Icon = System.Drawing.Icon.FromHandle(Resources.icon_memory_panel.GetHicon());
            // Default data type = Program Memory
            Cmb_MemoryType.SelectedIndex = 0;
        }

        /// <summary>
        /// Refresh redraws this control and its children, so the hex view picks up the MCU's
        /// current memory contents.
        /// </summary>
        public void UpdateView()
        {
            Refresh();
        }

        private void OnSelectMemoryType(object sender, EventArgs e)
        {
            // Case numbers follow the item order in the combo box: program, internal data,
            // external data.
            switch (Cmb_MemoryType.SelectedIndex)
            {
                case 0: m_memory = m_mcu.Code; break;
                case 1: m_memory = m_mcu.IData; break;
                case 2: m_memory = m_mcu.XData; break;
            }
            // Scroll height is one 18-pixel row per eight bytes plus the 16-pixel header and 3
            // pixels; for 256 bytes that is 256 * 18 / 8 + 19 = 595 pixels, for 65536 bytes 147475
            // pixels.
            Cmn_Data.AutoScrollMinSize = new Size(300, m_memory.Size * 18 / 8 + 16 + 3);
            Refresh();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }

        /// <summary>
        /// Painting depends on DisplayRectangle, which moves with the scroll position, so each
        /// scroll step repaints.
        /// </summary>
        private void OnScroll(object sender, ScrollEventArgs e)
        {
            Refresh();
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            Refresh();
        }

        // -------------------------------------------------------------------
        // Editing Data Functionality
        // -------------------------------------------------------------------
        int GetEditableAddress(System.Drawing.Point point)
        {
            // Convert to hex data area's coordinate
            int y = -Cmn_Data.DisplayRectangle.Top + m_click_point.Y;
            // DisplayRectangle.Top is zero or negative when scrolled, so y is the click in content
            // coordinates; the first 16 pixels are the header and hold no byte.
            if (y <= 16) // Header row's height
                return -1;
            // Test - Is clicked on the right
            int x = m_click_point.X - m_address_field_width - Cmn_Data.Margin.Left;
            // x is measured from the start of the hex column, the same offset OnPaint uses; a
            // click in the address column gives a negative value.
            if (x < 0)
                return -1;
            // Rows are 18 pixels high under the header; for example y = 50 gives row (50 - 16) /
            // 18 = 1, the row for addresses 8 to 15.
            int row = (y - 16) / 18;
            // Create text measueing componrnts
            StringFormat format = new StringFormat();
            RectangleF layout = new RectangleF(0, 0, 1000, 1000);
            CharacterRange[] ranges;
            Region[] regions;
            // Fifteen ranges split the 23-character hex line into alternating two-character bytes
            // and one-character spaces, so even indexes are bytes and odd ones are gaps.
            ranges = new CharacterRange[]{ 
                new CharacterRange(0, 2), new CharacterRange(2, 1),
	            new CharacterRange(3, 2), new CharacterRange(5, 1), 
                new CharacterRange(6, 2), new CharacterRange(8, 1), 
                new CharacterRange(9, 2), new CharacterRange(11, 1), 
                new CharacterRange(12, 2), new CharacterRange(14, 1), 
                new CharacterRange(15, 2), new CharacterRange(17, 1), 
                new CharacterRange(18, 2), new CharacterRange(20, 1), 
                new CharacterRange(21, 2)};
            format.SetMeasurableCharacterRanges(ranges);
            // A sample line of zeros is measured; the digits do not matter because Cmn_Data uses
            // Courier New, where every character has the same width.
            Graphics g = Graphics.FromHwndInternal(Cmn_Data.Handle);
            // Measured in pixels, the unit of the click (Mono gives the bounds in pixels whatever
            // the page unit).
            regions = g.MeasureCharacterRanges("00 00 00 00 00 00 00 00",
	            Cmn_Data.Font, layout, format);
            // Calc character position
            float view_pos = x;
            // Only the byte ranges are tested, so a click on a space or past the last byte falls
            // through to -1; range i is column i / 2, so a hit in range 4 on row 1 gives address 1
            // * 8 + 2 = 10.
            for (int i = 0; i < regions.Length; i += 2)
            {
                RectangleF rect = regions[i].GetBounds(g);
                if (view_pos >= rect.Left && view_pos < rect.Right)
                {
                    g.Dispose();
                    return row * 8 + i / 2;
                }
            }
            g.Dispose();
            return -1;
        }

        /// <summary>
        /// Shows the byte at address in the value dialog and writes the new value back, cut to a
        /// byte, only when the dialog returns OK.
        /// </summary>
        void EditAddress(int address)
        {
            EditDataValueDialog editor = new EditDataValueDialog();
            editor.CurrentValue = m_memory[address];
            // The address is printed with four hex digits for the two 64kB memories and two for
            // the 256-byte internal memory.
            switch (Cmb_MemoryType.SelectedIndex)
            {
                case 0:
                    editor.ValueDesc = "Program Memory at $" + address.ToString("X4");
                    break;
                case 1:
                    editor.ValueDesc = "Internal Data Memory at $" + address.ToString("X2");
                    break;
                case 2:
                    editor.ValueDesc = "External Data Memory at $" + address.ToString("X4");
                    break;
            }
            if (editor.ShowDialog(this) == DialogResult.OK)
            {
                m_memory[address] = (byte)editor.NewValue;
                // The update call is made only when this panel sits in a Main form; otherwise the
                // byte is written without it.
                Main mainForm = ParentForm as Main;
                if (mainForm != null)
                    mainForm.UpdateUI();
            }
            editor.Dispose();
        }

        /// <summary>
        /// Uses the point stored by the last MouseClick, so a double click or the menu item edits
        /// the byte under that click; a point off any byte does nothing.
        /// </summary>
        private void OnEditValue(object sender, EventArgs e)
        {
            int address = GetEditableAddress(m_click_point);
            if (address >= 0)
                EditAddress(address);
        }

        /// <summary>
        /// Coordinates come from Cmn_Data, the control CtxMnu is shown on; the menu opens only for
        /// a single right click over a byte, not on the header, the address or ASCII columns, or
        /// gaps.
        /// </summary>
        private void OnMouseClick(object sender, MouseEventArgs e)
        {
            m_click_point.X = e.X;
            m_click_point.Y = e.Y;
            if (GetEditableAddress(m_click_point) >= 0 &&
                e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                CtxMnu.Show(Cmn_Data, m_click_point);
            }
        }
    }

    // -----------------------------------------------------------------------
    // Hex View Data Control
    // -----------------------------------------------------------------------
    partial class Memory
    {
        /// <summary>
        /// Hex view canvas that holds no data of its own; it paints from the parent Memory's
        /// m_memory and column widths, so its rows appear only while it sits directly inside a
        /// Memory.
        /// </summary>
        internal class Data : UserControl
        {
            private void InitializeComponent()
            {
                this.SuspendLayout();
                // 
                // HexData
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
                this.Name = "Data";
                this.Size = new System.Drawing.Size(497, 224);
                this.ResumeLayout(false);

            }
            public Data()
            {
                InitializeComponent();

                // Double buffering with all painting in the paint message keeps scrolling from
                // flickering, and ResizeRedraw repaints the whole area on every resize.
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                UpdateStyles();
            }

            protected override void OnPaintBackground(PaintEventArgs e)
            {
                base.OnPaintBackground(e);

                // Shifting by the scroll offset makes the header background scroll away with the
                // content, matching OnPaint.
                // Mono hands the Graphics over already shifted by the scroll offset.
                e.Graphics.ResetTransform();
                e.Graphics.TranslateTransform(DisplayRectangle.X, DisplayRectangle.Y);
                // Draw header
                Rectangle rect = new Rectangle(0, 0, ClientRectangle.Width, 16);
                // Vertical gradient for the 16-pixel header band across the full client width.
                System.Drawing.Drawing2D.LinearGradientBrush header_bkgd =
                    new System.Drawing.Drawing2D.LinearGradientBrush(
                        rect, SystemColors.ControlLightLight, SystemColors.Control,
                        System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                e.Graphics.FillRectangle(header_bkgd, rect);
                header_bkgd.Dispose();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                Memory parent = this.Parent as Memory;
                // Only the background is drawn until the control sits in a Memory with a memory
                // type selected.
                if (parent == null || parent.m_memory == null)
                    return;
                // Mono hands the Graphics over already shifted by the scroll offset.
                e.Graphics.ResetTransform();
                e.Graphics.TranslateTransform(DisplayRectangle.X, DisplayRectangle.Y);
                int row_height = 18;

                // Create brushes
                Brush address_brush = new SolidBrush(Color.DarkRed);
                Brush data_brush = new SolidBrush(Color.DarkGreen);
                Brush ascii_brush = new SolidBrush(Color.DarkBlue);
                // Centers the data font vertically in an 18-pixel row.
                float text_margin = (row_height - Font.GetHeight()) / 2;
                float left = Margin.Left;
                float top = Margin.Top;
                // Draw column caption : Address, Data, and Ascii
                if (DisplayRectangle.Top > -16)
                {
                    // Captions are drawn only while part of the 16-pixel header is still in view,
                    // that is while the view is scrolled by less than 16 pixels.
                    Brush header_brush = new SolidBrush(ForeColor);
                    Font header_font = new Font("Microsoft Sans Serif", 8.25f);
                    float header_text_margin = (16 - header_font.GetHeight()) / 2;

                    e.Graphics.DrawString("Address", header_font, header_brush,
                                          left, top + header_text_margin);
                    // Each caption starts at the same x offset as its column below.
                    left += parent.m_address_field_width;
                    e.Graphics.DrawString("Memory", header_font, header_brush,
                                          left, top + header_text_margin);
                    left += parent.m_memory_field_width;
                    e.Graphics.DrawString("ASCII", header_font, header_brush,
                                          left, top + header_text_margin);
                    header_brush.Dispose();
                    header_font.Dispose();
                }
                top += 16;
                // Moving to first row in the display rectangle
                int i_row = 0;
                if (DisplayRectangle.Top < -16)
                {
                    // Skips rows scrolled fully out of view but keeps the partly visible top row;
                    // with Margin.Top 0, top is 16 and DisplayRectangle.Top = -100 gives (0 - 18 +
                    // 100) / 18 = 4, a row spanning screen y -12 to 6.
                    i_row = (int)(((16 - top) - row_height - DisplayRectangle.Top) / row_height);
                }
                top += i_row * row_height;

                // Draw memory
                for (int i = i_row * 8; i < parent.m_memory.Size; i += 8)
                {
                    // Stops at the first row whose top is below the visible client area, so only
                    // visible rows are formatted.
                    if (top + DisplayRectangle.Top > ClientSize.Height)
                        break;
                    left = Margin.Left;
                    // Addrss
                    String item = i.ToString("X4");
                    // Addresses always get four hex digits, also in the 256-byte internal memory.
                    e.Graphics.DrawString(item, Font, address_brush, left, top + text_margin);
                    left += parent.m_address_field_width;
                    // Hex Data
                    item = "";
                    // Builds the 23-character line "XX XX ... XX", the layout GetEditableAddress
                    // measures.
                    for (int j = 0; j < 8; j++)
                    {
                        item += parent.m_memory[i + j].ToString("X2");
                        if (j < 7)
                            item += " ";
                    }
                    e.Graphics.DrawString(item, Font, data_brush, left, top + text_margin);
                    left += parent.m_memory_field_width;
                    // Ascii Data
                    item = "";
                    for (int j = 0; j < 8; j++)
                    {
                        // Bytes 0x20 to 0x7F are shown as their character and every other byte as
                        // a middle dot, so the ASCII column always holds eight characters.
                        if (parent.m_memory[i + j] >= 0x20 &&
                            parent.m_memory[i + j] < 0x80)
                            item += ((Char)parent.m_memory[i + j]).ToString();
                        else
                            item += "·";
                    }
                    e.Graphics.DrawString(item, Font, ascii_brush, left, top + text_margin);

                    top += row_height;
                }
                address_brush.Dispose();
                data_brush.Dispose();
                ascii_brush.Dispose();
            }

        }
    }
}
