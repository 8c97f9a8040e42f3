/*
 * Dialog that sets up a trade route from a given planet and resource. The constructor fills the
 * labels, limits the amount to between 1 and the resource's stock, and lists the other planets of
 * the same civilization as targets. Every change of target or amount calls mycost, which shows
 * distance times amount as the cost. The create button looks the target up by name again and hands
 * source, target, resource kind and amount to the current player's newtraderoute before closing.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace server4
{
	/// <summary>
	/// Funkce na zlozeni noveho traderoute
	/// </summary>
	public class Fnewtraderoute : moje_komponenty.predek_form
	{
		#region DEKLARACE PROMENNE
		private System.Windows.Forms.Label lexport;
		private System.Windows.Forms.Label labelplaneta;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboplanets;
		private System.Windows.Forms.NumericUpDown numsurovina;
		private System.Windows.Forms.Label labelsurovina;
		private System.Windows.Forms.Label labelcena;
		private System.Windows.Forms.TextBox textBox1;
		private server4.moje_komponenty.predek_button bcancel;
		private server4.moje_komponenty.predek_button bzalozit;
		private System.ComponentModel.IContainer components = null;

        // proměnné
        cplanet planeta; // startovní planeta
        /// <summary>
        /// Supplies the label text, the amount limit, the painted image and the resource kind
        /// passed on creation.
        /// </summary>
        csurovina surovina;// zadaná surovina

		#endregion
		#region void Dispose(bool disposing)
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            // Disposes the designer's component container, then lets the base form release the
            // rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion
		#region void InitializeComponent() - Incializace Komponenty
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fnewtraderoute));
			this.lexport = new System.Windows.Forms.Label();
			this.labelplaneta = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.comboplanets = new System.Windows.Forms.ComboBox();
			this.numsurovina = new System.Windows.Forms.NumericUpDown();
			this.labelsurovina = new System.Windows.Forms.Label();
			this.labelcena = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.bcancel = new server4.moje_komponenty.predek_button();
			this.bzalozit = new server4.moje_komponenty.predek_button();
			((System.ComponentModel.ISupportInitialize)(this.numsurovina)).BeginInit();
			this.SuspendLayout();
			// 
			// lexport
			// 
			this.lexport.AutoSize = true;
			this.lexport.BackColor = System.Drawing.Color.Transparent;
			this.lexport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lexport.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lexport.Location = new System.Drawing.Point(116, 12);
			this.lexport.Name = "lexport";
			this.lexport.Size = new System.Drawing.Size(104, 17);
			this.lexport.TabIndex = 0;
			this.lexport.Text = "Trade route :";
			// 
			// labelplaneta
			// 
			this.labelplaneta.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelplaneta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelplaneta.Location = new System.Drawing.Point(236, 12);
			this.labelplaneta.Name = "labelplaneta";
			this.labelplaneta.Size = new System.Drawing.Size(116, 20);
			this.labelplaneta.TabIndex = 1;
			this.labelplaneta.Text = "label1";
			this.labelplaneta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Symbol", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label2.Location = new System.Drawing.Point(358, 11);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(90, 19);
			this.label2.TabIndex = 2;
			this.label2.Text = "-------->";
			// 
			// comboplanets
			// 
			this.comboplanets.BackColor = System.Drawing.Color.CornflowerBlue;
			this.comboplanets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboplanets.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.comboplanets.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.comboplanets.ForeColor = System.Drawing.SystemColors.Window;
			this.comboplanets.FormattingEnabled = true;
			this.comboplanets.Location = new System.Drawing.Point(454, 12);
			this.comboplanets.Name = "comboplanets";
			this.comboplanets.Size = new System.Drawing.Size(121, 21);
			this.comboplanets.TabIndex = 3;
			this.comboplanets.TextChanged += new System.EventHandler(this.comboplanets_TextChanged);
			// 
			// numsurovina
			// 
			this.numsurovina.BackColor = System.Drawing.Color.CornflowerBlue;
			this.numsurovina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.numsurovina.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.numsurovina.Location = new System.Drawing.Point(236, 55);
			this.numsurovina.Name = "numsurovina";
			this.numsurovina.Size = new System.Drawing.Size(50, 21);
			this.numsurovina.TabIndex = 4;
			this.numsurovina.ValueChanged += new System.EventHandler(this.numsurovina_ValueChanged);
			// 
			// labelsurovina
			// 
			this.labelsurovina.BackColor = System.Drawing.Color.Transparent;
			this.labelsurovina.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelsurovina.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelsurovina.Location = new System.Drawing.Point(106, 55);
			this.labelsurovina.Name = "labelsurovina";
			this.labelsurovina.Size = new System.Drawing.Size(114, 17);
			this.labelsurovina.TabIndex = 5;
			this.labelsurovina.Text = "Surovina :";
			this.labelsurovina.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelcena
			// 
			this.labelcena.BackColor = System.Drawing.Color.Transparent;
			this.labelcena.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelcena.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelcena.Location = new System.Drawing.Point(334, 55);
			this.labelcena.Name = "labelcena";
			this.labelcena.Size = new System.Drawing.Size(114, 17);
			this.labelcena.TabIndex = 6;
			this.labelcena.Text = "Surovina :";
			this.labelcena.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(3, 93);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(722, 87);
			this.textBox1.TabIndex = 7;
			// 
			// bcancel
			// 
			this.bcancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
			this.bcancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bcancel.BackgroundImage")));
			this.bcancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bcancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bcancel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.bcancel.ForeColor = System.Drawing.Color.White;
			this.bcancel.Location = new System.Drawing.Point(235, 196);
			this.bcancel.Name = "bcancel";
			this.bcancel.Size = new System.Drawing.Size(75, 23);
			this.bcancel.TabIndex = 8;
			this.bcancel.Text = "Cancel";
			this.bcancel.UseVisualStyleBackColor = true;
			this.bcancel.Click += new System.EventHandler(this.bcancel_Click);
			// 
			// bzalozit
			// 
			this.bzalozit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
			this.bzalozit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bzalozit.BackgroundImage")));
			this.bzalozit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bzalozit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bzalozit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.bzalozit.ForeColor = System.Drawing.Color.White;
			this.bzalozit.Location = new System.Drawing.Point(325, 196);
			this.bzalozit.Name = "bzalozit";
			this.bzalozit.Size = new System.Drawing.Size(215, 23);
			this.bzalozit.TabIndex = 9;
			this.bzalozit.Text = "Create new trade route";
			this.bzalozit.UseVisualStyleBackColor = true;
			this.bzalozit.Click += new System.EventHandler(this.bzalozit_Click);
			// 
			// Fnewtraderoute
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.CornflowerBlue;
			this.ClientSize = new System.Drawing.Size(737, 240);
			this.Controls.Add(this.bzalozit);
			this.Controls.Add(this.bcancel);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.labelcena);
			this.Controls.Add(this.labelsurovina);
			this.Controls.Add(this.numsurovina);
			this.Controls.Add(this.comboplanets);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.labelplaneta);
			this.Controls.Add(this.lexport);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.Name = "Fnewtraderoute";
			this.Text = "New trade route";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Fnewtraderoute_Paint);
			((System.ComponentModel.ISupportInitialize)(this.numsurovina)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

        #region KONSTRUKTOR
        /// <summary>
        /// Konstruktor
        /// </summary>
        public Fnewtraderoute(cplanet planeta, csurovina surovina)
        {
            //initializeComponent
            InitializeComponent();

            // prirazeni promennych
            this.planeta = planeta;
            this.surovina = surovina;

            // popisky
            labelplaneta.Text = planeta.jmeno;
            labelsurovina.Text = surovina.jmeno;

            // Minimum is set before Value so the value 1 is in range; the combo is still empty
            // here, so any ValueChanged raised now makes mycost show a cost of zero.
            numsurovina.Minimum = 1;
            numsurovina.Value = 1;
            numsurovina.Maximum = surovina.Pocet;

            //planety kam muze operovat
            comboplanets.Items.Clear();
            foreach (cplanet p in cmapa.aplanet)
            {
                // Only planets of the same civilization are listed, leaving out the start planet
                // itself; they are stored by name and turned back into planets with najdi.
                if (p.Idciv == planeta.Idciv)
                    if(p.index != planeta.index) // vyhodit sam sebe
                        comboplanets.Items.Add(p.jmeno);
            }

            //pokud je jen jedna a to ta sama
            if (comboplanets.Items.Count == 0) MessageBox.Show("Máte pouze jednu kolonii, na otevření obchodní trasy potřebujete nejméně dvě kolonie resp. planety či měsíce!");
            else comboplanets.SelectedIndex = 0; // jinak se zacne kreslit az po akci u combo

            // Shows the cost at once, including zero when no target could be listed.
            mycost();

            // text
            textBox1.Text = "Suroviny začnou reálně proudit na cílovou planetu v okamžiku ,kdy první obchodní flotila na cílovou planetu dorazí(do té doby bude obch. trasa ve stavu 'In progress') a tím uzavře  proces založení obchodní trasy. Od této chvíle budou  každý tah dodávány na cílovou planetu suroviny v deklarovaném počtu. Pozor obchodní trasy je třeba  chránit, pirátský či jiný nepřátelský útok na obchodní flotilu zruší celou obchodní trasu a bude ji třeba zakládat znova.";

        }
        #endregion

        #region long mycost() - vypocitava cenu
        /// <summary>
        /// vypocitava cenu
        /// </summary>
        private long mycost()
        {
            long cena=0;
            // With no target selected the cost stays 0.
            if (comboplanets.SelectedItem != null)
            {
                cplanet pl = (cplanet)cmapa.aplanet.najdi(comboplanets.SelectedItem.ToString());
                long vzd = planeta.vzdalenost(pl);
                // Distance times amount: for example, 120 times 5 gives 600; the format then
                // prints 1234567 as 1 234 567.
                cena = Convert.ToInt64(vzd * numsurovina.Value);
            } 
            labelcena.Text = "Cost: " + cena.ToString("### ### ##0"); 
            return cena;

        }
        #endregion

        #region  METODY eventt
        /// <summary>
        /// Draws the trade ship icon at the top left and the resource image on the row of the
        /// amount control.
        /// </summary>
        private void Fnewtraderoute_Paint(object sender, PaintEventArgs e)
        {
            // ikonka
            e.Graphics.DrawImage(caplikace.obrtradeshipicon, 5, 10);
            // surovina
            e.Graphics.DrawImage(surovina.Obr_get, 45, numsurovina.Top);

        }
        #endregion
        #region void comboplanets_TextChanged(...)
        /// <summary>
        /// event comboboxu -na text
        /// </summary>
        private void comboplanets_TextChanged(object sender, EventArgs e)
        {
            // prepocitat cenu
            mycost();

        }
        #endregion
        #region void numsurovina_ValueChanged(....)
        /// <summary>
        /// event changnu na text
        /// </summary>
        private void numsurovina_ValueChanged(object sender, EventArgs e)
        {
            // prepocitat cenu
            mycost();
        }
        #endregion
        #region void bcancel_Click(...) - uzavrit Dialog
        /// <summary>
        /// event na button nazavrit okno...bez akce
        /// </summary>
        private void bcancel_Click(object sender, EventArgs e)
        {
            // Closes without creating a route.
            this.Close();
        }
        #endregion      
        #region void bzalozit_Click(...)
        /// <summary>
        /// Does nothing when no target is selected, which happens when the start planet is the
        /// civilization's only one.
        /// </summary>
        private void bzalozit_Click(object sender, EventArgs e)
        {            
            // bez cilove planety nelze zalozit
            if (comboplanets.SelectedItem == null) return;
            // radneji predam i cilovou planetu...at se o to nemusi starat klient..
            caplikace.aktualnihrac.newtraderoute(planeta, (cplanet)cmapa.aplanet.najdi(comboplanets.SelectedItem.ToString()), surovina.surovinadruh, Convert.ToInt32(numsurovina.Value));
            // uzavrit okno...
            this.Close();

        }
        #endregion



    }
}
