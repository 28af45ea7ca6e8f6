/*
 * Shows an integer in hex and lets the user type a replacement, clamped to 8 or 16 bits by the
 * chosen value type. Callers set ValueType and CurrentValue, each of which refreshes both text
 * boxes, then show the dialog and read NewValue after an OK result. The typed text is parsed only
 * in the new-value box's Validating handler, which stores the result in m_new_value and redraws
 * both fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Tiny8051.Dialogs
{
    public class EditDataValueDialog : Form
    {
        public enum DataValueType
        {
            Data8Bit,
            Data16Bit
        }

        private int m_current_value;
        private int m_new_value;
        private DataValueType m_value_type;

        public EditDataValueDialog()
        {
            InitializeComponent();
        }

        public int CurrentValue
        {
            get { return m_current_value; }
            // Setting the current value also resets the pending new value to it, so NewValue
            // equals CurrentValue until an edit is validated.
            set
            {
                m_current_value = value;
                m_new_value = value;
                UpdateView();
            }
        }

        public int NewValue
        {
            get { return m_new_value; }
        }

        public DataValueType ValueType
        {
            get { return m_value_type; }
            set 
            { 
                m_value_type = value;
                UpdateView();
            }

        }

        public string ValueDesc
        {
            get { return GrpValue.Text; }
            set { GrpValue.Text = value; }
        }

        // methods

        private void UpdateView()
        {
            // The width sets the zero padding: 10 shows as "0A" in 8-bit mode and "000A" in 16-bit
            // mode.
            if (m_value_type == DataValueType.Data8Bit)
            {
                Edt_Current.Text = m_current_value.ToString("X2");
                Edt_New.Text = m_new_value.ToString("X2");
            }
            else
            {
                Edt_Current.Text = m_current_value.ToString("X4");
                Edt_New.Text = m_new_value.ToString("X4");
            }
        }

        // events

        private void OnClickOk(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnValidate(object sender, CancelEventArgs e)
        {
            try
            {
                // Values above the width's maximum are clamped, not rejected: "1FF" in 8-bit mode
                // parses to 511 and is stored as 255 (0xFF).
                uint limit = m_value_type == DataValueType.Data8Bit ? 0xFFu : 0xFFFFu;   
                uint value = Convert.ToUInt32(Edt_New.Text, 16);
                if (value > limit) value = limit;
                m_new_value = (int)value;
            }
            catch
            {
                // Text that can't be parsed as hex leaves m_new_value unchanged, and the
                // UpdateView call below puts the last valid value back in the box.
                MessageBox.Show(this, "Invalid value!", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Redrawing after every validation shows the stored value in normalised form,
            // zero-padded and clamped.
            UpdateView();
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditDataValueDialog));
            GrpValue = new GroupBox();
            Edt_New = new TextBox();
            Edt_Current = new TextBox();
            Btn_OK = new Button();
            Btn_Cancel = new Button();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            GrpValue.SuspendLayout();
            SuspendLayout();
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(132, 48);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(24, 13);
            label4.TabIndex = 11;
            label4.Text = "hex";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(132, 22);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(24, 13);
            label3.TabIndex = 10;
            label3.Text = "hex";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(6, 48);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(29, 13);
            label2.TabIndex = 7;
            label2.Text = "New";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(6, 22);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(41, 13);
            label1.TabIndex = 6;
            label1.Text = "Current";
            // 
            // GrpValue
            // 
            GrpValue.Controls.Add(label4);
            GrpValue.Controls.Add(label3);
            GrpValue.Controls.Add(Edt_New);
            GrpValue.Controls.Add(Edt_Current);
            GrpValue.Controls.Add(label2);
            GrpValue.Controls.Add(label1);
            GrpValue.Location = new System.Drawing.Point(12, 12);
            GrpValue.Name = "GrpValue";
            GrpValue.Size = new System.Drawing.Size(167, 74);
            GrpValue.TabIndex = 6;
            GrpValue.TabStop = false;
            // 
            // Edt_New
            // 
            Edt_New.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            Edt_New.Location = new System.Drawing.Point(53, 45);
            Edt_New.Name = "Edt_New";
            Edt_New.Size = new System.Drawing.Size(73, 20);
            Edt_New.TabIndex = 9;
            Edt_New.Text = "0";
            Edt_New.TextAlign = HorizontalAlignment.Right;
            Edt_New.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidate);
            // 
            // Edt_Current
            // 
            Edt_Current.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            Edt_Current.Location = new System.Drawing.Point(53, 19);
            Edt_Current.Name = "Edt_Current";
            Edt_Current.ReadOnly = true;
            Edt_Current.Size = new System.Drawing.Size(73, 20);
            Edt_Current.TabIndex = 8;
            Edt_Current.TabStop = false;
            Edt_Current.Text = "0";
            Edt_Current.TextAlign = HorizontalAlignment.Right;
            // 
            // Btn_OK
            // 
            Btn_OK.Location = new System.Drawing.Point(13, 92);
            Btn_OK.Name = "Btn_OK";
            Btn_OK.Size = new System.Drawing.Size(75, 23);
            Btn_OK.TabIndex = 7;
            Btn_OK.Text = "OK";
            Btn_OK.UseVisualStyleBackColor = true;
            Btn_OK.Click += new System.EventHandler(this.OnClickOk);
            // 
            // Btn_Cancel
            // 
            Btn_Cancel.DialogResult = DialogResult.Cancel;
            Btn_Cancel.Location = new System.Drawing.Point(102, 92);
            Btn_Cancel.Name = "Btn_Cancel";
            Btn_Cancel.Size = new System.Drawing.Size(75, 23);
            Btn_Cancel.TabIndex = 8;
            Btn_Cancel.Text = "Cancel";
            Btn_Cancel.UseVisualStyleBackColor = true;
            Btn_Cancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // EditDataValueDialog
            // 
            AcceptButton = Btn_OK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = Btn_Cancel;
            ClientSize = new System.Drawing.Size(191, 126);
            Controls.Add(Btn_Cancel);
            Controls.Add(Btn_OK);
            Controls.Add(GrpValue);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditDataValueDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Edit Data Value";
            GrpValue.ResumeLayout(false);
            GrpValue.PerformLayout();
            ResumeLayout(false);
        }

        private IContainer components = null;
        private GroupBox GrpValue;
        private TextBox Edt_New;
        private TextBox Edt_Current;
        private Button Btn_OK;
        private Button Btn_Cancel;

        #endregion
    }
}
