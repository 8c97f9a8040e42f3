/*
 * A window for one resource item that shows its name as the title, its picture beside a count
 * selector, and a SCRAP button that removes the selected amount from the item's count.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace server4
{
    public class Fplaneta_surovina : moje_komponenty.predek_form
    {
        csurovina surovina;
        private Label label1;
        public Label lmining;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label limport;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lexport;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label lbalance;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label lcolonyconsum;
        public moje_komponenty.predek_traderoute predek_traderoute1;
        private NumericUpDown num_pocet;
        private moje_komponenty.predek_button bsrap;
        private System.ComponentModel.IContainer components = null;

        public Fplaneta_surovina(csurovina surovina)
        {
            InitializeComponent();
            this.surovina = surovina;
            this.Text = surovina.jmeno;
            // Maximum is set before Value because NumericUpDown rejects a Value above its current
            // Maximum, which defaults to 100, so a count of 250 assigned first would throw.
            num_pocet.Maximum = surovina.Pocet;
            num_pocet.Value = surovina.Pocet;
        }

        private void Fplaneta_surovina_Paint(object sender, PaintEventArgs e)
        {
            // The picture's right edge sits 10 px left of the count selector, level with its top;
            // a 32 px-wide picture would start at x 361.
            e.Graphics.DrawImage(surovina.Obr_get, num_pocet.Left - surovina.Obr_get.Width - 10, num_pocet.Top);
        }

        private void bsrap_Click(object sender, EventArgs e)
        {
            // After the selected amount is subtracted, the selector is reset to the new count, so
            // scrapping everything leaves it at 0.
            surovina.Pocet -= Convert.ToInt32(num_pocet.Value);
            num_pocet.Value = surovina.Pocet;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fplaneta_surovina));
            this.label1 = new System.Windows.Forms.Label();
            this.lmining = new System.Windows.Forms.Label();
            this.limport = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lexport = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbalance = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lcolonyconsum = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.predek_traderoute1 = new server4.moje_komponenty.predek_traderoute();
            this.num_pocet = new System.Windows.Forms.NumericUpDown();
            this.bsrap = new server4.moje_komponenty.predek_button();
            ((System.ComponentModel.ISupportInitialize)(this.num_pocet)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Mining :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lmining
            // 
            this.lmining.BackColor = System.Drawing.Color.Transparent;
            this.lmining.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lmining.ForeColor = System.Drawing.Color.PaleGreen;
            this.lmining.Location = new System.Drawing.Point(122, 9);
            this.lmining.Name = "lmining";
            this.lmining.Size = new System.Drawing.Size(40, 17);
            this.lmining.TabIndex = 2;
            this.lmining.Text = "Mining :";
            this.lmining.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // limport
            // 
            this.limport.BackColor = System.Drawing.Color.Transparent;
            this.limport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.limport.ForeColor = System.Drawing.Color.PaleGreen;
            this.limport.Location = new System.Drawing.Point(122, 26);
            this.limport.Name = "limport";
            this.limport.Size = new System.Drawing.Size(40, 17);
            this.limport.TabIndex = 4;
            this.limport.Text = "Mining :";
            this.limport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.label3.Location = new System.Drawing.Point(12, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 17);
            this.label3.TabIndex = 3;
            this.label3.Text = "Import :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lexport
            // 
            this.lexport.BackColor = System.Drawing.Color.Transparent;
            this.lexport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lexport.ForeColor = System.Drawing.Color.PaleGreen;
            this.lexport.Location = new System.Drawing.Point(122, 43);
            this.lexport.Name = "lexport";
            this.lexport.Size = new System.Drawing.Size(40, 17);
            this.lexport.TabIndex = 6;
            this.lexport.Text = "Mining :";
            this.lexport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.label4.Location = new System.Drawing.Point(12, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 17);
            this.label4.TabIndex = 5;
            this.label4.Text = "Export :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbalance
            // 
            this.lbalance.BackColor = System.Drawing.Color.Transparent;
            this.lbalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbalance.ForeColor = System.Drawing.Color.PaleGreen;
            this.lbalance.Location = new System.Drawing.Point(122, 90);
            this.lbalance.Name = "lbalance";
            this.lbalance.Size = new System.Drawing.Size(40, 17);
            this.lbalance.TabIndex = 8;
            this.lbalance.Text = "Mining :";
            this.lbalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.label5.Location = new System.Drawing.Point(12, 90);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 17);
            this.label5.TabIndex = 7;
            this.label5.Text = "Balance :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lcolonyconsum
            // 
            this.lcolonyconsum.BackColor = System.Drawing.Color.Transparent;
            this.lcolonyconsum.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lcolonyconsum.ForeColor = System.Drawing.Color.PaleGreen;
            this.lcolonyconsum.Location = new System.Drawing.Point(122, 60);
            this.lcolonyconsum.Name = "lcolonyconsum";
            this.lcolonyconsum.Size = new System.Drawing.Size(40, 17);
            this.lcolonyconsum.TabIndex = 10;
            this.lcolonyconsum.Text = "Mining :";
            this.lcolonyconsum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.label6.Location = new System.Drawing.Point(12, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 17);
            this.label6.TabIndex = 9;
            this.label6.Text = "Colony :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // predek_traderoute1
            // 
            this.predek_traderoute1.BackColor = System.Drawing.Color.DimGray;
            this.predek_traderoute1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.predek_traderoute1.Location = new System.Drawing.Point(0, 129);
            this.predek_traderoute1.Name = "predek_traderoute1";
            this.predek_traderoute1.Size = new System.Drawing.Size(595, 315);
            this.predek_traderoute1.TabIndex = 11;
            // 
            // num_pocet
            // 
            this.num_pocet.Location = new System.Drawing.Point(403, 10);
            this.num_pocet.Name = "num_pocet";
            this.num_pocet.Size = new System.Drawing.Size(54, 20);
            this.num_pocet.TabIndex = 12;
            // 
            // bsrap
            // 
            this.bsrap.BackColor = System.Drawing.Color.FromArgb(70, 100, 140);
            this.bsrap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bsrap.BackgroundImage")));
            this.bsrap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bsrap.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bsrap.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bsrap.ForeColor = System.Drawing.Color.White;
            this.bsrap.Location = new System.Drawing.Point(479, 9);
            this.bsrap.Name = "bsrap";
            this.bsrap.Size = new System.Drawing.Size(75, 23);
            this.bsrap.TabIndex = 13;
            this.bsrap.Text = "SCRAP";
            this.bsrap.UseVisualStyleBackColor = true;
            this.bsrap.Click += new System.EventHandler(this.bsrap_Click);
            // 
            // Fplaneta_surovina
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 444);
            this.Controls.Add(this.bsrap);
            this.Controls.Add(this.num_pocet);
            this.Controls.Add(this.predek_traderoute1);
            this.Controls.Add(this.lcolonyconsum);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbalance);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lexport);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.limport);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lmining);
            this.Controls.Add(this.label1);
            this.Name = "Fplaneta_surovina";
            this.Text = "Fplaneta_surovina";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Fplaneta_surovina_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.num_pocet)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
