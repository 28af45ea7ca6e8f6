/*
 * Shows the four external input pin levels of the simulated 8051 as check boxes with "Signal
 * High/Low" labels inside a docking Content, and lets the user set them. The Mcu8051 object holds
 * the levels. UpdatePins copies them into the boxes and labels at construction, on every paint and
 * after every click. A click writes only the clicked box's pin back to the Mcu8051 before
 * refreshing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Crownwood.Magic.Docking;
using Tiny8051.Mcu8051;

namespace Tiny8051.Controls
{
	public class ExternalPinsControl : UserControl
	{
		private Content m_content;
		private Mcu8051.Mcu8051 m_mcu;

		private Label Lbl_INT1;
		private Label Lbl_INT0;
		private CheckBox Chk_INT1;
		private CheckBox Chk_INT0;

		private Label Lbl_T1;
		private Label Lbl_T0;
		private CheckBox Chk_T1;
		private CheckBox Chk_T0;

		#region Properties
			public Content Content { get { return m_content; } }
		#endregion
		
		#region CTOR/DTOR
			public ExternalPinsControl(string title, Mcu8051.Mcu8051 mcu, Content content)
			{
				InitializeComponent();

				m_mcu = mcu;
				m_content = content;
				m_content.Title = title;
				m_content.FullTitle = title;
				m_content.Control = this;
				m_content.Icon = Icon.FromHandle( Properties.Resources.icon_pins.GetHicon());
				
				// Uses the client size left by InitializeComponent as the scroll minimum, so
				// scroll bars appear when the docked area is smaller than the two group boxes.
				AutoScrollMinSize = ClientSize;
				
				UpdatePins();
			}
		#endregion
	
		#region Methods
			/// <summary>
			/// The handlers are hooked to Click, not CheckedChanged, and setting Checked from code
			/// does not raise Click, so this refresh cannot loop back into OnCheckPin.
			/// </summary>
			public void UpdatePins()
			{
				// Batches the eight changes so layout runs once, since the auto-sized labels
				// change width between "Low" and "High".
				SuspendLayout();
				
				Chk_INT0.Checked = m_mcu.INT0;
				Chk_INT1.Checked = m_mcu.INT1;
				Chk_T0.Checked = m_mcu.T0;
				Chk_T1.Checked = m_mcu.T1;
				
				Lbl_INT0.Text = "Signal " + (m_mcu.INT0 ? "High" : "Low");
				Lbl_INT1.Text = "Signal " + (m_mcu.INT1 ? "High" : "Low");
				Lbl_T0.Text = "Signal " + (m_mcu.T0 ? "High" : "Low");
				Lbl_T1.Text = "Signal " + (m_mcu.T1 ? "High" : "Low");
				ResumeLayout();
			}
		#endregion

		#region Event Handling/Dispatch
			/// <summary>
			/// Only the clicked box's pin is written, so a pin the simulation changed since the
			/// last repaint is kept.
			/// </summary>
			private void OnCheckPin(object sender, System.EventArgs e)
			{
				if (sender == Chk_INT0) m_mcu.INT0 = Chk_INT0.Checked;
				if (sender == Chk_INT1) m_mcu.INT1 = Chk_INT1.Checked;
				if (sender == Chk_T0) m_mcu.T0 = Chk_T0.Checked;
				if (sender == Chk_T1) m_mcu.T1 = Chk_T1.Checked;
				UpdatePins();
			}
			
			/// <summary>
			/// Re-reading the pins on each paint makes levels changed by the simulation appear
			/// whenever the control is invalidated.
			/// </summary>
			protected override void OnPaint(PaintEventArgs e)
			{
				UpdatePins();
				base.OnPaint (e);
			}
		#endregion
		
		#region Component Designer generated code
			/// <summary> 
			/// Required designer variable.
			/// </summary>
			private System.ComponentModel.IContainer components = null;

			/// <summary> 
			/// Clean up any resources being used.
			/// </summary>
			protected override void Dispose( bool disposing )
			{
				if( disposing )
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}

			#region Component Designer generated code
			/// <summary> 
			/// Required method for Designer support - do not modify 
			/// the contents of this method with the code editor.
			/// </summary>
			private void InitializeComponent()
			{
				this.Lbl_INT1 = new System.Windows.Forms.Label();
				this.Lbl_INT0 = new System.Windows.Forms.Label();
				this.Chk_INT1 = new System.Windows.Forms.CheckBox();
				this.Chk_INT0 = new System.Windows.Forms.CheckBox();
				this.Lbl_T1 = new System.Windows.Forms.Label();
				this.Lbl_T0 = new System.Windows.Forms.Label();
				this.Chk_T1 = new System.Windows.Forms.CheckBox();
				this.Chk_T0 = new System.Windows.Forms.CheckBox();
				System.Windows.Forms.GroupBox groupBox1 = new System.Windows.Forms.GroupBox();
				System.Windows.Forms.GroupBox groupBox2 = new System.Windows.Forms.GroupBox();
				groupBox1.SuspendLayout();
				groupBox2.SuspendLayout();
				this.SuspendLayout();
				// 
				// groupBox1
				// 
				groupBox1.Controls.Add(this.Lbl_INT1);
				groupBox1.Controls.Add(this.Lbl_INT0);
				groupBox1.Controls.Add(this.Chk_INT1);
				groupBox1.Controls.Add(this.Chk_INT0);
				groupBox1.Location = new System.Drawing.Point(3, 3);
				groupBox1.Name = "groupBox1";
				groupBox1.Size = new System.Drawing.Size(216, 65);
				groupBox1.TabIndex = 0;
				groupBox1.TabStop = false;
				groupBox1.Text = "External Interrupts Pins";
				// 
				// Lbl_INT1
				// 
				this.Lbl_INT1.AutoSize = true;
				this.Lbl_INT1.Location = new System.Drawing.Point(83, 43);
				this.Lbl_INT1.Name = "Lbl_INT1";
				this.Lbl_INT1.Size = new System.Drawing.Size(27, 13);
				this.Lbl_INT1.TabIndex = 3;
				this.Lbl_INT1.Text = "Low";
				// 
				// Lbl_INT0
				// 
				this.Lbl_INT0.AutoSize = true;
				this.Lbl_INT0.Location = new System.Drawing.Point(83, 20);
				this.Lbl_INT0.Name = "Lbl_INT0";
				this.Lbl_INT0.Size = new System.Drawing.Size(27, 13);
				this.Lbl_INT0.TabIndex = 2;
				this.Lbl_INT0.Text = "Low";
				// 
				// Chk_INT1
				// 
				this.Chk_INT1.AutoSize = true;
				this.Chk_INT1.Location = new System.Drawing.Point(6, 42);
				this.Chk_INT1.Name = "Chk_INT1";
				this.Chk_INT1.Size = new System.Drawing.Size(50, 17);
				this.Chk_INT1.TabIndex = 1;
				this.Chk_INT1.Text = "INT1";
				this.Chk_INT1.UseVisualStyleBackColor = true;
				this.Chk_INT1.Click += new System.EventHandler(this.OnCheckPin);
				// 
				// Chk_INT0
				// 
				this.Chk_INT0.AutoSize = true;
				this.Chk_INT0.Location = new System.Drawing.Point(6, 19);
				this.Chk_INT0.Name = "Chk_INT0";
				this.Chk_INT0.Size = new System.Drawing.Size(50, 17);
				this.Chk_INT0.TabIndex = 0;
				this.Chk_INT0.Text = "INT0";
				this.Chk_INT0.UseVisualStyleBackColor = true;
				this.Chk_INT0.Click += new System.EventHandler(this.OnCheckPin);
				// 
				// groupBox2
				// 
				groupBox2.Controls.Add(this.Lbl_T1);
				groupBox2.Controls.Add(this.Lbl_T0);
				groupBox2.Controls.Add(this.Chk_T1);
				groupBox2.Controls.Add(this.Chk_T0);
				groupBox2.Location = new System.Drawing.Point(3, 74);
				groupBox2.Name = "groupBox2";
				groupBox2.Size = new System.Drawing.Size(216, 65);
				groupBox2.TabIndex = 1;
				groupBox2.TabStop = false;
				groupBox2.Text = "External Timer Pins";
				// 
				// Lbl_T1
				// 
				this.Lbl_T1.AutoSize = true;
				this.Lbl_T1.Location = new System.Drawing.Point(83, 43);
				this.Lbl_T1.Name = "Lbl_T1";
				this.Lbl_T1.Size = new System.Drawing.Size(27, 13);
				this.Lbl_T1.TabIndex = 5;
				this.Lbl_T1.Text = "Low";
				// 
				// Lbl_T0
				// 
				this.Lbl_T0.AutoSize = true;
				this.Lbl_T0.Location = new System.Drawing.Point(83, 20);
				this.Lbl_T0.Name = "Lbl_T0";
				this.Lbl_T0.Size = new System.Drawing.Size(27, 13);
				this.Lbl_T0.TabIndex = 4;
				this.Lbl_T0.Text = "Low";
				// 
				// Chk_T1
				// 
				this.Chk_T1.AutoSize = true;
				this.Chk_T1.Location = new System.Drawing.Point(6, 42);
				this.Chk_T1.Name = "Chk_T1";
				this.Chk_T1.Size = new System.Drawing.Size(39, 17);
				this.Chk_T1.TabIndex = 3;
				this.Chk_T1.Text = "T1";
				this.Chk_T1.UseVisualStyleBackColor = true;
				this.Chk_T1.Click += new System.EventHandler(this.OnCheckPin);
				// 
				// Chk_T0
				// 
				this.Chk_T0.AutoSize = true;
				this.Chk_T0.Location = new System.Drawing.Point(6, 19);
				this.Chk_T0.Name = "Chk_T0";
				this.Chk_T0.Size = new System.Drawing.Size(39, 17);
				this.Chk_T0.TabIndex = 2;
				this.Chk_T0.Text = "T0";
				this.Chk_T0.UseVisualStyleBackColor = true;
				this.Chk_T0.Click += new System.EventHandler(this.OnCheckPin);
				// 
				// ExternalPinsControl
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.AutoScroll = true;
				this.AutoScrollMinSize = new System.Drawing.Size(222, 142);
				this.Controls.Add(groupBox2);
				this.Controls.Add(groupBox1);
				this.Name = "ExternalPinsControl";
				this.Size = new System.Drawing.Size(222, 142);
				groupBox1.ResumeLayout(false);
				groupBox1.PerformLayout();
				groupBox2.ResumeLayout(false);
				groupBox2.PerformLayout();
				this.ResumeLayout(false);

			}
			#endregion

		#endregion
	}
}
