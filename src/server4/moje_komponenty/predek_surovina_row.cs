/*
 * Shows one resource of a planet as a single row: its name, amount and balance, plus links for a
 * detail view and a new trade route. nacti must run before either link is clicked, because both
 * handlers use the planet, resource and form it stores.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace server4.moje_komponenty
{
  public class predek_surovina_row : System.Windows.Forms.UserControl
  {
    private Label lsurovina;
    private LinkLabel linkdetail;
    private Label lpocet;
    private Label lbalance;
    private LinkLabel linktrade;

    private csurovina surovina;
    private cplanet planeta;
    private Fplaneta fplaneta;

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
      this.lsurovina = new System.Windows.Forms.Label();
      this.linkdetail = new System.Windows.Forms.LinkLabel();
      this.lpocet = new System.Windows.Forms.Label();
      this.lbalance = new System.Windows.Forms.Label();
      this.linktrade = new System.Windows.Forms.LinkLabel();
      this.SuspendLayout();
      // 
      // lsurovina
      // 
      this.lsurovina.ForeColor = System.Drawing.Color.Lime;
      this.lsurovina.Location = new System.Drawing.Point(3, 1);
      this.lsurovina.Name = "lsurovina";
      this.lsurovina.Size = new System.Drawing.Size(50, 13);
      this.lsurovina.TabIndex = 0;
      this.lsurovina.Text = "label1";
      // 
      // linkdetail
      // 
      this.linkdetail.AutoSize = true;
      this.linkdetail.LinkColor = System.Drawing.Color.LimeGreen;
      this.linkdetail.Location = new System.Drawing.Point(130, 1);
      this.linkdetail.Name = "linkdetail";
      this.linkdetail.Size = new System.Drawing.Size(34, 13);
      this.linkdetail.TabIndex = 1;
      this.linkdetail.TabStop = true;
      this.linkdetail.Text = "Detail";
      this.linkdetail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkdetail_LinkClicked);
      // 
      // lpocet
      // 
      this.lpocet.ForeColor = System.Drawing.SystemColors.ControlLightLight;
      this.lpocet.Location = new System.Drawing.Point(58, 1);
      this.lpocet.Name = "lpocet";
      this.lpocet.Size = new System.Drawing.Size(40, 13);
      this.lpocet.TabIndex = 2;
      this.lpocet.Text = "label1";
      this.lpocet.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // lbalance
      // 
      this.lbalance.ForeColor = System.Drawing.SystemColors.ControlLightLight;
      this.lbalance.Location = new System.Drawing.Point(104, 1);
      this.lbalance.Name = "lbalance";
      this.lbalance.Size = new System.Drawing.Size(20, 13);
      this.lbalance.TabIndex = 3;
      this.lbalance.Text = "label1";
      this.lbalance.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // linktrade
      // 
      this.linktrade.AutoSize = true;
      this.linktrade.LinkColor = System.Drawing.Color.LimeGreen;
      this.linktrade.Location = new System.Drawing.Point(167, 1);
      this.linktrade.Name = "linktrade";
      this.linktrade.Size = new System.Drawing.Size(56, 13);
      this.linktrade.TabIndex = 4;
      this.linktrade.TabStop = true;
      this.linktrade.Text = "New trade";
      this.linktrade.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linktrade_LinkClicked);
      // 
      // predek_surovina_row
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.DimGray;
      this.Controls.Add(this.linktrade);
      this.Controls.Add(this.lbalance);
      this.Controls.Add(this.lpocet);
      this.Controls.Add(this.linkdetail);
      this.Controls.Add(this.lsurovina);
      this.Name = "predek_surovina_row";
      this.Size = new System.Drawing.Size(230, 15);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    private System.ComponentModel.IContainer components = null;

    public predek_surovina_row()
    {
      InitializeComponent();
    }

    public void nacti(cplanet planeta,csurovina surovina,Fplaneta fplaneta)
    {
      this.planeta = planeta;
      this.fplaneta = fplaneta;
      this.surovina = surovina;
      lsurovina.Text = surovina.jmeno;
      lpocet.Text = surovina.Pocet.ToString();
      lbalance.Text = surovina.Balance_get;
      // The text is trimmed first, so a leading minus turns the balance light red even after
      // spaces. Any other balance keeps the designer colour.
      if (lbalance.Text.Trim().Substring(0, 1) == "-")
        lbalance.ForeColor = Color.FromArgb(255,77,77);
    }

    private void linktrade_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // The trade dialog opens only when the amount is positive. Zero or a negative amount shows a
      // message instead.
      if (!(surovina.Pocet > 0))
      {
        MessageBox.Show("Surovinu nelze exportovat, stav zásob je nulový.");
      }
      else
      {
        Fnewtraderoute f = new Fnewtraderoute(planeta, surovina);
        f.ShowDialog();
      }
    }
    private void linkdetail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      planeta.showform_planet_surovina(surovina);
      // The planet form passed to nacti is recalculated after the resource detail call returns.
      planeta.formprepocitej(fplaneta);
    }
  }

}
