/*
 * Base panel that owner-draws a register table with Name, Hex, Dec, Binary and ASCII columns.
 * OnPaintBackground shades the name column and header row, and OnPaint writes the column headings.
 * OnPaint then passes the y just below the header to the virtual CustomPaint, where subclasses
 * draw rows with DrawRegister or DrawRegister16. The returned y sets the scroll height. Editing is
 * gated by the virtual CanEdit, which is false here, so the context menu and double-click do
 * nothing unless a subclass overrides CanEdit and Edit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Crownwood.Magic.Docking;
using Tiny8051.Mcu8051;

namespace Tiny8051.Controls
{
	public class RegistersPanel : UserControl
	{
		protected Mcu8051.Mcu8051 m_mcu;
		protected Content m_content;

		/// <summary>
		/// One brush per column; the header brush takes the control's ForeColor at the time
		/// InitializeData runs.
		/// </summary>
		protected Brush m_header_brush;
		protected Brush m_hex_brush;
		protected Brush m_dec_brush;
		protected Brush m_bin_brush;
		protected Brush m_ascii_brush;

		/// <summary>
		/// Pixel metrics shared by painting; the five column widths add up to 42+32+40+72+32 = 218.
		/// </summary>
		protected int m_header_row_height;
		protected int m_header_col_width;
		protected int m_row_height;
		protected int m_hex_data_width;
		protected int m_dec_data_width;
		protected int m_bin_data_width;
		protected int m_ascii_data_width;

		protected Font m_header_font;
		protected Font m_data_font;
		/// <summary>
		/// Vertical insets that centre text in its row, computed once in InitializeData from the
		/// font heights.
		/// </summary>
		protected float m_column_header_text_offset;
		protected float m_header_text_offset;
		protected float m_data_text_offset;

		/// <summary>
		/// Client coordinates of the last mouse click of any button, recorded before the context
		/// menu opens so Edit can tell which row was hit.
		/// </summary>
		protected Point m_click_point;

		private System.ComponentModel.IContainer components;
		private ContextMenuStrip CtxMnu;
		private ToolStripMenuItem CtxMnu_EditValue;

		#region Properties
			public Content Content 
			{
				get { return m_content; }
			}
		#endregion
		
		#region CTOR/DTOR
			public RegistersPanel(string name, Mcu8051.Mcu8051 mcu, Content content)
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				m_mcu = mcu;
				m_content = content;
				m_content.Title = name;
				m_content.FullTitle = name;
				m_content.Control = this;
			
				// ResizeRedraw repaints the whole control on resize, and the double-buffer and
				// user-paint styles draw everything off-screen to avoid flicker.
				this.SetStyle(ControlStyles.ResizeRedraw, true);
				this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
				this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
				this.SetStyle(ControlStyles.UserPaint, true);
				this.UpdateStyles();
				// Runs after InitializeComponent so Font and ForeColor already hold their final
				// values.
				InitializeData();
			}
		#endregion

		#region Methods
			private void InitializeData()
			{
				m_header_brush = new SolidBrush(this.ForeColor);
				m_hex_brush = new SolidBrush(Color.DarkGreen);
				m_dec_brush = new SolidBrush(Color.DarkViolet);
				m_bin_brush = new SolidBrush(Color.DarkRed);
				m_ascii_brush = new SolidBrush(Color.DarkBlue);

				m_header_row_height = 16;
				m_header_col_width = 42;
				m_row_height = 18;
				m_hex_data_width = 32;
				m_dec_data_width = 40;
				m_bin_data_width = 72;
				m_ascii_data_width = 32;

				// The header font is the control's own Font; the data font is fixed-width so hex
				// and binary digits line up from row to row.
				m_header_font = this.Font;
				m_data_font = new Font("Courier New", 8.25f);

				// For example, if a font's GetHeight returns 14, its text starts (18 - 14) / 2 = 2
				// pixels down in an 18-pixel row.
				m_column_header_text_offset = (m_header_row_height - m_header_font.GetHeight()) / 2.0f;
				m_header_text_offset = (m_row_height  - m_header_font.GetHeight()) / 2.0f;
				m_data_text_offset = (m_row_height - m_data_font.GetHeight()) / 2.0f;
			}
		#endregion

		#region Painting
			/// <summary>
			/// Fills the name column with a horizontal gradient over the full height, then the
			/// header row with a vertical gradient over the full width. The corner cell is then
			/// filled solid and overlaid with two fading gradients, so it blends both directions.
			/// </summary>
			protected override void OnPaintBackground(PaintEventArgs e)
			{
				base.OnPaintBackground (e);

				Graphics g = e.Graphics;
				Rectangle rc;
				LinearGradientBrush gb;

				// Background is drawn in display coordinates so the shaded name column and header
				// row scroll with the content.
				// Mono hands the Graphics over already shifted by the scroll offset.
				g.ResetTransform();
				// DisplayRectangle's Left and Top are zero or negative once scrolled, so this
				// shift moves the drawing with the scroll position.
				g.TranslateTransform(this.DisplayRectangle.Left, this.DisplayRectangle.Top);
				
				rc = new Rectangle(0, 0, m_header_col_width, this.DisplayRectangle.Height);
				gb = new LinearGradientBrush(rc, SystemColors.ControlLightLight, SystemColors.Control, LinearGradientMode.Horizontal);
				g.FillRectangle(gb, rc);

				rc = new Rectangle(0, 0, this.DisplayRectangle.Width, m_header_row_height);
				gb = new LinearGradientBrush(rc, SystemColors.ControlLightLight, SystemColors.Control, LinearGradientMode.Vertical);
				g.FillRectangle(gb, rc);

				rc = new Rectangle(0, 0, m_header_col_width, m_header_row_height);
				g.FillRectangle(new SolidBrush(SystemColors.Control), rc);

				gb = new LinearGradientBrush(rc, Color.FromArgb(255, SystemColors.ControlLightLight), Color.FromArgb(0, SystemColors.ControlLightLight), LinearGradientMode.Vertical);
				g.FillRectangle(gb, rc);

				gb = new LinearGradientBrush(rc, Color.FromArgb(255, SystemColors.ControlLightLight), Color.FromArgb(0, SystemColors.ControlLightLight), LinearGradientMode.Horizontal);
				g.FillRectangle(gb, rc);
			}
			
			/// <summary>
			/// The shade is Control darkened to 90%, e.g. a channel of 240 becomes 216, and it
			/// fades in from fully transparent at the left edge.
			/// </summary>
			protected void ShadeRow(Graphics g, float x, float y)
			{
				Color shade = SystemColors.Control;
				shade = Color.FromArgb((int)(shade.R * 0.9), (int)(shade.G * 0.9), (int)(shade.B * 0.9));
				RectangleF rc = new RectangleF(x, y, this.DisplayRectangle.Width, m_row_height);
				LinearGradientBrush gb = new LinearGradientBrush(rc, Color.FromArgb(0, shade), Color.FromArgb(255, shade), LinearGradientMode.Horizontal);
				gb.WrapMode = WrapMode.TileFlipX;
				g.FillRectangle(gb, rc);
				gb.Dispose();
			}
			
			/// <summary>
			/// For 16-bit values only the name and four hex digits are drawn, e.g. 0x1234 gives
			/// "1234"; the Dec, Binary and ASCII columns stay empty.
			/// </summary>
			protected void DrawRegister16(Graphics g, string name, int value, float x, float y, bool shade)
			{
				if(shade)
				{
					ShadeRow(g, x, y);
				}
				
				g.DrawString(name, m_header_font, m_header_brush, x, y + m_header_text_offset);
				x += m_header_col_width;
				g.DrawString(value.ToString("X4"), m_data_font, m_hex_brush, x, y + m_data_text_offset);
			}

			protected void DrawRegister(Graphics g, string name, int value, float x, float y, bool shade)
			{
				if(shade)
				{
					ShadeRow(g, x, y);
				}

				g.DrawString(name, m_header_font, m_header_brush, x, y + m_header_text_offset);
				x += m_header_col_width;
				g.DrawString(value.ToString("X2"), m_data_font, m_hex_brush, x, y + m_data_text_offset);
				x += m_hex_data_width;
				// Pads the decimal text to three characters so it right-aligns in the fixed-width
				// font: 7 becomes "  7" and 42 becomes " 42".
				if(value < 10)
				{
					g.DrawString("  " + value.ToString(), m_data_font, m_dec_brush, x, y + m_data_text_offset);
				}
				else if(value < 100)
				{
					g.DrawString(" " + value.ToString(), m_data_font, m_dec_brush, x, y + m_data_text_offset);
				}
				else
				{
					g.DrawString(value.ToString(), m_data_font, m_dec_brush, x, y + m_data_text_offset);
				}
	
				x += m_dec_data_width;
				string bin = "";
				// Builds the bits most significant first, so 0xA5 gives "10100101"; only bits 7 to
				// 0 are shown.
				for(int i = 7; i >= 0; i--)
				{
					if((value & (1 << i)) != 0)
					{
						bin += "1";
					}
					else
					{
						bin += "0";
					}
				}
				g.DrawString(bin, m_data_font, m_bin_brush, x, y + m_data_text_offset);
				
				x += m_bin_data_width;
				// Only printable ASCII from 32 to 127 is drawn as a character; every other value
				// shows a middle dot.
				if(value >= 32 && value < 128)
				{
					g.DrawString(((char)value).ToString(), m_data_font, m_ascii_brush, x, y + m_data_text_offset);
				}
				else
				{
					g.DrawString("·", m_data_font, m_ascii_brush, x, y + m_data_text_offset);
				}
				
				x += m_ascii_data_width;
			}
			
			/// <summary>
			/// Hook for subclasses: x and y give the top-left of the first row below the header in
			/// translated coordinates, and the return value must be the y below the last row drawn.
			/// The base draws nothing.
			/// </summary>
			protected virtual float CustomPaint(Graphics g, float x, float y)
			{
				return y;
			}
			
			protected override void OnPaint(PaintEventArgs e)
			{
				base.OnPaint (e);
			
				Graphics g = e.Graphics;
				g.PageUnit = GraphicsUnit.Pixel;
				// The margin is added here but not in OnPaintBackground, so text is inset from the
				// shaded columns.
				// Mono hands the Graphics over already shifted by the scroll offset.
				g.ResetTransform();
				// Adds the margin here, unlike the background, so headings and rows sit inset from
				// the shaded areas.
				g.TranslateTransform(this.DisplayRectangle.Left + this.Margin.Left, this.DisplayRectangle.Top + this.Margin.Top);
				
				float x = 0;
				float y = 0;

				g.DrawString("Name", m_header_font, m_header_brush, x, y + m_column_header_text_offset);
				x += m_header_col_width;
				g.DrawString("Hex", m_header_font, m_header_brush, x, y + m_column_header_text_offset);
				x += m_hex_data_width;
				g.DrawString("Dec", m_header_font, m_header_brush, x, y + m_column_header_text_offset);
				x += m_dec_data_width;
				g.DrawString("Binary", m_header_font, m_header_brush, x, y + m_column_header_text_offset);
				x += m_bin_data_width;
				g.DrawString("ASCII", m_header_font, m_header_brush,x, y + m_column_header_text_offset);
				x += m_ascii_data_width;

				y += m_header_row_height;
			
				y = CustomPaint(g, 0, y);
				
				// Example: a header of 16 plus three 18-pixel rows gives y = 70, and with a Margin
				// of 3 on top and bottom the scroll height becomes 76. The width is fixed at 222.
				y += this.Margin.Size.Height;
				AutoScrollMinSize = new Size(222, (int)y);
			}
		#endregion
		
		#region Event Handling/Dispatch
			/// <summary>
			/// Both the context menu and double-click pass through this check, so returning false
			/// turns editing off entirely.
			/// </summary>
			protected virtual bool CanEdit()
			{
				return false;
			}

			protected virtual void Edit()
			{
			}

			/// <summary>
			/// Shared by the menu's Edit item and the control's DoubleClick event.
			/// </summary>
			private void OnEditRegister(object sender, System.EventArgs e)
			{
				if(CanEdit())
				{
					Edit();
				}
			}

			private void OnMouseClick(object sender, MouseEventArgs e)
			{
				m_click_point = new Point(e.X, e.Y);
				// Requiring a single click keeps the second click of a double-click from opening
				// the menu again.
				if(CanEdit() && e.Button == MouseButtons.Right && e.Clicks == 1)
				{
					CtxMnu.Show(this, m_click_point);
				}
			}
		#endregion

		#region Component Designer generated code

			protected override void Dispose( bool disposing )
			{
				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			
			#region Windows Form Designer generated code
			/// <summary>
			/// Required method for Designer support - do not modify
			/// the contents of this method with the code editor.
			/// </summary>
			private void InitializeComponent()
			{
				this.components = new System.ComponentModel.Container();
				this.CtxMnu = new ContextMenuStrip(this.components);
				this.CtxMnu_EditValue = new ToolStripMenuItem();
				this.CtxMnu.SuspendLayout();
				this.SuspendLayout();
				// 
				// CtxMnu
				// 
				this.CtxMnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.CtxMnu_EditValue});
				this.CtxMnu.Name = "CtxMnu";
				this.CtxMnu.Size = new System.Drawing.Size(109, 26);
				// 
				// CtxMnu_EditValue
				// 
				this.CtxMnu_EditValue.Image = global::Tiny8051.Properties.Resources.icon_auto_panel;
				this.CtxMnu_EditValue.Name = "CtxMnu_EditValue";
				this.CtxMnu_EditValue.Size = new System.Drawing.Size(108, 22);
				this.CtxMnu_EditValue.Text = "&Edit...";
				this.CtxMnu_EditValue.Click += new System.EventHandler(this.OnEditRegister);
				// 
				// RegistersPanel
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.Name = "RegistersPanel";
				this.Size = new System.Drawing.Size(428, 415);
				this.DoubleClick += new System.EventHandler(this.OnEditRegister);
				this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
				this.CtxMnu.ResumeLayout(false);
				this.ResumeLayout(false);

			}
			#endregion

		#endregion
	}
}
