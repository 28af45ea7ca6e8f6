/*
 * A modal prompt for a 16-bit address typed in hexadecimal. Address parses the box on every read,
 * so OnOK probes it and stays open on bad text, while Cancel closes with a Cancel result.
 */
namespace Tiny8051.Dialogs
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class ShowAddressDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox AddressBox;
        private Button Btn_Cancel;
        private Button Btn_OK;

        public ShowAddressDialog()
        {
            InitializeComponent();

            // Starting with "0" makes Address read 0 if the user changes nothing.
            this.AddressBox.Text = "0";
        }

        public UInt16 Address
        {
            get
            {
                // Throws on non-hex text or on values above FFFF, for example "10000".
                return Convert.ToUInt16(this.AddressBox.Text, 16);
            }
            set
            {
                // Writes uppercase hex without padding, so 255 shows as FF.
                this.AddressBox.Text = value.ToString("X");
            }
        }

        // Events handlers

        private void OnOK(object sender, EventArgs e)
        {
            try
            {
                // Reads Address only to force parsing; a parse failure lands in the catch and
                // keeps the dialog open.
                _ = this.Address;
            }
            catch
            {
                MessageBox.Show(this, "Invalid value!", "Typing error", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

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
            GroupBox groupBox1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowAddressDialog));
            this.AddressBox = new TextBox();
            this.Btn_Cancel = new Button();
            this.Btn_OK = new Button();
            groupBox1 = new GroupBox();
            groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(this.AddressBox);
            groupBox1.Location = new Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(158, 46);
            groupBox1.TabIndex = 3;
            groupBox1.TabStop = false;
            groupBox1.Text = "Address";
            // 
            // AddressBox
            // 
            this.AddressBox.Location = new Point(6, 19);
            this.AddressBox.Name = "AddressBox";
            this.AddressBox.Size = new Size(146, 20);
            this.AddressBox.TabIndex = 1;
            this.AddressBox.Text = "0";
            this.AddressBox.TextAlign = HorizontalAlignment.Right;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.DialogResult = DialogResult.Cancel;
            this.Btn_Cancel.Location = new Point(94, 64);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new Size(75, 23);
            this.Btn_Cancel.TabIndex = 5;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new EventHandler(this.OnCancel);
            // 
            // Btn_OK
            // 
            this.Btn_OK.Location = new Point(13, 64);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new Size(75, 23);
            this.Btn_OK.TabIndex = 4;
            this.Btn_OK.Text = "OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new EventHandler(this.OnOK);
            // 
            // ShowAddressDialog
            // 
            this.AcceptButton = this.Btn_OK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Btn_Cancel;
            this.ClientSize = new Size(182, 100);
            this.ControlBox = false;
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowAddressDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Show Address";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
