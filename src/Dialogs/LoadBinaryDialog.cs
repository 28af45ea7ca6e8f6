/*
 * Lets the user choose where a binary image of FileSize bytes is placed: the code, internal or
 * external memory of the Processor, at a hexadecimal start address. UpdateInfoBox re-derives the
 * destination memory and the hex read-outs each time Processor, FileSize, the radio choice or a
 * validated address changes. It marks the start or end label red when that address lies past the
 * memory. OnOK refuses a start beyond the memory and asks before accepting an image that runs past
 * its end. Callers read DestMemory and DestAddress after an OK result.
 */
namespace Tiny8051.Dialogs
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    
    using Mcu8051;

    public class LoadBinaryDialog : Form
    {
        #region Properties
        private Mcu8051 m_processor;
        public Mcu8051 Processor { get { return m_processor; } set { m_processor = value; UpdateInfoBox(); } }

        private int m_file_size;
        public int FileSize { get { return m_file_size; } set { m_file_size = value; UpdateInfoBox(); } }

        private MemoryIndexer m_dest_memory;
        public MemoryIndexer DestMemory { get { return m_dest_memory; } }

        private UInt32 m_dest_address;
        public UInt32 DestAddress { get { return m_dest_address; } }
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private RadioButton ExternalRadio;
        private RadioButton InternalRadio;
        private RadioButton CodeRadio;
        private Button Btn_Ok;
        private Button Btn_Cancel;
        private TextBox EndAddressBox;
        private TextBox StartAddressBox;
        private TextBox MemorySizeBox;
        private TextBox FileSizeBox;
        private TextBox DestAddressBox;
        private Label EndAddressLabel;
        private Label StartAddressLabel;
        #endregion

        #region Interface
        public LoadBinaryDialog()
        {
            InitializeComponent();

            // Without a processor the memory size reads 0, so the start label shows red until
            // Processor is set.
            UpdateInfoBox();
        }

        private void UpdateInfoBox()
        {
            // update file size
            this.FileSizeBox.Text = this.FileSize.ToString("X");

            int mem_size = 0;

            if (m_processor != null)
            {
                // With neither Code nor Internal checked, the last branch picks external memory.
                if (this.CodeRadio.Checked)
                    m_dest_memory = m_processor.Code;
                else if (this.InternalRadio.Checked)
                    m_dest_memory = m_processor.IData;
                else
                    m_dest_memory = m_processor.XData;

                mem_size = m_dest_memory.Size;
            }

            this.MemorySizeBox.Text = mem_size.ToString("X");

            this.StartAddressBox.Text = m_dest_address.ToString("X4");
            if (m_dest_address >= mem_size)
                this.StartAddressLabel.ForeColor = Color.Red;
            else
                this.StartAddressLabel.ForeColor = this.ForeColor;

            // For example, start 0x100 with a file of 0x80 bytes gives end 0x17F.
            UInt32 end_address = (UInt32)(m_dest_address + m_file_size - 1);

            this.EndAddressBox.Text = end_address.ToString("X4");
            if (end_address >= mem_size)
                this.EndAddressLabel.ForeColor = Color.Red;
            else
                this.EndAddressLabel.ForeColor = this.ForeColor;
        }

        private void OnSelectSource(object sender, EventArgs e)
        {
            UpdateInfoBox();
        }

        private void OnValidate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Empty text goes to the same catch as a failed parse.
                if (this.DestAddressBox.Text.Length == 0)
                    throw new Exception();

                // The text is parsed as base 16; non-hex characters or a value above FFFFFFFF
                // throw.
                m_dest_address = Convert.ToUInt32(this.DestAddressBox.Text, 16);

                UpdateInfoBox();
            }
            catch
            {
                // Cancelling the Validating event keeps focus in the address box until the text
                // parses.
                e.Cancel = true;
                MessageBox.Show(this, "It is not valid address!", "Destination address", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void OnOK(object sender, EventArgs e)
        {
            UInt32 mem_size = 0;
            
            // With no processor set, m_dest_memory stays null and the size stays 0, so every
            // address is refused below.
            if (m_dest_memory != null)
                mem_size = (UInt32)m_dest_memory.Size;
            
            if (m_dest_address >= mem_size)
            {
                MessageBox.Show(this, "Destination address exceeding memory bounds!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            
            // The uint plus int sum is computed as long here, so it cannot wrap. For example,
            // memory 0x1000, start 0xF80 and 0x100 bytes give 0x107F, which triggers the prompt.
            if (m_dest_address + m_file_size - 1 >= mem_size)
            {
                if (MessageBox.Show(this, "End address exceeded memory bounds!\nAbandon exceeded bytes?", this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            // Cancel leaves without checking the address box, on the way to the button (its
            // CausesValidation is off) and when the dialog closes.
            this.DestAddressBox.CausesValidation = false;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region Designer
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
            GroupBox groupBox2;
            Label label7;
            Label label6;
            Label label4;
            Label label2;
            Label label1;
            GroupBox groupBox3;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadBinaryDialog));
            this.ExternalRadio = new RadioButton();
            this.InternalRadio = new RadioButton();
            this.CodeRadio = new RadioButton();
            this.EndAddressBox = new TextBox();
            this.StartAddressBox = new TextBox();
            this.MemorySizeBox = new TextBox();
            this.FileSizeBox = new TextBox();
            this.EndAddressLabel = new Label();
            this.StartAddressLabel = new Label();
            this.DestAddressBox = new TextBox();
            this.Btn_Ok = new Button();
            this.Btn_Cancel = new Button();
            groupBox1 = new GroupBox();
            groupBox2 = new GroupBox();
            label7 = new Label();
            label6 = new Label();
            label4 = new Label();
            label2 = new Label();
            label1 = new Label();
            groupBox3 = new GroupBox();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(this.ExternalRadio);
            groupBox1.Controls.Add(this.InternalRadio);
            groupBox1.Controls.Add(this.CodeRadio);
            groupBox1.Location = new Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(131, 91);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Destination memory";
            // 
            // ExternalRadio
            // 
            this.ExternalRadio.AutoSize = true;
            this.ExternalRadio.Location = new Point(6, 65);
            this.ExternalRadio.Name = "ExternalRadio";
            this.ExternalRadio.Size = new Size(63, 17);
            this.ExternalRadio.TabIndex = 2;
            this.ExternalRadio.Text = "External";
            this.ExternalRadio.UseVisualStyleBackColor = true;
            this.ExternalRadio.CheckedChanged += new EventHandler(this.OnSelectSource);
            // 
            // InternalRadio
            // 
            this.InternalRadio.AutoSize = true;
            this.InternalRadio.Location = new Point(6, 42);
            this.InternalRadio.Name = "InternalRadio";
            this.InternalRadio.Size = new Size(60, 17);
            this.InternalRadio.TabIndex = 1;
            this.InternalRadio.Text = "Internal";
            this.InternalRadio.UseVisualStyleBackColor = true;
            this.InternalRadio.CheckedChanged += new EventHandler(this.OnSelectSource);
            // 
            // CodeRadio
            // 
            this.CodeRadio.AutoSize = true;
            this.CodeRadio.Checked = true;
            this.CodeRadio.Location = new Point(6, 19);
            this.CodeRadio.Name = "CodeRadio";
            this.CodeRadio.Size = new Size(50, 17);
            this.CodeRadio.TabIndex = 0;
            this.CodeRadio.TabStop = true;
            this.CodeRadio.Text = "Code";
            this.CodeRadio.UseVisualStyleBackColor = true;
            this.CodeRadio.CheckedChanged += new EventHandler(this.OnSelectSource);
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(label7);
            groupBox2.Controls.Add(label6);
            groupBox2.Controls.Add(label4);
            groupBox2.Controls.Add(this.EndAddressBox);
            groupBox2.Controls.Add(this.StartAddressBox);
            groupBox2.Controls.Add(this.MemorySizeBox);
            groupBox2.Controls.Add(this.FileSizeBox);
            groupBox2.Controls.Add(this.EndAddressLabel);
            groupBox2.Controls.Add(this.StartAddressLabel);
            groupBox2.Controls.Add(label2);
            groupBox2.Controls.Add(label1);
            groupBox2.Location = new Point(149, 12);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(169, 142);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            groupBox2.Text = "Info";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(131, 44);
            label7.Name = "label7";
            label7.Size = new Size(32, 13);
            label7.TabIndex = 12;
            label7.Text = "bytes";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(131, 21);
            label6.Name = "label6";
            label6.Size = new Size(32, 13);
            label6.TabIndex = 11;
            label6.Text = "bytes";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(6, 123);
            label4.Name = "label4";
            label4.Size = new Size(157, 13);
            label4.TabIndex = 10;
            label4.Text = "Hint: All values are hexadecimal";
            // 
            // EndAddressBox
            // 
            this.EndAddressBox.BorderStyle = BorderStyle.None;
            this.EndAddressBox.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.EndAddressBox.Location = new Point(89, 90);
            this.EndAddressBox.Name = "EndAddressBox";
            this.EndAddressBox.ReadOnly = true;
            this.EndAddressBox.Size = new Size(36, 13);
            this.EndAddressBox.TabIndex = 9;
            this.EndAddressBox.Text = "0000";
            this.EndAddressBox.TextAlign = HorizontalAlignment.Right;
            // 
            // StartAddressBox
            // 
            this.StartAddressBox.BorderStyle = BorderStyle.None;
            this.StartAddressBox.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.StartAddressBox.Location = new Point(89, 67);
            this.StartAddressBox.Name = "StartAddressBox";
            this.StartAddressBox.ReadOnly = true;
            this.StartAddressBox.Size = new Size(36, 13);
            this.StartAddressBox.TabIndex = 8;
            this.StartAddressBox.Text = "0000";
            this.StartAddressBox.TextAlign = HorizontalAlignment.Right;
            // 
            // MemorySizeBox
            // 
            this.MemorySizeBox.BorderStyle = BorderStyle.None;
            this.MemorySizeBox.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.MemorySizeBox.Location = new Point(89, 44);
            this.MemorySizeBox.Name = "MemorySizeBox";
            this.MemorySizeBox.ReadOnly = true;
            this.MemorySizeBox.Size = new Size(36, 13);
            this.MemorySizeBox.TabIndex = 7;
            this.MemorySizeBox.Text = "0";
            this.MemorySizeBox.TextAlign = HorizontalAlignment.Right;
            // 
            // FileSizeBox
            // 
            this.FileSizeBox.BorderStyle = BorderStyle.None;
            this.FileSizeBox.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.FileSizeBox.Location = new Point(89, 21);
            this.FileSizeBox.Name = "FileSizeBox";
            this.FileSizeBox.ReadOnly = true;
            this.FileSizeBox.Size = new Size(36, 13);
            this.FileSizeBox.TabIndex = 6;
            this.FileSizeBox.Text = "0";
            this.FileSizeBox.TextAlign = HorizontalAlignment.Right;
            // 
            // EndAddressLabel
            // 
            this.EndAddressLabel.AutoSize = true;
            this.EndAddressLabel.Location = new Point(6, 90);
            this.EndAddressLabel.Name = "EndAddressLabel";
            this.EndAddressLabel.Size = new Size(66, 13);
            this.EndAddressLabel.TabIndex = 5;
            this.EndAddressLabel.Text = "End address";
            // 
            // StartAddressLabel
            // 
            this.StartAddressLabel.AutoSize = true;
            this.StartAddressLabel.Location = new Point(6, 67);
            this.StartAddressLabel.Name = "StartAddressLabel";
            this.StartAddressLabel.Size = new Size(69, 13);
            this.StartAddressLabel.TabIndex = 2;
            this.StartAddressLabel.Text = "Start address";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(6, 44);
            label2.Name = "label2";
            label2.Size = new Size(65, 13);
            label2.TabIndex = 1;
            label2.Text = "Memory size";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(6, 21);
            label1.Name = "label1";
            label1.Size = new Size(44, 13);
            label1.TabIndex = 0;
            label1.Text = "File size";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(this.DestAddressBox);
            groupBox3.Location = new Point(12, 109);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(131, 45);
            groupBox3.TabIndex = 2;
            groupBox3.TabStop = false;
            groupBox3.Text = "Destination address";
            // 
            // DestAddressBox
            // 
            this.DestAddressBox.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.DestAddressBox.Location = new Point(6, 19);
            this.DestAddressBox.Name = "DestAddressBox";
            this.DestAddressBox.Size = new Size(119, 20);
            this.DestAddressBox.TabIndex = 0;
            this.DestAddressBox.Text = "0000";
            this.DestAddressBox.TextAlign = HorizontalAlignment.Right;
            this.DestAddressBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidate);
            // 
            // Btn_Ok
            // 
            this.Btn_Ok.Location = new Point(83, 160);
            this.Btn_Ok.Name = "Btn_Ok";
            this.Btn_Ok.Size = new Size(75, 23);
            this.Btn_Ok.TabIndex = 3;
            this.Btn_Ok.Text = "OK";
            this.Btn_Ok.UseVisualStyleBackColor = true;
            this.Btn_Ok.Click += new EventHandler(this.OnOK);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.CausesValidation = false;
            this.Btn_Cancel.DialogResult = DialogResult.Cancel;
            this.Btn_Cancel.Location = new Point(173, 160);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new Size(75, 23);
            this.Btn_Cancel.TabIndex = 4;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new EventHandler(this.OnCancel);
            // 
            // LoadBinaryDialog
            // 
            this.AcceptButton = this.Btn_Ok;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Btn_Cancel;
            this.ClientSize = new Size(330, 188);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_Ok);
            this.Controls.Add(groupBox3);
            this.Controls.Add(groupBox2);
            this.Controls.Add(groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoadBinaryDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Load Binary Options";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
