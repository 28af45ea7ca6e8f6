namespace Tiny8051.Dialogs
{
	partial class FillMemoryDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.GroupBox DestGroup;
            System.Windows.Forms.GroupBox RangeGroup;
            System.Windows.Forms.Label Lbl_Size;
            System.Windows.Forms.Label Lbl_End;
            System.Windows.Forms.Label Lbl_Begin;
            System.Windows.Forms.Label Lbl_Filler;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FillMemoryDialog));
            DestGroup = new System.Windows.Forms.GroupBox();
            this.ExternalRadio = new System.Windows.Forms.RadioButton();
            this.InternalRadio = new System.Windows.Forms.RadioButton();
            this.CodeRadio = new System.Windows.Forms.RadioButton();
            RangeGroup = new System.Windows.Forms.GroupBox();
            this.Edt_Size = new System.Windows.Forms.TextBox();
            Lbl_Size = new System.Windows.Forms.Label();
            this.Edt_End = new System.Windows.Forms.TextBox();
            this.Edt_Start = new System.Windows.Forms.TextBox();
            Lbl_End = new System.Windows.Forms.Label();
            Lbl_Begin = new System.Windows.Forms.Label();
            Lbl_Filler = new System.Windows.Forms.Label();
            this.Btn_Ok = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.Edt_Filler = new System.Windows.Forms.TextBox();
            this.Display_Bar = new Tiny8051.Dialogs.FillMemoryDialog.DisplayBar();
            DestGroup.SuspendLayout();
            RangeGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // DestGroup
            // 
            DestGroup.Controls.Add(this.ExternalRadio);
            DestGroup.Controls.Add(this.InternalRadio);
            DestGroup.Controls.Add(this.CodeRadio);
            DestGroup.Location = new System.Drawing.Point(12, 12);
            DestGroup.Name = "DestGroup";
            DestGroup.Size = new System.Drawing.Size(131, 95);
            DestGroup.TabIndex = 1;
            DestGroup.TabStop = false;
            DestGroup.Text = "Destination memory";
            // 
            // ExternalRadio
            // 
            this.ExternalRadio.AutoSize = true;
            this.ExternalRadio.Location = new System.Drawing.Point(6, 65);
            this.ExternalRadio.Name = "ExternalRadio";
            this.ExternalRadio.Size = new System.Drawing.Size(63, 17);
            this.ExternalRadio.TabIndex = 2;
            this.ExternalRadio.Text = "External";
            this.ExternalRadio.UseVisualStyleBackColor = true;
            this.ExternalRadio.Click += new System.EventHandler(this.OnSelectMemory);
            // 
            // InternalRadio
            // 
            this.InternalRadio.AutoSize = true;
            this.InternalRadio.Location = new System.Drawing.Point(6, 42);
            this.InternalRadio.Name = "InternalRadio";
            this.InternalRadio.Size = new System.Drawing.Size(60, 17);
            this.InternalRadio.TabIndex = 1;
            this.InternalRadio.Text = "Internal";
            this.InternalRadio.UseVisualStyleBackColor = true;
            this.InternalRadio.Click += new System.EventHandler(this.OnSelectMemory);
            // 
            // CodeRadio
            // 
            this.CodeRadio.AutoSize = true;
            this.CodeRadio.Checked = true;
            this.CodeRadio.Location = new System.Drawing.Point(6, 19);
            this.CodeRadio.Name = "CodeRadio";
            this.CodeRadio.Size = new System.Drawing.Size(50, 17);
            this.CodeRadio.TabIndex = 0;
            this.CodeRadio.TabStop = true;
            this.CodeRadio.Text = "Code";
            this.CodeRadio.UseVisualStyleBackColor = true;
            this.CodeRadio.Click += new System.EventHandler(this.OnSelectMemory);
            // 
            // RangeGroup
            // 
            RangeGroup.Controls.Add(this.Edt_Size);
            RangeGroup.Controls.Add(Lbl_Size);
            RangeGroup.Controls.Add(this.Edt_End);
            RangeGroup.Controls.Add(this.Edt_Start);
            RangeGroup.Controls.Add(Lbl_End);
            RangeGroup.Controls.Add(Lbl_Begin);
            RangeGroup.Location = new System.Drawing.Point(149, 12);
            RangeGroup.Name = "RangeGroup";
            RangeGroup.Size = new System.Drawing.Size(157, 95);
            RangeGroup.TabIndex = 2;
            RangeGroup.TabStop = false;
            RangeGroup.Text = "Range";
            // 
            // Edt_Size
            // 
            this.Edt_Size.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Edt_Size.Location = new System.Drawing.Point(51, 68);
            this.Edt_Size.Name = "Edt_Size";
            this.Edt_Size.Size = new System.Drawing.Size(100, 20);
            this.Edt_Size.TabIndex = 5;
            this.Edt_Size.Text = "0";
            this.Edt_Size.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Edt_Size.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidateSize);
            // 
            // Lbl_Size
            // 
            Lbl_Size.AutoSize = true;
            Lbl_Size.Location = new System.Drawing.Point(6, 71);
            Lbl_Size.Name = "Lbl_Size";
            Lbl_Size.Size = new System.Drawing.Size(27, 13);
            Lbl_Size.TabIndex = 4;
            Lbl_Size.Text = "Size";
            // 
            // Edt_End
            // 
            this.Edt_End.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Edt_End.Location = new System.Drawing.Point(51, 42);
            this.Edt_End.Name = "Edt_End";
            this.Edt_End.Size = new System.Drawing.Size(100, 20);
            this.Edt_End.TabIndex = 3;
            this.Edt_End.Text = "0";
            this.Edt_End.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Edt_End.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidateEnd);
            // 
            // Edt_Start
            // 
            this.Edt_Start.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Edt_Start.Location = new System.Drawing.Point(51, 16);
            this.Edt_Start.Name = "Edt_Start";
            this.Edt_Start.Size = new System.Drawing.Size(100, 20);
            this.Edt_Start.TabIndex = 2;
            this.Edt_Start.Text = "0";
            this.Edt_Start.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Edt_Start.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidateStart);
            // 
            // Lbl_End
            // 
            Lbl_End.AutoSize = true;
            Lbl_End.Location = new System.Drawing.Point(6, 45);
            Lbl_End.Name = "Lbl_End";
            Lbl_End.Size = new System.Drawing.Size(26, 13);
            Lbl_End.TabIndex = 1;
            Lbl_End.Text = "End";
            // 
            // Lbl_Begin
            // 
            Lbl_Begin.AutoSize = true;
            Lbl_Begin.Location = new System.Drawing.Point(6, 19);
            Lbl_Begin.Name = "Lbl_Begin";
            Lbl_Begin.Size = new System.Drawing.Size(29, 13);
            Lbl_Begin.TabIndex = 0;
            Lbl_Begin.Text = "Start";
            // 
            // Lbl_Filler
            // 
            Lbl_Filler.AutoSize = true;
            Lbl_Filler.Location = new System.Drawing.Point(12, 147);
            Lbl_Filler.Name = "Lbl_Filler";
            Lbl_Filler.Size = new System.Drawing.Size(28, 13);
            Lbl_Filler.TabIndex = 6;
            Lbl_Filler.Text = "Filler";
            // 
            // Btn_Ok
            // 
            this.Btn_Ok.Location = new System.Drawing.Point(57, 180);
            this.Btn_Ok.Name = "Btn_Ok";
            this.Btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.Btn_Ok.TabIndex = 4;
            this.Btn_Ok.Text = "OK";
            this.Btn_Ok.UseVisualStyleBackColor = true;
            this.Btn_Ok.Click += new System.EventHandler(this.OnClickOk);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(186, 180);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.Btn_Cancel.TabIndex = 5;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(OnClickCancel);
            // 
            // Edt_Filler
            // 
            this.Edt_Filler.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Edt_Filler.Location = new System.Drawing.Point(57, 144);
            this.Edt_Filler.Name = "Edt_Filler";
            this.Edt_Filler.Size = new System.Drawing.Size(100, 20);
            this.Edt_Filler.TabIndex = 7;
            this.Edt_Filler.Text = "0";
            this.Edt_Filler.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Edt_Filler.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidateFiller);
            // 
            // Display_Bar
            // 
            this.Display_Bar.End = 1F;
            this.Display_Bar.Location = new System.Drawing.Point(12, 113);
            this.Display_Bar.Name = "Display_Bar";
            this.Display_Bar.Size = new System.Drawing.Size(294, 25);
            this.Display_Bar.Start = 0F;
            this.Display_Bar.TabIndex = 3;
            // 
            // FillMemoryDialog
            // 
            this.AcceptButton = this.Btn_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Btn_Cancel;
            this.ClientSize = new System.Drawing.Size(318, 215);
            this.Controls.Add(this.Edt_Filler);
            this.Controls.Add(Lbl_Filler);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_Ok);
            this.Controls.Add(this.Display_Bar);
            this.Controls.Add(RangeGroup);
            this.Controls.Add(DestGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FillMemoryDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fill Memory";
            DestGroup.ResumeLayout(false);
            DestGroup.PerformLayout();
            RangeGroup.ResumeLayout(false);
            RangeGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		#endregion

        private System.Windows.Forms.RadioButton ExternalRadio;
        private System.Windows.Forms.RadioButton InternalRadio;
        private System.Windows.Forms.RadioButton CodeRadio;
        private DisplayBar Display_Bar;
        private System.Windows.Forms.TextBox Edt_Size;
        private System.Windows.Forms.TextBox Edt_End;
        private System.Windows.Forms.TextBox Edt_Start;
        private System.Windows.Forms.Button Btn_Ok;
        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.TextBox Edt_Filler;
	}
}
