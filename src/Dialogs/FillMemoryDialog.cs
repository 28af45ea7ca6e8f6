/*
 * Dialog that collects a memory kind, an address range and a byte value for filling memory, and
 * draws the chosen range as a bar. The state lives in the m_ fields. The radio buttons set the
 * memory kind and its size. Each text box's Validating handler parses hex input and re-clamps
 * start, end and size against one another, then UpdateValues writes all four values back as hex
 * and moves the bar. The caller reads MemoryType, Start, FillSize and Filler after ShowDialog
 * returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Tiny8051.Mcu8051;

namespace Tiny8051.Dialogs
{
	/// <summary>
	/// Summary description for FillMemoryDialog.
	/// </summary>
	public partial class FillMemoryDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Read-only views of the working fields. There is no getter for m_end, since the handlers
		/// keep it equal to m_start + m_size.
		/// </summary>
		public MemoryType MemoryType { get { return m_memory_type; } }
		public int Start { get { return m_start; } }
		public int FillSize { get { return m_size; } }
		public int Filler { get { return m_filler; } }

		/// <summary>
		/// m_end is exclusive (one past the last address), so the range 0 to 0x10000 covers the
		/// whole 64 KiB space.
		/// </summary>
		internal MemoryType m_memory_type;
		/// <summary>
		/// Upper bound of the selected memory. It is used both for clamping the range and as the
		/// scale for the bar.
		/// </summary>
		internal int m_memory_size;
		internal int m_start;
		internal int m_end;
		internal int m_size;
		internal int m_filler;

		public FillMemoryDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // The defaults select code memory, the full range and filler 0. UpdateValues then
            // replaces the designer's "0" texts with these values.
            m_memory_type = MemoryType.Code;
            m_memory_size = 0x10000;
            m_start = 0;
            m_end = 0x10000;
            m_size = 0x10000;
            m_filler = 0;

            UpdateValues();
		}

		#region Events

        /// <summary>
        /// Shared Click handler for the three radio buttons. It picks the memory size from
        /// whichever button is checked (0x100 for internal, 0x10000 otherwise), then pulls the
        /// range inside that size.
        /// </summary>
        private void OnSelectMemory(Object sender, EventArgs e)
        {
            if (CodeRadio.Checked) {
                m_memory_type = MemoryType.Code;
                m_memory_size = 0x10000;
            } else if (InternalRadio.Checked) {
                m_memory_type = MemoryType.IData;
                m_memory_size = 0x100;
            } else {
                m_memory_type = MemoryType.XData;
                m_memory_size = 0x10000;
            }

            // Example: switching from code memory with start 0x200 to internal memory gives start
            // 0xFF, end 0x100 and size 1.
            if (m_start >= m_memory_size) {
                m_start = m_memory_size - 1;
                m_end = m_memory_size;
                m_size = 1;
            }

            // Example: start 0x10 and end 0x1000, on switching to internal memory, become end
            // 0x100 and size 0xF0.
            if (m_end > m_memory_size) {
                m_end = m_memory_size;
                m_size = m_end - m_start;
            }

            UpdateValues();            
        }

        /// <summary>
        /// Every handler ends here, so the boxes always show the clamped values rather than what
        /// was typed. Values are written as uppercase hex with no prefix.
        /// </summary>
        private void UpdateValues()
        {
            Edt_Start.Text = m_start.ToString("X");
            Edt_End.Text = m_end.ToString("X");
            Edt_Size.Text = m_size.ToString("X");
            Edt_Filler.Text = m_filler.ToString("X");

            // The bar takes fractions of the memory size. Example: start 0x40 and end 0x80 in
            // internal memory give 0.25 and 0.5.
            Display_Bar.Start = (float)m_start / m_memory_size;
            Display_Bar.End = (float)m_end / m_memory_size;
            Display_Bar.Invalidate();
        }

        /// <summary>
        /// e.Cancel is never set, so focus always leaves the box. Input is parsed as hex, and an
        /// unparsable value shows a warning and the box goes back to the stored values.
        /// </summary>
        private void OnValidateStart(Object sender, CancelEventArgs e)
        {
            try {
                Int32 new_start = Convert.ToInt32(Edt_Start.Text, 16);

                // Start is capped at the last address. The current size is kept if it still fits;
                // otherwise it is trimmed to reach the end of memory. Example: in internal memory
                // with size 0x20, typing start 0xF0 gives size 0x10 and end 0x100.
                if (new_start >= m_memory_size) {
                    new_start = m_memory_size - 1;
                }

                m_start = new_start;                

                if (m_start + m_size > m_memory_size) {
                    m_size = m_memory_size - m_start;
                }

                m_end = m_start + m_size;
            } catch {
                MessageBox.Show(this, "Invalid address!", "Start Address", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            UpdateValues();
        }

        /// <summary>
        /// End is capped at the memory size. If end falls below start, start moves down to meet it,
        /// so the size becomes zero. Example: with start 0x50, typing end 0x30 gives start 0x30 and
        /// size 0.
        /// </summary>
        private void OnValidateEnd(Object sender, CancelEventArgs e)
        {
            try {
                Int32 new_end = Convert.ToInt32(Edt_End.Text, 16);

                if (new_end > m_memory_size) {
                    new_end = m_memory_size;
                }

                m_end = new_end;

                if (m_end < m_start) {
                    if (m_end == m_memory_size) {
                        m_start = m_end - 1;
                    } else {
                        m_start = m_end;
                    }
                }

                m_size = m_end - m_start;   
            } catch {
                MessageBox.Show(this, "Invalid address!", "End Address", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            UpdateValues();
        }

        /// <summary>
        /// Changing the size keeps the start fixed and moves the end. Example: in code memory with
        /// start 0xFF00, typing size 0x200 gives size 0x100 and end 0x10000.
        /// </summary>
        private void OnValidateSize(Object sender, CancelEventArgs e)
        {
            try {
                Int32 new_size = Convert.ToInt32(Edt_Size.Text, 16);

                if (m_start + new_size >= m_memory_size) {
                    new_size = m_memory_size - m_start;
                }

                m_size = new_size;
                m_end = m_start + m_size;
            } catch {
                MessageBox.Show(this, "Invalid address!", "Start Address", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            UpdateValues();
        }

        /// <summary>
        /// The filler is a single byte, so parsed values above 0xFF are cut to 0xFF.
        /// </summary>
        private void OnValidateFiller(Object sender, CancelEventArgs e)
        {
            try {
                Int32 filler_value = Convert.ToInt32(Edt_Filler.Text, 16);

                if (filler_value > 0xFF) {
                    filler_value = 0xFF;
                }

                m_filler = filler_value;
            } catch {
                MessageBox.Show(this, "Invalid address!", "Start Address", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            UpdateValues();
        }

        /// <summary>
        /// Setting OK before closing makes ShowDialog report OK, which tells the caller to read the
        /// properties.
        /// </summary>
        private void OnClickOk(Object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnClickCancel(Object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
		#endregion

        /// <summary>
        /// Owner-drawn bar made of a sunken frame and an inner block spanning Start to End. Both
        /// values are fractions clamped to 0..1, and setting either one repaints the bar.
        /// </summary>
        internal class DisplayBar : UserControl
        {
            private float m_start;
            public float Start
            {
                get {
                    return m_start;
                }
                set 
                {
                    if (value > 1.0F) {
                        m_start = 1.0F;
                    } else if (value < 0) {
                        m_start = 0.0F;
                    } else {
                        m_start = value;
                    }

                    Invalidate();
                }
            }

            /// <summary>
            /// Defaults to 1, so a new bar shows the block across the full width.
            /// </summary>
            private float m_end = 1;
            public float End
            {
                get
                {
                    return m_end;
                }
                set
                {
                    if (value > 1.0F)
                    {
                        m_end = 1.0F;
                    }
                    else if (value < 0)
                    {
                        m_end = 0.0F;
                    }
                    else
                    {
                        m_end = value;
                    }

                    Invalidate();
                }
            }

    #region Component Designer generated code
            /// <summary> 
            /// Required method for Designer support - do not modify 
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                this.SuspendLayout();
                // 
                // DisplayBar
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
                this.Name = "DisplayBar";
                this.Size = new System.Drawing.Size(497, 224);
                this.ResumeLayout(false);

            }
    #endregion

            public DisplayBar()
            {
                InitializeComponent();

                // Double buffering, user paint and painting only in WM_PAINT keep the bar from
                // flickering. ResizeRedraw repaints the whole bar whenever its size changes.
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                UpdateStyles();
            }

            /// <summary>
            /// Blends each RGB channel linearly: weight 0 gives a, weight 1 gives b. Alpha is
            /// dropped here and ShadedRect puts it back. Example: red 100 blended toward white at
            /// 0.25 gives 100 + 0.25 * 155 = 138 after truncation.
            /// </summary>
            private Color InterpolateColors(Color a, Color b, Single weight)
            {
                return Color.FromArgb(
                    (Int32)(a.R + weight * (b.R - a.R)),
                    (Int32)(a.G + weight * (b.G - a.G)),
                    (Int32)(a.B + weight * (b.B - a.B)));
            }

            /// <summary>
            /// Fills the inside (rect less one pixel on each side) with a horizontal gradient from
            /// the color to 90% of it. It then draws light top and left edges and dark right and
            /// bottom edges.
            /// </summary>
            private void ShadedRect(Graphics g, Color color, Rectangle rect)
            {
                Color light_color = Color.FromArgb(color.A, InterpolateColors(color, Color.White, 0.25F));
                Color dark_color = Color.FromArgb(color.A, InterpolateColors(color, Color.Black, 0.25F));

                Color middle_color = Color.FromArgb(
                    color.A,
                    (Int32)(0.9 * color.R),
                    (Int32)(0.9 * color.G),
                    (Int32)(0.9 * color.B));                            
                Rectangle rect2 = new Rectangle();
                rect2.X = rect.X + 1;
                rect2.Y = rect.Y + 1;
                rect2.Width = rect.Width - 2;
                rect2.Height = rect.Height - 2;

                // A gradient brush cannot be built on a zero-width rectangle, so the fill is
                // skipped for rectangles two pixels wide or less.
                if (rect2.Width > 0)
                {
                    LinearGradientBrush brush = new LinearGradientBrush(rect2, color, middle_color, LinearGradientMode.Horizontal);
                    g.FillRectangle(brush, rect2);
                    brush.Dispose();
                }

                Pen pen = new Pen(light_color);
                Pen pen2 = new Pen(dark_color);

                // Draw the edges
                g.DrawLine(pen,
                           rect.X, rect.Y + rect.Height - 1,
                           rect.X, rect.Y);
                g.DrawLine(pen,
                           rect.X + rect.Width - 1, rect.Y,
                           rect.X, rect.Y);

                g.DrawLine(pen2,
                           rect.X + rect.Width - 1, rect.Y + 1,
                           rect.X + rect.Width - 1, rect.Y + rect.Height - 1);
                g.DrawLine(pen2,
                           rect.X + rect.Width - 1, rect.Y + rect.Height - 1,
                           rect.X + 1 , rect.Y + rect.Height - 1);
                pen.Dispose();
                pen2.Dispose();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);

                Graphics g = e.Graphics;
                // The frame is the client area less one pixel, so its right and bottom edge lines
                // fall inside the control.
                Rectangle r = new Rectangle(ClientRectangle.X,
                                            ClientRectangle.Y,
                                            ClientRectangle.Width - 1,
                                            ClientRectangle.Height - 1);
                ShadedRect(g, SystemColors.ControlDark, r);
                

                // The track for the block is 4 px narrower than the frame, and start is scaled on
                // 2 px less than end. Example: a 294 px control gives r.Width 293 and max_width
                // 289. Start 0.25 and End 0.5 then give start_pos 71 and end_pos 144, so the block
                // sits at x 73 with width 73.
                Int32 max_width = r.Width - 4;
                Int32 start_pos = (Int32)(m_start * (max_width - 2));
                Int32 end_pos = (Int32)(m_end * (max_width));

                Rectangle current = new Rectangle();
                current.X = 2 + start_pos;
                current.Y = r.Y + 2;
                current.Width = (end_pos - start_pos);
                current.Height = r.Height - 4;

                // A minimum width of 4 keeps an empty or very small range visible.
                if (current.Width < 4) {
                    current.Width = 4;
                }

                ShadedRect(g, SystemColors.Control, current);
            }
        }
    }
}
