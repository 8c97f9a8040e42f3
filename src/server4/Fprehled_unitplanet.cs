/*
 * Lists ships in a grid with name, class, a 50×28 thumbnail and a painted damage bar. The
 * constructor adds rows through detail, which keeps each ship's damage value in the hidden
 * cdamagevalue column. grid_RowPostPaint reads that value back to draw the bar over each visible
 * row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using server4.moje_komponenty;

namespace server4
{
    public class Fprehled_unitplanet : predek_form
    {
      private predek_grid grid;
      private DataGridViewTextBoxColumn cid;
      private DataGridViewTextBoxColumn cjmeno;
      private DataGridViewTextBoxColumn ctrida;
      private DataGridViewImageColumn cobr;
      private DataGridViewTextBoxColumn cdamagevalue;
      private DataGridViewTextBoxColumn cdamage;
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
            DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grid = new server4.moje_komponenty.predek_grid();
            this.cid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cjmeno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctrida = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cobr = new System.Windows.Forms.DataGridViewImageColumn();
            this.cdamagevalue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cdamage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cid,
            this.cjmeno,
            this.ctrida,
            this.cobr,
            this.cdamagevalue,
            this.cdamage});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Aqua;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle3;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.RowTemplate.Height = 25;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(464, 417);
            this.grid.TabIndex = 0;
            this.grid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.grid_RowPostPaint);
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
            this.cjmeno.Width = 140;
            // 
            // ctrida
            // 
            this.ctrida.HeaderText = "Class";
            this.ctrida.Name = "ctrida";
            this.ctrida.Width = 140;
            // 
            // cobr
            // 
            this.cobr.HeaderText = " ";
            this.cobr.Name = "cobr";
            this.cobr.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cobr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cobr.Width = 50;
            // 
            // cdamagevalue
            // 
            this.cdamagevalue.HeaderText = "damagevalue";
            this.cdamagevalue.Name = "cdamagevalue";
            this.cdamagevalue.Visible = false;
            // 
            // cdamage
            // 
            this.cdamage.HeaderText = "Damage";
            this.cdamage.Name = "cdamage";
            this.cdamage.Width = 110;
            // 
            // Fprehled_unitplanet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 417);
            this.Controls.Add(this.grid);
            this.Name = "Fprehled_unitplanet";
            this.Text = "Colonial army";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);

      }

      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Fighter-class ships are listed before Ground-class ones. Ships of neither class get no
      /// row, and a ship flagged as both would get two.
      /// </summary>
      public Fprehled_unitplanet(mujarraylist aship)
      {
        InitializeComponent();
        cship s;
        foreach (object oo in aship)
        {
          s = (cship)oo;
          if (s.druh.trida.Fighter) detail(s);
        }
        foreach (object oo in aship)
        {
          s = (cship)oo;
          if (s.druh.trida.Ground) detail(s);
        }

      }
      private void detail(cship s)
      {
        // RowCount read before the add is the new row's index: with 3 existing rows, the new row
        // is row 3.
        int pom = grid.RowCount;
        DataGridViewRow nova = new DataGridViewRow();
        nova.Height = 25;
        grid.RowTemplate.Height = nova.Height;
        grid.Rows.Add(nova);
        grid["cid", pom].Value = s.index;
        grid["cjmeno", pom].Value = s.druh.jmeno;
        grid["ctrida", pom].Value = s.druh.trida.jmeno;
        grid["cobr", pom].Value = new Bitmap(s.druh.Obrnahled_get, 50, 28);
        grid["cdamagevalue", pom].Value = s.Damageprocenta_get;
      }

      private void grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
      {
        // This is the row's 1-based position among the displayed rows. If the first displayed row
        // is 4, row 6 gives 3. Rows scrolled above the view give 0 or less and are skipped.
        int a = e.RowIndex - grid.FirstDisplayedScrollingRowIndex + 1;
        if (a > 0)
        {
          grid.graf(100, 331, a, 100, e.Graphics, caplikace.obrgraf3Dgreen);
          // This is drawn after the full green bar and uses the stored value times 100, so 0.35
          // gives 35.
          grid.graf(Convert.ToInt32(Convert.ToDecimal(grid["cdamagevalue", e.RowIndex].Value) * 100), 331, a, 100, e.Graphics, caplikace.obrgraf3Dred);
        }
      }


    }
}
