namespace Tiny8051.Dialogs
{
	partial class FrequencyDialog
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
			if (disposing && (components != null))
			{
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
            System.Windows.Forms.Label Label_New;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrequencyDialog));
            this.Label_Current = new System.Windows.Forms.Label();
            this.Label_CurrentValue = new System.Windows.Forms.Label();
            this.FreqBox = new System.Windows.Forms.NumericUpDown();
            this.Btn_Ok = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.Label_Hz = new System.Windows.Forms.Label();
            this.SrcType = new System.Windows.Forms.ComboBox();
            Label_New = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.FreqBox)).BeginInit();
            this.SuspendLayout();
            // 
            // Label_New
            // 
            Label_New.AutoSize = true;
            Label_New.Location = new System.Drawing.Point(9, 56);
            Label_New.Name = "Label_New";
            Label_New.Size = new System.Drawing.Size(32, 13);
            Label_New.TabIndex = 2;
            Label_New.Text = "New:";
            // 
            // Label_Current
            // 
            this.Label_Current.AutoSize = true;
            this.Label_Current.Location = new System.Drawing.Point(9, 38);
            this.Label_Current.Name = "Label_Current";
            this.Label_Current.Size = new System.Drawing.Size(44, 13);
            this.Label_Current.TabIndex = 0;
            this.Label_Current.Text = "Current:";
            // 
            // Label_CurrentValue
            // 
            this.Label_CurrentValue.AutoSize = true;
            this.Label_CurrentValue.Location = new System.Drawing.Point(56, 38);
            this.Label_CurrentValue.Name = "Label_CurrentValue";
            this.Label_CurrentValue.Size = new System.Drawing.Size(29, 13);
            this.Label_CurrentValue.TabIndex = 1;
            this.Label_CurrentValue.Text = "0 Hz";
            // 
            // FreqBox
            // 
            this.FreqBox.DecimalPlaces = 2;
            this.FreqBox.Location = new System.Drawing.Point(59, 54);
            this.FreqBox.Maximum = new decimal(new int[] {
            -727379968,
            232,
            0,
            0});
            this.FreqBox.Name = "FreqBox";
            this.FreqBox.Size = new System.Drawing.Size(111, 20);
            this.FreqBox.TabIndex = 4;
            // 
            // Btn_Ok
            // 
            this.Btn_Ok.Location = new System.Drawing.Point(22, 89);
            this.Btn_Ok.Name = "Btn_Ok";
            this.Btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.Btn_Ok.TabIndex = 5;
            this.Btn_Ok.Text = "OK";
            this.Btn_Ok.UseVisualStyleBackColor = true;
            this.Btn_Ok.Click += new System.EventHandler(this.OnOk);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(111, 89);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.Btn_Cancel.TabIndex = 6;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // Label_Hz
            // 
            this.Label_Hz.AutoSize = true;
            this.Label_Hz.Location = new System.Drawing.Point(176, 56);
            this.Label_Hz.Name = "Label_Hz";
            this.Label_Hz.Size = new System.Drawing.Size(20, 13);
            this.Label_Hz.TabIndex = 7;
            this.Label_Hz.Text = "Hz";
            // 
            // SrcType
            // 
            this.SrcType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SrcType.FormattingEnabled = true;
            this.SrcType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SrcType.Location = new System.Drawing.Point(12, 12);
            this.SrcType.Name = "SrcType";
            this.SrcType.Size = new System.Drawing.Size(184, 21);
            this.SrcType.TabIndex = 9;
            this.SrcType.SelectedIndexChanged += new System.EventHandler(this.OnChangeSource);
            // 
            // FrequencyDialog
            // 
            this.AcceptButton = this.Btn_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Btn_Cancel;
            this.ClientSize = new System.Drawing.Size(208, 119);
            this.Controls.Add(this.SrcType);
            this.Controls.Add(this.Label_Hz);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_Ok);
            this.Controls.Add(this.FreqBox);
            this.Controls.Add(Label_New);
            this.Controls.Add(this.Label_CurrentValue);
            this.Controls.Add(this.Label_Current);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrequencyDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Frequency";
            ((System.ComponentModel.ISupportInitialize)(this.FreqBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.Label Label_Current;
        private System.Windows.Forms.Label Label_CurrentValue;
        private System.Windows.Forms.NumericUpDown FreqBox;
        private System.Windows.Forms.Button Btn_Ok;
        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.Label Label_Hz;
        private System.Windows.Forms.ComboBox SrcType;
	}
}
