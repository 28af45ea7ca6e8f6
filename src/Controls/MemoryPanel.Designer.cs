namespace Tiny8051.Controls
{
    partial class Memory
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.Cmb_MemoryType = new System.Windows.Forms.ComboBox();
            this.CtxMnu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CtxMnu_EditValue = new System.Windows.Forms.ToolStripMenuItem();
            this.Cmn_Data = new Tiny8051.Controls.Memory.Data();
            this.CtxMnu.SuspendLayout();
            this.SuspendLayout();
            // 
            // Cmb_MemoryType
            // 
            this.Cmb_MemoryType.Dock = System.Windows.Forms.DockStyle.Top;
            this.Cmb_MemoryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_MemoryType.FormattingEnabled = true;
            this.Cmb_MemoryType.Items.AddRange(new object[] {
                "Program Memory (64kB)",
                "Internal Data Memory (256B)",
                "External Data Memory (64kB)"});
            this.Cmb_MemoryType.Location = new System.Drawing.Point(0, 0);
            this.Cmb_MemoryType.Name = "Cmb_MemoryType";
            this.Cmb_MemoryType.Size = new System.Drawing.Size(499, 21);
            this.Cmb_MemoryType.TabIndex = 1;
            this.Cmb_MemoryType.SelectedIndexChanged += new System.EventHandler(this.OnSelectMemoryType);
            // 
            // CtxMnu
            // 
            this.CtxMnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.CtxMnu_EditValue});
            this.CtxMnu.Name = "CtxMnu";
            this.CtxMnu.Size = new System.Drawing.Size(153, 48);
            // 
            // CtxMnu_EditValue
            // 
            this.CtxMnu_EditValue.Image = global::Tiny8051.Properties.Resources.icon_auto_panel;
            this.CtxMnu_EditValue.Name = "CtxMnu_EditValue";
            this.CtxMnu_EditValue.Size = new System.Drawing.Size(152, 22);
            this.CtxMnu_EditValue.Text = "&Edit...";
            this.CtxMnu_EditValue.Click += new System.EventHandler(this.OnEditValue);
            // 
            // Cmn_Data
            // 
            this.Cmn_Data.AutoScroll = true;
            this.Cmn_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmn_Data.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cmn_Data.Location = new System.Drawing.Point(0, 21);
            this.Cmn_Data.Name = "Cmn_Data";
            this.Cmn_Data.Size = new System.Drawing.Size(499, 205);
            this.Cmn_Data.TabIndex = 6;
            this.Cmn_Data.DoubleClick += new System.EventHandler(this.OnEditValue);
            this.Cmn_Data.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            this.Cmn_Data.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnScroll);
            // 
            // Memory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Cmn_Data);
            this.Controls.Add(this.Cmb_MemoryType);
            this.Name = "Memory";
            this.Size = new System.Drawing.Size(499, 226);
            this.CtxMnu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox Cmb_MemoryType;
        private Memory.Data Cmn_Data;
        private System.Windows.Forms.ContextMenuStrip CtxMnu;
        private System.Windows.Forms.ToolStripMenuItem CtxMnu_EditValue;
    }
}
