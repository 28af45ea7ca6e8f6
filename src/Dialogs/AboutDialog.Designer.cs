using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Tiny8051.Dialogs
{
    public class AboutDialog : Form
    {
        private IContainer components = null;
        private PictureBox pictureBox1;
        private Button Btn_OK;
        private RichTextBox RichTexBox;
        private Label CopyrightLabel;
        private Label TitleLabel;

        public AboutDialog()
        {
            InitializeComponent();

            // init application version
            Version appVer = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            string title = String.Format("{0} v{1}.{2}.{3}", Application.ProductName, appVer.Major, appVer.Minor, appVer.Build);
            if ((appVer.Revision % 2) == 1)
                title += (char)0x00A0 + "(beta)";
            TitleLabel.Text = title;

            // init text
            RichTexBox.Rtf = Tiny8051.Properties.Resources.About;

            // init the application copyright attribute by AssemblyCopyright Attribute
            FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetEntryAssembly().Location);
            CopyrightLabel.Text = fileVer.LegalCopyright;
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            this.Close();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDialog));
            RichTexBox = new RichTextBox();
            pictureBox1 = new PictureBox();
            Btn_OK = new Button();
            TitleLabel = new Label();
            CopyrightLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // RichTexBox
            // 
            RichTexBox.Location = new System.Drawing.Point(12, 148);
            RichTexBox.Name = "RichTexBox";
            RichTexBox.ReadOnly = true;
            RichTexBox.ShortcutsEnabled = false;
            RichTexBox.Size = new System.Drawing.Size(428, 188);
            RichTexBox.TabIndex = 8;
            RichTexBox.TabStop = false;
            RichTexBox.Text = "";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = ((System.Drawing.Image)(Tiny8051.Properties.Resources.MCU));
            pictureBox1.InitialImage = null;
            pictureBox1.Location = new System.Drawing.Point(12, 14);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(128, 128);
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // Btn_OK
            // 
            Btn_OK.DialogResult = DialogResult.Cancel;
            Btn_OK.Location = new System.Drawing.Point(353, 343);
            Btn_OK.Name = "Btn_OK";
            Btn_OK.Size = new System.Drawing.Size(87, 27);
            Btn_OK.TabIndex = 1;
            Btn_OK.Text = "OK";
            Btn_OK.UseVisualStyleBackColor = true;
            Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // TitleLabel
            // 
            TitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Bold);
            TitleLabel.Location = new System.Drawing.Point(146, 14);
            TitleLabel.Name = "TitleLabel";
            TitleLabel.Size = new System.Drawing.Size(294, 128);
            TitleLabel.TabIndex = 9;
            TitleLabel.Text = "Tiny 8051 v0.7.4";
            TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CopyrightLabel
            // 
            CopyrightLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            CopyrightLabel.Location = new System.Drawing.Point(12, 339);
            CopyrightLabel.Name = "CopyrightLabel";
            CopyrightLabel.Size = new System.Drawing.Size(335, 18);
            CopyrightLabel.TabIndex = 6;
            CopyrightLabel.Text = "© Copyright 2004-2016 Michał Valvalia";
            CopyrightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AboutDialog
            // 
            AcceptButton = Btn_OK;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = Btn_OK;
            ClientSize = new System.Drawing.Size(452, 382);
            Controls.Add(CopyrightLabel);
            Controls.Add(TitleLabel);
            Controls.Add(RichTexBox);
            Controls.Add(Btn_OK);
            Controls.Add(pictureBox1);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About Tiny 8051 Microcontroller Simulator";
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
