/*
 * Shows a list of trade routes in a grid below a title label. nacti hands the grid to the list,
 * which fills it. Cell formatting colours the State column by its text. Every cell click is
 * forwarded, together with the grid and the click position, to the current player's
 * canceltraderoute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace server4.moje_komponenty
{
    public class predek_traderoute : System.Windows.Forms.UserControl
    {
        private DataGridView grid;
        private DataGridViewTextBoxColumn cid;
        private DataGridViewTextBoxColumn cplanetfrom;
        private DataGridViewTextBoxColumn cplanetto;
        private DataGridViewTextBoxColumn csurovina;
        private DataGridViewTextBoxColumn cpocet;
        private DataGridViewTextBoxColumn cstate;
        private DataGridViewLinkColumn ccancel;
        private Label label1;


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grid = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.cid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cplanetfrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cplanetto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.csurovina = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cpocet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cstate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ccancel = new System.Windows.Forms.DataGridViewLinkColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cid,
            this.cplanetfrom,
            this.cplanetto,
            this.csurovina,
            this.cpocet,
            this.cstate,
            this.ccancel});
            this.grid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grid.Location = new System.Drawing.Point(0, 32);
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gray;
            this.grid.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.Size = new System.Drawing.Size(594, 251);
            this.grid.TabIndex = 0;
            this.grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid_CellFormatting);
            this.grid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.SystemColors.Window;
            this.label1.Location = new System.Drawing.Point(224, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Trade routes";
            // 
            // cid
            // 
            this.cid.HeaderText = "id";
            this.cid.Name = "cid";
            this.cid.Visible = false;
            // 
            // cplanetfrom
            // 
            this.cplanetfrom.HeaderText = "Planet from";
            this.cplanetfrom.Name = "cplanetfrom";
            // 
            // cplanetto
            // 
            this.cplanetto.HeaderText = "Planet to";
            this.cplanetto.Name = "cplanetto";
            // 
            // csurovina
            // 
            this.csurovina.HeaderText = "Resource";
            this.csurovina.Name = "csurovina";
            // 
            // cpocet
            // 
            this.cpocet.HeaderText = "Total";
            this.cpocet.Name = "cpocet";
            this.cpocet.Width = 70;
            // 
            // cstate
            // 
            this.cstate.HeaderText = "State";
            this.cstate.Name = "cstate";
            // 
            // ccancel
            // 
            this.ccancel.HeaderText = " ";
            this.ccancel.LinkColor = System.Drawing.Color.Red;
            this.ccancel.Name = "ccancel";
            this.ccancel.VisitedLinkColor = System.Drawing.Color.Red;
            // 
            // predek_traderoute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grid);
            this.Name = "predek_traderoute";
            this.Size = new System.Drawing.Size(594, 283);
            this.Resize += new System.EventHandler(this.predek_traderoute_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;

        public predek_traderoute()
        {
            InitializeComponent();
        }

        public void nacti(mujarraylist alist)
        {
            // The list fills the grid itself through nactigrid, so which rows appear depends on
            // that method.
            alist.nactigrid(grid);
        }

        private void predek_traderoute_Resize(object sender, EventArgs e)
        {
            grid.Top = this.Top - 40;
            // Keeps the grid 40 pixels shorter than the control, which leaves room for the title
            // label above it.
            grid.Height = this.Height - 40;
        }

        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (grid.Columns["cstate"].Index == e.ColumnIndex)
            {
                // Three known states get their own colour: yellow for In progress, green for OK
                // and red for Pirated. Any other text keeps the default white.
                if (grid["cstate", e.RowIndex].Value.ToString() == "In progress") e.CellStyle.ForeColor = Color.FromArgb(240, 250, 140);
                if (grid["cstate", e.RowIndex].Value.ToString() == "OK") e.CellStyle.ForeColor = Color.FromArgb(0, 250, 0);
                if (grid["cstate", e.RowIndex].Value.ToString() == "Pirated") e.CellStyle.ForeColor = Color.FromArgb(0xFF, 0, 0);
            }
        }

        private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Every click, including clicks on header cells (row index -1) and non-link cells,
            // goes to canceltraderoute. That method decides from the grid and event what to do.
            caplikace.aktualnihrac.canceltraderoute(grid, e);
      }

    }
}
