/*
 * Lists the turn's reports from a mujarraylist in a grid. When a row is clicked, the report is
 * looked up again through the hidden cid column and its click is called. The list is kept in
 * areport so that the click handler can resolve rows after the grid has been loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using server4.moje_komponenty;

namespace server4
{
    /// <summary>
    /// Prehled zprav za tah. Klik na radek ukaze objekt zpravy.
    /// </summary>
    public class Freport_log : predek_form
    {
        private predek_grid grid;
        /// <summary>
        /// cid is hidden and holds the value passed to najdi. The handler reads it with
        /// Convert.ToInt32, which turns an empty cell into 0.
        /// </summary>
        private DataGridViewTextBoxColumn cid;
        private DataGridViewTextBoxColumn cjmeno;
        private DataGridViewTextBoxColumn cpopis;
        private predek_button bclose;
        private mujarraylist areport;
        private System.ComponentModel.IContainer components = null;

        public Freport_log(mujarraylist areport)
        {
            InitializeComponent();
            caplikace.lokalizace(bclose);
            this.areport = areport;
            areport.nactigrid(grid);
        }

        private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header gives RowIndex -1, which is skipped. The found object is cast
            // to caplikace.creport before click is called.
            if (e.RowIndex >= 0)
                ((caplikace.creport)areport.najdi(Convert.ToInt32(grid["cid", e.RowIndex].Value))).click();
        }

        private void bclose_Click(object sender, EventArgs e)
        {
            Close();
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
            this.grid = new predek_grid();
            this.cid = new DataGridViewTextBoxColumn();
            this.cjmeno = new DataGridViewTextBoxColumn();
            this.cpopis = new DataGridViewTextBoxColumn();
            this.bclose = predek_button.nove("bclose", "Close", 252, 320, 75, 23);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.Columns.AddRange(new DataGridViewColumn[] { this.cid, this.cjmeno, this.cpopis });
            this.grid.Location = new Point(10, 10);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new Size(560, 300);
            this.grid.TabIndex = 0;
            this.grid.CellClick += new DataGridViewCellEventHandler(this.grid_CellClick);
            // 
            // cid
            // 
            this.cid.HeaderText = "index";
            this.cid.Name = "cid";
            this.cid.Visible = false;
            // 
            // cjmeno
            // 
            this.cjmeno.HeaderText = "Name";
            this.cjmeno.Name = "cjmeno";
            this.cjmeno.Width = 150;
            // 
            // cpopis
            // 
            this.cpopis.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.cpopis.HeaderText = "Report";
            this.cpopis.Name = "cpopis";
            // 
            // bclose
            // 
            this.bclose.TabIndex = 1;
            this.bclose.Click += new EventHandler(this.bclose_Click);
            // 
            // Freport_log
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(580, 355);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.bclose);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Freport_log";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Turn log " + caplikace.Turn;
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
