namespace server4.moje_komponenty
{
    partial class predek_panel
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 100);
            this.panel1.TabIndex = 0;
            // 
            // predek_panel
            // 
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.predek_panel_Paint);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
    }
}
