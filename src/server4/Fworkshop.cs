/*
 * Ship design workshop form: it lists the current player's Ship and Fighter designs in
 * griddruhship, shows the selected one in read-only mode, and lets the user start, name, save,
 * rename and delete designs. The shipdruh field is the shared state. Row selection, the new-design
 * button and deletion set it, and Paint, the module grid and the name box read it. Edit mode is
 * marked by the Save button being enabled. editace switches that mode, and specmodulok has to
 * follow it to re-apply the hull rule for special modules. A new design lives only in shipdruh
 * until Save adds it to the player and reloads the list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace server4 {
    /// <summary>
    /// Each of the eight module panels receives this form in nactimodul, so a panel holds a
    /// reference back to the form that owns it.
    /// </summary>
    public class Fworkshop : server4.moje_komponenty.predek_form {
        private server4.moje_komponenty.predek_modul predek_mengine;
        private server4.moje_komponenty.predek_modul predek_marmour;
        private server4.moje_komponenty.predek_modul predek_mradar;
        private server4.moje_komponenty.predek_modul predek_mcolonization;
        private server4.moje_komponenty.predek_modul predek_mweapon;
        /// <summary>
        /// Module list of the current design. It is filled by shipdruh.listmodul and shrunk by
        /// double-click. Because it is disabled outside edit mode, a double-click can remove
        /// modules only while a design is being built.
        /// </summary>
        public server4.moje_komponenty.predek_grid dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmodul;
        private System.Windows.Forms.DataGridViewTextBoxColumn clevel;
        private System.Windows.Forms.Label label1;
        private server4.moje_komponenty.predek_modul predek_mhangar;
        private server4.moje_komponenty.predek_modul predek_mtransport;

        public server4.moje_komponenty.predek_textbox textjmeno;
        private server4.moje_komponenty.predek_button bclose;
        private server4.moje_komponenty.predek_modul predek_mconstructor;
        private System.Windows.Forms.Label lminhull;
        private server4.moje_komponenty.predek_textbox textpopis;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripB_Save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripB_delete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripB_napoveda;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripB_newclassdesign;
        /// <summary>
        /// Design list with one visible image cell per row. Its hidden columns carry id, name and
        /// hull.
        /// </summary>
        private server4.moje_komponenty.predek_grid griddruhship;
        private System.Windows.Forms.DataGridViewTextBoxColumn cid;
        private System.Windows.Forms.DataGridViewTextBoxColumn cjmeno;
        private System.Windows.Forms.DataGridViewImageColumn cobr;
        private System.Windows.Forms.DataGridViewTextBoxColumn chull;
        /// <summary>
        /// The design shown or being built, or null when none is chosen. Paint, the double-click
        /// handler and name validation check it for null before use. specmodulok and Save assume it
        /// is set, which holds while Save is enabled.
        /// </summary>
        public cshipdruh shipdruh;

        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
                }
            base.Dispose( disposing );
            } //Dispose

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Fworkshop ) );
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.predek_mengine = new server4.moje_komponenty.predek_modul();
            this.dataGridView1 = new server4.moje_komponenty.predek_grid();
            this.cmodul = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.predek_marmour = new server4.moje_komponenty.predek_modul();
            this.predek_mradar = new server4.moje_komponenty.predek_modul();
            this.predek_mcolonization = new server4.moje_komponenty.predek_modul();
            this.predek_mweapon = new server4.moje_komponenty.predek_modul();
            this.predek_mhangar = new server4.moje_komponenty.predek_modul();
            this.predek_mtransport = new server4.moje_komponenty.predek_modul();
            this.label1 = new System.Windows.Forms.Label();
            this.textjmeno = new server4.moje_komponenty.predek_textbox();
            this.bclose = new server4.moje_komponenty.predek_button();
            this.predek_mconstructor = new server4.moje_komponenty.predek_modul();
            this.lminhull = new System.Windows.Forms.Label();
            this.textpopis = new server4.moje_komponenty.predek_textbox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripB_newclassdesign = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripB_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripB_delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripB_napoveda = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.griddruhship = new server4.moje_komponenty.predek_grid();
            this.cid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cjmeno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cobr = new System.Windows.Forms.DataGridViewImageColumn();
            this.chull = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridView1 ) ).BeginInit();
            this.toolStrip1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.griddruhship ) ).BeginInit();
            this.SuspendLayout();
            // 
            // predek_mengine
            // 
            this.predek_mengine.Detail = true;
            this.predek_mengine.Location = new System.Drawing.Point( 669, 57 );
            this.predek_mengine.Name = "predek_mengine";
            this.predek_mengine.Size = new System.Drawing.Size( 150, 190 );
            this.predek_mengine.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.Window;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.cmodul,
            this.clevel} );
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Right;
            this.dataGridView1.Location = new System.Drawing.Point( 822, 25 );
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size( 170, 641 );
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.dataGridView1_CellDoubleClick );
            // 
            // cmodul
            // 
            this.cmodul.HeaderText = "Modul";
            this.cmodul.Name = "cmodul";
            this.cmodul.ReadOnly = true;
            this.cmodul.Width = 110;
            // 
            // clevel
            // 
            this.clevel.HeaderText = "Level";
            this.clevel.Name = "clevel";
            this.clevel.ReadOnly = true;
            this.clevel.Width = 37;
            // 
            // predek_marmour
            // 
            this.predek_marmour.Detail = true;
            this.predek_marmour.Location = new System.Drawing.Point( 363, 57 );
            this.predek_marmour.Name = "predek_marmour";
            this.predek_marmour.Size = new System.Drawing.Size( 150, 190 );
            this.predek_marmour.TabIndex = 2;
            // 
            // predek_mradar
            // 
            this.predek_mradar.Detail = true;
            this.predek_mradar.Location = new System.Drawing.Point( 516, 57 );
            this.predek_mradar.Name = "predek_mradar";
            this.predek_mradar.Size = new System.Drawing.Size( 150, 190 );
            this.predek_mradar.TabIndex = 3;
            // 
            // predek_mcolonization
            // 
            this.predek_mcolonization.Detail = false;
            this.predek_mcolonization.Location = new System.Drawing.Point( 277, 460 );
            this.predek_mcolonization.Name = "predek_mcolonization";
            this.predek_mcolonization.Size = new System.Drawing.Size( 151, 70 );
            this.predek_mcolonization.TabIndex = 4;
            // 
            // predek_mweapon
            // 
            this.predek_mweapon.Detail = true;
            this.predek_mweapon.Location = new System.Drawing.Point( 211, 57 );
            this.predek_mweapon.Name = "predek_mweapon";
            this.predek_mweapon.Size = new System.Drawing.Size( 150, 190 );
            this.predek_mweapon.TabIndex = 6;
            // 
            // predek_mhangar
            // 
            this.predek_mhangar.Detail = false;
            this.predek_mhangar.Location = new System.Drawing.Point( 387, 536 );
            this.predek_mhangar.Name = "predek_mhangar";
            this.predek_mhangar.Size = new System.Drawing.Size( 151, 70 );
            this.predek_mhangar.TabIndex = 11;
            // 
            // predek_mtransport
            // 
            this.predek_mtransport.Detail = false;
            this.predek_mtransport.Location = new System.Drawing.Point( 665, 460 );
            this.predek_mtransport.Name = "predek_mtransport";
            this.predek_mtransport.Size = new System.Drawing.Size( 151, 70 );
            this.predek_mtransport.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label1.Location = new System.Drawing.Point( 493, 479 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 104, 13 );
            this.label1.TabIndex = 13;
            this.label1.Text = "Speciální moduly";
            // 
            // textjmeno
            // 
            this.textjmeno.BackColor = System.Drawing.Color.White;
            this.textjmeno.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textjmeno.Font = new System.Drawing.Font( "Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.textjmeno.ForeColor = System.Drawing.SystemColors.InfoText;
            this.textjmeno.Location = new System.Drawing.Point( 123, 3 );
            this.textjmeno.Name = "textjmeno";
            this.textjmeno.Size = new System.Drawing.Size( 194, 16 );
            this.textjmeno.TabIndex = 14;
            this.textjmeno.KeyDown += new System.Windows.Forms.KeyEventHandler( this.textjmeno_KeyDown );
            this.textjmeno.Validating += new System.ComponentModel.CancelEventHandler( this.textjmeno_Validating );
            // 
            // bclose
            // 
            this.bclose.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 70 ) ) ) ), ( (int)( ( (byte)( 100 ) ) ) ), ( (int)( ( (byte)( 140 ) ) ) ) );
            this.bclose.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "bclose.BackgroundImage" ) ) );
            this.bclose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bclose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bclose.Font = new System.Drawing.Font( "Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.bclose.ForeColor = System.Drawing.Color.White;
            this.bclose.Location = new System.Drawing.Point( 463, 631 );
            this.bclose.Name = "bclose";
            this.bclose.Size = new System.Drawing.Size( 75, 23 );
            this.bclose.TabIndex = 15;
            this.bclose.Text = "Close";
            this.bclose.UseVisualStyleBackColor = true;
            this.bclose.Click += new System.EventHandler( this.bclose_Click );
            // 
            // predek_mconstructor
            // 
            this.predek_mconstructor.Detail = false;
            this.predek_mconstructor.Location = new System.Drawing.Point( 554, 536 );
            this.predek_mconstructor.Name = "predek_mconstructor";
            this.predek_mconstructor.Size = new System.Drawing.Size( 151, 70 );
            this.predek_mconstructor.TabIndex = 16;
            // 
            // lminhull
            // 
            this.lminhull.AutoSize = true;
            this.lminhull.BackColor = System.Drawing.Color.Transparent;
            this.lminhull.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.lminhull.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ), ( (int)( ( (byte)( 128 ) ) ) ) );
            this.lminhull.Location = new System.Drawing.Point( 515, 501 );
            this.lminhull.Name = "lminhull";
            this.lminhull.Size = new System.Drawing.Size( 63, 13 );
            this.lminhull.TabIndex = 19;
            this.lminhull.Text = "Min. hull :";
            // 
            // textpopis
            // 
            this.textpopis.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 70 ) ) ) ), ( (int)( ( (byte)( 100 ) ) ) ), ( (int)( ( (byte)( 140 ) ) ) ) );
            this.textpopis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textpopis.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.textpopis.ForeColor = System.Drawing.SystemColors.Window;
            this.textpopis.Location = new System.Drawing.Point( 7, 607 );
            this.textpopis.Multiline = true;
            this.textpopis.Name = "textpopis";
            this.textpopis.Size = new System.Drawing.Size( 250, 55 );
            this.textpopis.TabIndex = 45;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripB_newclassdesign,
            this.toolStripSeparator1,
            this.toolStripSeparator2,
            this.toolStripB_Save,
            this.toolStripSeparator3,
            this.toolStripB_delete,
            this.toolStripSeparator4,
            this.toolStripB_napoveda,
            this.toolStripSeparator5} );
            this.toolStrip1.Location = new System.Drawing.Point( 0, 0 );
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size( 992, 25 );
            this.toolStrip1.TabIndex = 46;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripB_newclassdesign
            // 
            this.toolStripB_newclassdesign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripB_newclassdesign.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold );
            this.toolStripB_newclassdesign.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.toolStripB_newclassdesign.Image = ( (System.Drawing.Image)( resources.GetObject( "toolStripB_newclassdesign.Image" ) ) );
            this.toolStripB_newclassdesign.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripB_newclassdesign.Name = "toolStripB_newclassdesign";
            this.toolStripB_newclassdesign.Size = new System.Drawing.Size( 105, 22 );
            this.toolStripB_newclassdesign.Text = "New class design";
            this.toolStripB_newclassdesign.Click += new System.EventHandler( this.toolStripB_newclassdesign_Click );
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding( 0, 0, 200, 0 );
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size( 6, 25 );
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size( 6, 25 );
            // 
            // toolStripB_Save
            // 
            this.toolStripB_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripB_Save.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold );
            this.toolStripB_Save.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.toolStripB_Save.Image = ( (System.Drawing.Image)( resources.GetObject( "toolStripB_Save.Image" ) ) );
            this.toolStripB_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripB_Save.Name = "toolStripB_Save";
            this.toolStripB_Save.Size = new System.Drawing.Size( 45, 22 );
            this.toolStripB_Save.Text = " Save ";
            this.toolStripB_Save.Click += new System.EventHandler( this.toolStripB_Save_Click );
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size( 6, 25 );
            // 
            // toolStripB_delete
            // 
            this.toolStripB_delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripB_delete.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold );
            this.toolStripB_delete.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.toolStripB_delete.Image = ( (System.Drawing.Image)( resources.GetObject( "toolStripB_delete.Image" ) ) );
            this.toolStripB_delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripB_delete.Name = "toolStripB_delete";
            this.toolStripB_delete.Size = new System.Drawing.Size( 54, 22 );
            this.toolStripB_delete.Text = " Delete ";
            this.toolStripB_delete.Click += new System.EventHandler( this.toolStripB_delete_Click );
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size( 6, 25 );
            // 
            // toolStripB_napoveda
            // 
            this.toolStripB_napoveda.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripB_napoveda.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold );
            this.toolStripB_napoveda.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.toolStripB_napoveda.Image = ( (System.Drawing.Image)( resources.GetObject( "toolStripB_napoveda.Image" ) ) );
            this.toolStripB_napoveda.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripB_napoveda.Name = "toolStripB_napoveda";
            this.toolStripB_napoveda.Size = new System.Drawing.Size( 29, 22 );
            this.toolStripB_napoveda.Text = "  ?  ";
            this.toolStripB_napoveda.Click += new System.EventHandler( this.toolStripB_napoveda_Click );
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size( 6, 25 );
            // 
            // griddruhship
            // 
            this.griddruhship.AllowUserToAddRows = false;
            this.griddruhship.AllowUserToDeleteRows = false;
            this.griddruhship.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 20 ) ) ) ), ( (int)( ( (byte)( 25 ) ) ) ), ( (int)( ( (byte)( 50 ) ) ) ) );
            this.griddruhship.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.griddruhship.BackgroundColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 20 ) ) ) ), ( (int)( ( (byte)( 25 ) ) ) ), ( (int)( ( (byte)( 50 ) ) ) ) );
            this.griddruhship.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.griddruhship.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.griddruhship.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.griddruhship.ColumnHeadersVisible = false;
            this.griddruhship.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.cid,
            this.cjmeno,
            this.cobr,
            this.chull} );
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 20 ) ) ) ), ( (int)( ( (byte)( 25 ) ) ) ), ( (int)( ( (byte)( 50 ) ) ) ) );
            dataGridViewCellStyle4.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.griddruhship.DefaultCellStyle = dataGridViewCellStyle4;
            this.griddruhship.Location = new System.Drawing.Point( 0, 26 );
            this.griddruhship.MultiSelect = false;
            this.griddruhship.Name = "griddruhship";
            this.griddruhship.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 47 ) ) ) ), ( (int)( ( (byte)( 70 ) ) ) ), ( (int)( ( (byte)( 107 ) ) ) ) );
            dataGridViewCellStyle5.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.griddruhship.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.griddruhship.RowHeadersVisible = false;
            this.griddruhship.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.griddruhship.Size = new System.Drawing.Size( 203, 221 );
            this.griddruhship.TabIndex = 47;
            this.griddruhship.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler( this.griddruhship_CellEnter );
            // 
            // cid
            // 
            this.cid.HeaderText = "id";
            this.cid.Name = "cid";
            this.cid.ReadOnly = true;
            this.cid.Visible = false;
            // 
            // cjmeno
            // 
            this.cjmeno.HeaderText = "jmeno";
            this.cjmeno.Name = "cjmeno";
            this.cjmeno.ReadOnly = true;
            this.cjmeno.Visible = false;
            // 
            // cobr
            // 
            this.cobr.HeaderText = "Class (type)";
            this.cobr.Name = "cobr";
            this.cobr.ReadOnly = true;
            this.cobr.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cobr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cobr.Width = 185;
            // 
            // chull
            // 
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            this.chull.DefaultCellStyle = dataGridViewCellStyle6;
            this.chull.HeaderText = "hull";
            this.chull.Name = "chull";
            this.chull.ReadOnly = true;
            this.chull.Visible = false;
            // 
            // Fworkshop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 992, 666 );
            this.Controls.Add( this.griddruhship );
            this.Controls.Add( this.textjmeno );
            this.Controls.Add( this.dataGridView1 );
            this.Controls.Add( this.toolStrip1 );
            this.Controls.Add( this.textpopis );
            this.Controls.Add( this.lminhull );
            this.Controls.Add( this.predek_mconstructor );
            this.Controls.Add( this.bclose );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.predek_mtransport );
            this.Controls.Add( this.predek_mhangar );
            this.Controls.Add( this.predek_mweapon );
            this.Controls.Add( this.predek_mcolonization );
            this.Controls.Add( this.predek_mradar );
            this.Controls.Add( this.predek_marmour );
            this.Controls.Add( this.predek_mengine );
            this.Name = "Fworkshop";
            this.Text = "Ship design / construction";
            this.Paint += new System.Windows.Forms.PaintEventHandler( this.Fworkshop_Paint );
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridView1 ) ).EndInit();
            this.toolStrip1.ResumeLayout( false );
            this.toolStrip1.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.griddruhship ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

            }

        #endregion
        private System.ComponentModel.IContainer components = null;

        public Fworkshop() {
            InitializeComponent();
            // ToolStripManager.Renderer is process-wide, so this colour table also applies to
            // every other ToolStrip in the application.
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer( new cbarvaToolStrip() );
            // The amodules index fixes which slot each panel shows: 0 engine, 1 armour, 2 weapon,
            // 3 radar, 4 to 7 the special modules.
            predek_mengine.nactimodul( caplikace.amodules[0], this );
            predek_marmour.nactimodul( caplikace.amodules[1], this );
            predek_mweapon.nactimodul( caplikace.amodules[2], this );
            predek_mradar.nactimodul( caplikace.amodules[3], this );
            predek_mcolonization.nactimodul( caplikace.amodules[4], this );
            predek_mconstructor.nactimodul( caplikace.amodules[5], this );
            predek_mhangar.nactimodul( caplikace.amodules[6], this );
            predek_mtransport.nactimodul( caplikace.amodules[7], this );
            // The form opens with no design selected, so editing, delete and the name box stay off
            // until a row is chosen or a new design starts.
            editace( false );
            toolStripB_delete.Enabled = false;
            textjmeno.Enabled = false;
            // This replaces the designer text, giving "Min. ship hull :7". The 7 is the same
            // threshold specmodulok tests.
            lminhull.Text = "Min. ship hull :" + 7.ToString();
            // shipdruh is still null here, so the reload selects a row only if one has id 0.
            nactigrid_shipdruh();
            } //Fworkshop

        /// <summary>
        /// Rebuilds the design list and reselects the current design. With no current design, it
        /// looks for the row whose id is 0.
        /// </summary>
        void nactigrid_shipdruh() {
            int vybranyid = 0;
            int radek = 0;
            // The grid is cleared first so that repeated reloads after save or delete do not
            // duplicate rows.
            griddruhship.Rows.Clear();
            chrac chr = caplikace.aktualnihrac;
            // Only Ship and Fighter designs are listed.
            foreach ( cshipdruh sd in chr.shipdruhlist( TypStroje.Ship, TypStroje.Fighter ) ) {
                DataGridViewRow row = new DataGridViewRow();
                // Rows are fixed at 28 pixels, and user row resizing is off.
                row.Height = 28;
                // AllowUserToAddRows is false, so there is no placeholder row and RowCount - 1 is
                // always the row just added.
                griddruhship.Rows.Add( row );
                // The cid, cjmeno and chull columns are hidden. They carry the id used to look up
                // the design, the name, and the hull used as the sort key.
                griddruhship["cid", griddruhship.RowCount - 1].Value = sd.index;
                griddruhship["cobr", griddruhship.RowCount - 1].Value = sd.infoobrsmall();
                griddruhship["cjmeno", griddruhship.RowCount - 1].Value = sd.jmeno;
                griddruhship["chull", griddruhship.RowCount - 1].Value = sd.hull;
                } //for ot each
            if ( shipdruh != null )
                vybranyid = shipdruh.index;
            // Sorting moves rows, so the search for the selected id has to run after the sort.
            griddruhship.Sort( griddruhship.Columns["chull"], System.ComponentModel.ListSortDirection.Descending );
            for ( int i = 0; i < griddruhship.RowCount; i++ ) {
                // Convert.ToInt32 turns a null cell into 0, so a row without an id would match
                // when no design is current.
                if ( Convert.ToInt32( griddruhship["cid", i].Value ) == vybranyid ) {
                    griddruhship.Rows[i].Selected = true;
                    detail( i );
                    // The row index, not the design id, is what the scroll below lands on; with no
                    // matching row (a deleted design) it stays at the first row.
                    radek = i;
                    break;
                    } //if id
                } //for i
            // Scrolling is set only when the rows overflow the visible area.
            if ( griddruhship.RowCount > griddruhship.DisplayedRowCount( false ) )
                griddruhship.FirstDisplayedScrollingRowIndex = radek;
            } //nactigrid_shipdruh

        /// <summary>
        /// Loads the design in grid row radek into the detail panels in read-only mode. A row with
        /// no id is ignored.
        /// </summary>
        void detail( int radek ) {
            this.Focus();
            if ( griddruhship["cid", radek].Value != null ) {
                // The design is looked up by its id through the player, not read from the row, so
                // the panels show the player's own object.
                shipdruh = caplikace.aktualnihrac.shipdruh( Convert.ToInt32( griddruhship["cid", radek].Value ) );
                shipdruh.listmodul( dataGridView1 );
                // Selecting a row while a new design is being built leaves edit mode and drops
                // that unsaved design, because it was held only in shipdruh.
                editace( false );
                toolStripB_delete.Enabled = true;
                textjmeno.Enabled = true;
                // The trailing "*" is only a display marker. Every read of the name strips all '*'
                // characters, so a name can never keep one.
                textjmeno.Text = shipdruh.jmeno + "*";
                // Refresh forces Paint, which redraws the design summary and the description for
                // the new shipdruh.
                this.Refresh();
                } //if !=null
            } //detail

        #region user interface events
        private void dataGridView1_CellDoubleClick( object sender, DataGridViewCellEventArgs e ) {
            if ( shipdruh != null ) {
                shipdruh.delmodul( dataGridView1, e.RowIndex );
                // The hull rule is re-applied after the module list changes.
                specmodulok();
                this.Refresh();
                } //if shipdruh
            } //dataGridView1_CellDoubleClick

        private void Fworkshop_Paint( object sender, PaintEventArgs e ) {
            if ( shipdruh != null ) {
                // The summary is drawn 15 pixels right of and 20 pixels below the design list.
                // With the list at (0, 26) and 221 high, that is (15, 267).
                shipdruh.infodetail( e.Graphics, griddruhship.Left + 15, griddruhship.Top + griddruhship.Height + 20 );
                // The description is refreshed on every repaint, so it follows whichever design is
                // current.
                textpopis.Text = shipdruh.trida.popis;
                } //if shipdruh!=null
            } //Fworkshop_Paint

        private void textjmeno_KeyDown( object sender, KeyEventArgs e ) {
            // Enter moves focus away from the name box, which raises its Validating event and
            // commits a rename.
            if ( e.KeyCode == Keys.Return ) griddruhship.Focus();
            } //textjmeno_KeyDown

        private void bclose_Click( object sender, EventArgs e ) {
            Close();
            } //bclose_Click

        #endregion

        /// <summary>
        /// Switches between edit mode (b true) and view mode. This enables every module panel
        /// without checking hull, so specmodulok must run after it to lock the special modules
        /// again.
        /// </summary>
        void editace( bool b ) {
            toolStripB_Save.Enabled = b;
            dataGridView1.Enabled = b;
            for ( int i = 0; i < Controls.Count; i++ ) {
                if ( Controls[i] is moje_komponenty.predek_modul ) Controls[i].Enabled = b;
                } //for i
            // The new-design button is on only outside edit mode, so a second unsaved design
            // cannot be started over the first.
            if ( b ) toolStripB_newclassdesign.Enabled = false; else toolStripB_newclassdesign.Enabled = true;
            } //editace

        /// <summary>
        /// Special modules are allowed only while editing and only at hull 7 or more, matching the
        /// label set in the constructor. For example, hull 6 disables all four and hull 7 enables
        /// them. Outside edit mode the panels keep whatever state they already have.
        /// </summary>
        public void specmodulok() {
            bool b = false;
            // The Save button's Enabled state serves as the edit-mode flag.
            if ( toolStripB_Save.Enabled ) { //editace
                if ( shipdruh.hull >= 7 ) { //hull
                    b = true;
                    } //if hull
                predek_mcolonization.Enabled = b;
                predek_mconstructor.Enabled = b;
                predek_mhangar.Enabled = b;
                predek_mtransport.Enabled = b;
                } //if toolStripB_Save.Enabled
            } //specmodulok

        private void textjmeno_Validating( object sender, System.ComponentModel.CancelEventArgs e ) {
            if ( shipdruh != null ) {
                // Renaming applies only to saved designs. A new design takes its name from the box
                // when it is saved.
                if ( !toolStripB_Save.Enabled ) { //pokud se nepridava
                    // An unchanged name, ignoring the display '*', makes no rename call.
                    if ( shipdruh.jmeno != textjmeno.Text.Replace( "*", "" ) )
                        if ( caplikace.aktualnihrac.ashipdruh.rename( shipdruh.jmeno, textjmeno.Text.Replace( "*", "" ) ) ) {
                            // Only the matching row is updated, without a reload, so sort order
                            // and the scroll position stay as they were.
                            for ( int i = 0; i < griddruhship.RowCount; i++ ) {
                                if ( Convert.ToInt32( griddruhship["cid", i].Value ) == shipdruh.index ) {
                                    // The row's image is rebuilt from the design after the rename,
                                    // and the hidden name column takes the new text.
                                    griddruhship["cobr", i].Value = shipdruh.infoobrsmall();
                                    griddruhship["cjmeno", i].Value = textjmeno.Text.Replace( "*", "" );
                                    break;
                                    } //cyklus
                                } //for i
                            } //if rename
                        else {
                            // A refused rename cancels validation, so focus stays in the name box
                            // until the name is accepted or restored.
                            e.Cancel = true;
                            } //else
                } //if Write
                } //if shipdruh
            } //textjmeno_Validating
        #region toolstrip
        private void toolStripB_newclassdesign_Click( object sender, EventArgs e ) {
            // A new design is not added to the player's list until Save succeeds. Until then it
            // exists only in shipdruh.
            shipdruh = caplikace.aktualnihrac.shipdruhnew();
            textjmeno.Text = shipdruh.jmeno + "*";
            // The module list is cleared here instead of being filled from the new design.
            dataGridView1.Rows.Clear();
            editace( true );
            toolStripB_delete.Enabled = false;
            textjmeno.Enabled = true;
            // Must follow editace(true), which has just enabled all module panels.
            specmodulok();
            this.Refresh();
            // Focus goes to the name box so the user can type the design's name first.
            textjmeno.Focus();
            } //toolStripB_newclassdesign_Click

        private void toolStripB_Save_Click( object sender, EventArgs e ) {
            // A design with zero speed is rejected, and the form stays in edit mode so modules can
            // still be added.
            if ( shipdruh.Speed > 0 ) {
                // The saved name is the box text with every '*' removed.
                shipdruh.jmeno = textjmeno.Text.Replace( "*", "" );
                caplikace.aktualnihrac.shipdruhadd( shipdruh );
                // The list is reloaded before leaving edit mode, so the saved design is found by
                // its index and reselected.
                nactigrid_shipdruh();
                // editace(false) also re-enables the new-design button and disables the module
                // panels and list.
                editace( false );
                } //if rychlost nejv
            else {
                MessageBox.Show("Navržené plavidlo má nulovou rychlost, nelze uložit!" );
                } //else
            } //toolStripB_Save_Click

        private void toolStripB_delete_Click( object sender, EventArgs e ) {
            // Removal goes ahead only when this check returns true. Otherwise the click does
            // nothing and shows no message.
            if ( caplikace.aktualnihrac.shipdruhinships( textjmeno.Text.Replace( "*", "" ) ) ) {
                // The design is removed by its name, as typed in the box, not by its id.
                caplikace.aktualnihrac.shipdruhremove( textjmeno.Text.Replace( "*", "" ) );
                // The reload runs while shipdruh still refers to the removed design, so its index
                // is what the reselect searches for.
                nactigrid_shipdruh();
                // Deletion clears the name box; the box itself is left enabled.
                textjmeno.Text = "";
                dataGridView1.Rows.Clear();
                toolStripB_delete.Enabled = false;
                // Clearing shipdruh stops Paint and the module grid from using the removed design.
                shipdruh = null;
                this.Refresh();
                } //if empty
            } //toolStripB_delete_Click

        private void toolStripB_napoveda_Click( object sender, EventArgs e ) {
            // The help button opens the workshop help page through nutility.utility.wwwopen.
            nutility.utility.wwwopen( "www.game-manual.example/galaxie/manual_workshop.htm" );
            } //toolStripB_napoveda_Click

        private void griddruhship_CellEnter( object sender, DataGridViewCellEventArgs e ) {
            // Only the cobr column is visible, so each row has one enterable cell, and entering it
            // loads that row's design, including when the cursor moves by keyboard.
            detail( e.RowIndex );
            } //griddruhship_CellEnter
        #endregion

        } //class Fworkshop
    } //namespace
