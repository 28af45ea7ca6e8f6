/*
 * Copies a block of bytes from one of the MCU's three memories (Code, IData, XData, chosen by
 * combo index 0 to 2) to another, using a source address, destination address and size typed in
 * hex. Each text box's Validating handler parses its value into the m_ fields and clamps addresses
 * to the chosen memory, and changing a memory re-clamps them. UpdateUI writes the stored values
 * back as hex and moves two DisplayBar controls that show each range as a fraction of its memory.
 * OK checks both ranges, can trim the copy to what fits, then copies byte by byte.
 */
namespace Tiny8051.Dialogs
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Tiny8051.Mcu8051;

    public class MoveMemoryDialog : Form
    {
        /// <summary>
        /// The memory currently picked in Cmb_Dest; it stays null until the first selection event,
        /// and UpdateUI must not run before then.
        /// </summary>
        private MemoryIndexer m_dest_memory;
        private int m_dest_address;
        private int m_size;
        private MemoryIndexer m_src_memory;
        private int m_src_address;
        private Mcu8051 m_mcu;
        private IContainer components;
        private DisplayBar Bar_Src;
        private Button Btn_Ok;
        private Button Btn_Cancel;
        private Label label2;
        private Label label1;
        private ComboBox Cmb_Dest;
        private ComboBox Cmb_Src;
        private DisplayBar Bar_Dest;
        private Label label5;
        private Label label4;
        private TextBox Edt_Size;
        private TextBox Edt_DestAddr;
        private TextBox Edt_SrcAddr;

        /// <summary>
        /// Both SelectedIndex assignments fire the selection handlers, which set both memories.
        /// AdjustRanges skips UpdateUI until the second one is set, so the explicit UpdateUI call
        /// has to stay after them.
        /// </summary>
        public MoveMemoryDialog(Mcu8051 mcu)
        {
            this.InitializeComponent();
            this.m_mcu = mcu;
            this.m_src_address = 0;
            this.m_dest_address = 0;
            this.m_size = 0;
            Cmb_Src.SelectedIndex = 0;
            Cmb_Dest.SelectedIndex = 0;
            this.UpdateUI();
        }

        private void OnClickOk(object sender, EventArgs e)
        {
            // The result is set only on the paths that close the dialog: setting it on a modal
            // dialog closes it (under Mono at once).
            // Ranges may run past the end because the validators clamp only the start address,
            // never start plus size.
            if ((((long)this.m_src_address + this.m_size) > this.m_src_memory.Size) ||
                (((long)this.m_dest_address + this.m_size) > this.m_dest_memory.Size))
            {
                // Yes copies only the part that fits, No keeps the dialog open for editing, Cancel
                // closes it with nothing copied.
                DialogResult answer = MessageBox.Show(
                    "Out of range! Ignore invalid regions?",
                    "Move Memory", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                if (answer == DialogResult.Cancel)
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    return;
                }
                if (answer == DialogResult.No)
                {
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
            // Trims the count to what fits in both memories. For example, with a 0x100-byte source
            // at 0xF0, size 0x20 and a destination with room, it is Min(0x100 - 0xF0, 0x20) =
            // 0x10. A size of 0 copies nothing.
            int count = Math.Min(
                ((long)this.m_src_address + this.m_size) >= this.m_src_memory.Size ? (this.m_src_memory.Size - this.m_src_address) : this.m_size,
                ((long)this.m_dest_address + this.m_size) >= this.m_dest_memory.Size ? (this.m_dest_memory.Size - this.m_dest_address) : this.m_size);
            // Copies one byte at a time, downward when the destination lies above the source, so
            // within one memory no byte is overwritten before it is read.
            for (int i = 0; i < count; i++)
            {
                // For example, with source 0x10, destination 0x12 and count 4, j runs 3, 2, 1, 0,
                // so byte 0x13 lands at 0x15 before 0x13 is itself written.
                int j = (this.m_dest_address > this.m_src_address) ? count - 1 - i : i;
                this.m_dest_memory[this.m_dest_address + j] =
                this.m_src_memory[this.m_src_address + j];
            }
            this.Close();
        }

        private void OnClickCancel(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Re-shows the stored values, so a rejected entry in a text box reverts to the last good
        /// value. Each bar runs from address/Size to that plus size/Size. For example, address 0x80
        /// and size 0x100 in a 0x100-byte memory give 0.5 to 1.5, and an End above 1 paints the bar
        /// red.
        /// </summary>
        private void UpdateUI()
        {
            this.Edt_SrcAddr.Text = this.m_src_address.ToString("X");
            this.Edt_DestAddr.Text = this.m_dest_address.ToString("X");
            this.Edt_Size.Text = this.m_size.ToString("X");

            this.Bar_Src.Start =
                ((float)this.m_src_address) / this.m_src_memory.Size;
            this.Bar_Src.End =
                this.Bar_Src.Start +
                ((float)this.m_size) / this.m_src_memory.Size;

            this.Bar_Dest.Start =
                ((float)this.m_dest_address) / this.m_dest_memory.Size;
            this.Bar_Dest.End =
                this.Bar_Dest.Start +
                ((float)this.m_size) / this.m_dest_memory.Size;

            this.Bar_Src.Invalidate();
            this.Bar_Dest.Invalidate();
        }

        /// <summary>
        /// After a memory change, pulls an address that no longer fits down to that memory's last
        /// index. The null checks cover the constructor, where the source handler runs before any
        /// destination exists.
        /// </summary>
        private void AdjustRanges()
        {
            if (this.m_src_memory != null && this.m_src_address >= this.m_src_memory.Size)
            {
                this.m_src_address = this.m_src_memory.Size - 1;
            }
            if (this.m_dest_memory != null && this.m_dest_address >= this.m_dest_memory.Size)
            {
                this.m_dest_address = this.m_dest_memory.Size - 1;
            }

            if (this.m_src_memory != null && this.m_dest_memory != null)
            {
                this.UpdateUI();
            }
        }

        /// <summary>
        /// Also wired to the combo's Click event, so clicking re-reads the selection. An index
        /// outside 0 to 2 leaves the memory unchanged.
        /// </summary>
        private void OnSelectSrcMemory(object sender, EventArgs e)
        {
            switch (Cmb_Src.SelectedIndex)
            {
                case 0: this.m_src_memory = m_mcu.Code; break;
                case 1: this.m_src_memory = m_mcu.IData; break;
                case 2: this.m_src_memory = m_mcu.XData; break;
            }
            this.AdjustRanges();
        }

        private void OnSelectDestMemory(object sender, EventArgs e)
        {
            switch (Cmb_Dest.SelectedIndex)
            {
                case 0: this.m_dest_memory = m_mcu.Code; break;
                case 1: this.m_dest_memory = m_mcu.IData; break;
                case 2: this.m_dest_memory = m_mcu.XData; break;
            }
            this.AdjustRanges();
        }

        /// <summary>
        /// Convert.ToUInt32 with base 16 throws on non-hex text or values over 32 bits. The catch
        /// then leaves m_src_address as it was. e.Cancel is never set, so focus moves on either
        /// way.
        /// </summary>
        private void OnValidateSrcAddress(object sender, CancelEventArgs e)
        {
            try
            {
                uint address = Convert.ToUInt32(this.Edt_SrcAddr.Text, 16);
                if (address >= this.m_src_memory.Size)
                {
                    address = (uint)(this.m_src_memory.Size - 1);
                }
                this.m_src_address = (int)address;
            }
            catch
            {
                MessageBox.Show("Invalid source address!", "Move Memory", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            this.UpdateUI();
        }

        /// <summary>
        /// Same parse and clamp as the source address, checked against the destination memory.
        /// </summary>
        private void OnValidateDestAddress(object sender, CancelEventArgs e)
        {
            try
            {
                uint address = Convert.ToUInt32(this.Edt_DestAddr.Text, 16);
                if (address >= this.m_dest_memory.Size)
                {
                    address = (uint)(this.m_dest_memory.Size - 1);
                }
                this.m_dest_address = (int)address;
            }
            catch
            {
                MessageBox.Show("Invalid destination address!", "Move Memory", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            this.UpdateUI();
        }

        /// <summary>
        /// Size has no upper bound here but int.MaxValue, so it never turns negative on the cast.
        /// </summary>
        private void OnValidateSize(object sender, CancelEventArgs e)
        {
            try
            {
                uint size = Convert.ToUInt32(this.Edt_Size.Text, 16);
                this.m_size = (int)Math.Min(size, (uint)int.MaxValue);
            }
            catch
            {
                MessageBox.Show("Invalid size!", "Move Memory", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            this.UpdateUI();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Btn_Cancel is both the form's CancelButton and carries
        /// DialogResult.Cancel, so Escape closes the dialog. Btn_Ok is the AcceptButton, so Enter
        /// runs OnClickOk.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MoveMemoryDialog));
            GroupBox groupBox1 = new GroupBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.Cmb_Dest = new ComboBox();
            this.Cmb_Src = new ComboBox();
            GroupBox groupBox2 = new GroupBox();
            this.label5 = new Label();
            this.label4 = new Label();
            Label label3 = new Label();
            this.Edt_Size = new TextBox();
            this.Edt_DestAddr = new TextBox();
            this.Edt_SrcAddr = new TextBox();
            this.Btn_Ok = new Button();
            this.Btn_Cancel = new Button();
            this.Bar_Dest = new DisplayBar();
            this.Bar_Src = new DisplayBar();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            this.SuspendLayout();
            groupBox1.Controls.Add(this.label2);
            groupBox1.Controls.Add(this.label1);
            groupBox1.Controls.Add(this.Cmb_Dest);
            groupBox1.Controls.Add(this.Cmb_Src);
            groupBox1.Location = new Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(294, 73);
            groupBox1.TabIndex = 6;
            groupBox1.TabStop = false;
            groupBox1.Text = "Location";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 49);
            this.label2.Name = "label2";
            this.label2.Size = new Size(63, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Destrination";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Source";
            this.Cmb_Dest.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Dest.FormattingEnabled = true;
            this.Cmb_Dest.Items.AddRange(new object[] { "Program Memory", "Internal Data Memory", "External Data Memory" });
            this.Cmb_Dest.Location = new Point(75, 46);
            this.Cmb_Dest.Name = "Cmb_Dest";
            this.Cmb_Dest.Size = new Size(213, 21);
            this.Cmb_Dest.TabIndex = 1;
            this.Cmb_Dest.SelectedIndexChanged += new EventHandler(this.OnSelectDestMemory);
            this.Cmb_Dest.Click += new EventHandler(this.OnSelectDestMemory);
            this.Cmb_Src.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Src.FormattingEnabled = true;
            this.Cmb_Src.Items.AddRange(new object[] { "Program Memory", "Internal Data Memory", "External Data Memory" });
            this.Cmb_Src.Location = new Point(75, 19);
            this.Cmb_Src.Name = "Cmb_Src";
            this.Cmb_Src.Size = new Size(213, 21);
            this.Cmb_Src.TabIndex = 0;
            this.Cmb_Src.SelectedIndexChanged += new EventHandler(this.OnSelectSrcMemory);
            this.Cmb_Src.Click += new EventHandler(this.OnSelectSrcMemory);
            groupBox2.Controls.Add(this.label5);
            groupBox2.Controls.Add(this.label4);
            groupBox2.Controls.Add(label3);
            groupBox2.Controls.Add(this.Edt_Size);
            groupBox2.Controls.Add(this.Edt_DestAddr);
            groupBox2.Controls.Add(this.Edt_SrcAddr);
            groupBox2.Location = new Point(12, 91);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(294, 98);
            groupBox2.TabIndex = 8;
            groupBox2.TabStop = false;
            groupBox2.Text = "Range";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(6, 74);
            this.label5.Name = "label5";
            this.label5.Size = new Size(27, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Size";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(6, 48);
            this.label4.Name = "label4";
            this.label4.Size = new Size(104, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Destrination Address";
            label3.AutoSize = true;
            label3.Location = new Point(6, 22);
            label3.Name = "label3";
            label3.Size = new Size(82, 13);
            label3.TabIndex = 3;
            label3.Text = "Source Address";
            this.Edt_Size.Location = new Point(116, 71);
            this.Edt_Size.Name = "Edt_Size";
            this.Edt_Size.Size = new Size(172, 20);
            this.Edt_Size.TabIndex = 2;
            this.Edt_Size.Validating += new CancelEventHandler(this.OnValidateSize);
            this.Edt_DestAddr.Location = new Point(116, 45);
            this.Edt_DestAddr.Name = "Edt_DestAddr";
            this.Edt_DestAddr.Size = new Size(172, 20);
            this.Edt_DestAddr.TabIndex = 1;
            this.Edt_DestAddr.Validating += new CancelEventHandler(this.OnValidateDestAddress);
            this.Edt_SrcAddr.Location = new Point(116, 19);
            this.Edt_SrcAddr.Name = "Edt_SrcAddr";
            this.Edt_SrcAddr.Size = new Size(172, 20);
            this.Edt_SrcAddr.TabIndex = 0;
            this.Edt_SrcAddr.Validating += new CancelEventHandler(this.OnValidateSrcAddress);
            this.Btn_Ok.Location = new Point(57, 257);
            this.Btn_Ok.Name = "Btn_Ok";
            this.Btn_Ok.Size = new Size(75, 23);
            this.Btn_Ok.TabIndex = 4;
            this.Btn_Ok.Text = "OK";
            this.Btn_Ok.UseVisualStyleBackColor = true;
            this.Btn_Ok.Click += new EventHandler(this.OnClickOk);
            this.Btn_Cancel.DialogResult = DialogResult.Cancel;
            this.Btn_Cancel.Location = new Point(186, 257);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new Size(75, 23);
            this.Btn_Cancel.TabIndex = 5;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new EventHandler(this.OnClickCancel);
            this.Bar_Dest.End = 1f;
            this.Bar_Dest.Location = new Point(12, 226);
            this.Bar_Dest.Name = "Bar_Dest";
            this.Bar_Dest.Size = new Size(294, 25);
            this.Bar_Dest.Start = 0f;
            this.Bar_Dest.TabIndex = 7;
            this.Bar_Src.End = 1f;
            this.Bar_Src.Location = new Point(12, 195);
            this.Bar_Src.Name = "Bar_Src";
            this.Bar_Src.Size = new Size(294, 25);
            this.Bar_Src.Start = 0f;
            this.Bar_Src.TabIndex = 3;
            this.AcceptButton = this.Btn_Ok;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Btn_Cancel;
            this.ClientSize = new Size(318, 286);
            this.Controls.Add(groupBox2);
            this.Controls.Add(this.Bar_Dest);
            this.Controls.Add(groupBox1);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_Ok);
            this.Controls.Add(this.Bar_Src);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MoveMemoryDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Move Memory";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Draws a sunken frame with a smaller bar inside it, placed by Start and End as fractions
        /// of the frame width.
        /// </summary>
        internal class DisplayBar : UserControl
        {
            private float m_start;
            /// <summary>
            /// Starts at 1 so an unset bar fills the whole frame.
            /// </summary>
            private float m_end = 1f;

            public DisplayBar()
            {
                this.InitializeComponent();
                // ResizeRedraw repaints the whole bar on resize, since the inner bar's position
                // scales with the width.
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.UpdateStyles();
            }

            /// <summary>
            /// Blends each channel linearly and truncates. For example, red 0x80 toward white at
            /// weight 0.25 gives 128 + 0.25 * 127 = 159. Alpha is not carried over, so callers
            /// reapply it.
            /// </summary>
            private Color InterpolateColors(Color a, Color b, float weight)
            {
                return Color.FromArgb(
                    (int)(a.R + weight * (b.R - a.R)),
                    (int)(a.G + weight * (b.G - a.G)),
                    (int)(a.B + weight * (b.B - a.B))
                );
            }

            /// <summary>
            /// Fills the rectangle inset by one pixel with a horizontal gradient from the colour to
            /// 90% of it. It then draws a bevel: lighter top and left edges, darker right and
            /// bottom edges. The fill is skipped when the inset has no width.
            /// </summary>
            private void ShadedRect(Graphics g, Color color, Rectangle rect)
            {
                Color light_color = Color.FromArgb(color.A, this.InterpolateColors(color, Color.White, 0.25f));
                Color dark_color = Color.FromArgb(color.A, this.InterpolateColors(color, Color.Black, 0.25f));
                Color middle_color = Color.FromArgb(color.A, (int)(color.R * 0.9), (int)(color.G * 0.9), (int)(color.B * 0.9));
                Rectangle rect2 = new Rectangle();
                rect2.X = rect.X + 1;
                rect2.Y = rect.Y + 1;
                rect2.Width = rect.Width - 2;
                rect2.Height = rect.Height - 2;
                if (rect2.Width > 0)
                {
                    LinearGradientBrush brush = new LinearGradientBrush(rect2, color, middle_color, LinearGradientMode.Horizontal);
                    g.FillRectangle(brush, rect2);
                    brush.Dispose();
                }
                Pen pen = new Pen(light_color);
                Pen pen2 = new Pen(dark_color);
                g.DrawLine(pen, rect.X, rect.Y + (rect.Height - 1), rect.X, rect.Y);
                g.DrawLine(pen, rect.X + (rect.Width - 1), rect.Y, rect.X, rect.Y);
                g.DrawLine(pen2, rect.X + (rect.Width - 1), rect.Y + 1, rect.X + (rect.Width - 1), rect.Y + (rect.Height - 1));
                g.DrawLine(pen2, rect.X + (rect.Width - 1), rect.Y + (rect.Height - 1), rect.X + 1, rect.Y + (rect.Height - 1));
                pen.Dispose();
                pen2.Dispose();
            }

            private void InitializeComponent()
            {
                this.SuspendLayout();
                this.AutoScaleDimensions = new SizeF(6f, 13f);
                this.AutoScaleMode = AutoScaleMode.Inherit;
                this.Name = "DisplayBar";
                this.Size = new Size(497, 224);
                this.ResumeLayout(false);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                Graphics g = e.Graphics;
                // One pixel is taken off width and height so the bevel's right and bottom lines
                // fall inside the client area.
                Rectangle rect = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
                this.ShadedRect(g, SystemColors.ControlDark, rect);
                int width = rect.Width - 4;
                // For example, with client width 294, width is 289. Start 0.5 gives (int)(0.5 *
                // 287) = 143 and End 0.75 gives 216, so the bar sits at x 145 and is 73 wide.
                int start_pos = (int)(this.m_start * (width - 2));
                int end_pos = (int)(this.m_end * width);
                Rectangle rect2 = new Rectangle();
                rect2.X = 2 + start_pos;
                rect2.Y = rect.Y + 2;
                rect2.Width = end_pos - start_pos;
                rect2.Height = rect.Height - 4;
                // A zero-size range still shows as a 4-pixel sliver.
                if (rect2.Width < 4)
                {
                    rect2.Width = 4;
                }
                Color red = Color.FromArgb(0xc0, 0xff, 0x80, 0x80);
                // A translucent red marks a range that runs past the end of its memory.
                this.ShadedRect(g, (this.m_end > 1f) ? red : SystemColors.Control, rect2);
            }

            public float Start
            {
                get
                {
                    return this.m_start;
                }
                set
                {
                    // Kept within 0 to 1, so the bar always begins inside the frame.
                    if (value > 1f)
                    {
                        this.m_start = 1f;
                    }
                    else if (value < 0f)
                    {
                        this.m_start = 0f;
                    }
                    else
                    {
                        this.m_start = value;
                    }
                    this.Invalidate();
                }
            }

            public float End
            {
                get
                {
                    return this.m_end;
                }
                set
                {
                    // Only negatives are clamped; values above 1 are kept so OnPaint can colour an
                    // overflowing range red.
                    if (value < 0f)
                    {
                        this.m_end = 0f;
                    }
                    else
                    {
                        this.m_end = value;
                    }
                    this.Invalidate();
                }
            }
        }
    }
}
