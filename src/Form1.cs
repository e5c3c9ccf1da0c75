/*
 * Main window that lists search results and shows the details of one series. The search menu opens
 * the Form2 dialog, and parseResultat then fills the result list from the static ResultatRecherche
 * string. Picking an entry finds that series' id in the same string and passes an info URL to
 * Util.envoiurl. The returned <br>-separated text is peeled field by field, in a fixed order, with
 * chercheinfo and efface. Hidden text boxes tbid, tbsite and tbsitestudio hold the chosen series'
 * id and links for the menu and vote handlers. On load, maj compares a downloaded version string
 * and can fetch and start an updater.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Web;
using System.Net;

namespace normetec._1
{
	/// <summary>
	/// Description résumée de Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem mrecherche;
		private System.Windows.Forms.MenuItem msite;
		private System.Windows.Forms.MenuItem msiteof;
		private System.Windows.Forms.MenuItem mserieysk;
		private System.Windows.Forms.MenuItem mysk;
		private System.Windows.Forms.MenuItem mbeta;
		private System.Windows.Forms.MenuItem mbug;
		private System.Windows.Forms.MenuItem maide;
		private System.Windows.Forms.MenuItem mversion;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox tbstudio;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.RichTextBox rtresume;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.TextBox tbcategorie;
		private System.Windows.Forms.TextBox tbrealisateur;
		private System.Windows.Forms.TextBox tbchar;
		private System.Windows.Forms.TextBox tbcompositeur;
		private System.Windows.Forms.TextBox tbannee;
		private System.Windows.Forms.TextBox tbnbep;
		private System.Windows.Forms.TextBox tbnote;
		private System.Windows.Forms.PictureBox pbimage;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.ListBox lbresultats;
		private System.Windows.Forms.MenuItem mrechercher;
		private System.Windows.Forms.TextBox tbdirecteur;
		/// <summary>
		/// Invisible; stores the official-site link of the selected series, so msiteof_Click treats
		/// empty as "no site or no series".
		/// </summary>
		private System.Windows.Forms.TextBox tbsite;
		/// <summary>
		/// Invisible; holds the numeric id of the selected series and stays empty until a list
		/// entry is chosen, which is what bnoter_Click and mserieysk_Click test.
		/// </summary>
		public System.Windows.Forms.TextBox tbid;
		private System.Windows.Forms.Button bnoter;
		private System.Windows.Forms.ProgressBar pbarchargement;
		private System.Windows.Forms.MenuItem mpointinterrogation;
		private System.Windows.Forms.MenuItem mabout;
		private System.Windows.Forms.TextBox tbsitestudio;
		private System.Windows.Forms.MenuItem msitestudio;
		/// <summary>
		/// Raw text returned for the selected series' info request, kept until the next selection.
		/// </summary>
		string LesInfosTxt = "";
		/// <summary>
		/// When false, the version check stays silent unless an update exists; mversion_Click sets
		/// it to true, and no shown code sets it back.
		/// </summary>
		private bool affichage;
		private System.Windows.Forms.RichTextBox rtcomments;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.RichTextBox rtfansub;
		private System.Windows.Forms.Label labetat;
		/// <summary>
		/// Public and static, so it can be written from outside this form; it is read after the
		/// search dialog closes and again when a list entry is picked.
		/// </summary>
		public static string ResultatRecherche = "";
		/// <summary>
		/// Compared by exact string equality with the downloaded version, so any extra character in
		/// the reply counts as a different version.
		/// </summary>
		private string thisversion = "2.0.4"; 

		
  		/// <summary>
  		/// Variable nécessaire au concepteur.
  		/// </summary>
		private System.ComponentModel.IContainer components;
			
		public Form1()
		{
			//
			// Requis pour la prise en charge du concepteur Windows Forms
			//
			try
			{
			// The handler is attached after InitializeComponent because tbstudio does not exist
			// before that call.
			InitializeComponent();
			tbstudio.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbstudio_MouseDown);
			}
			catch (Exception errinit)
			{
				// A failure while building the form is shown as a message box instead of stopping
				// the constructor.
				MessageBox.Show(errinit.ToString());
			}
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.mrecherche = new System.Windows.Forms.MenuItem();
			this.mrechercher = new System.Windows.Forms.MenuItem();
			this.msite = new System.Windows.Forms.MenuItem();
			this.msiteof = new System.Windows.Forms.MenuItem();
			this.msitestudio = new System.Windows.Forms.MenuItem();
			this.mserieysk = new System.Windows.Forms.MenuItem();
			this.mysk = new System.Windows.Forms.MenuItem();
			this.mbeta = new System.Windows.Forms.MenuItem();
			this.mbug = new System.Windows.Forms.MenuItem();
			this.maide = new System.Windows.Forms.MenuItem();
			this.mversion = new System.Windows.Forms.MenuItem();
			this.mpointinterrogation = new System.Windows.Forms.MenuItem();
			this.mabout = new System.Windows.Forms.MenuItem();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tbstudio = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tbcategorie = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.tbrealisateur = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.tbchar = new System.Windows.Forms.TextBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.tbdirecteur = new System.Windows.Forms.TextBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.tbcompositeur = new System.Windows.Forms.TextBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.tbannee = new System.Windows.Forms.TextBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.tbnbep = new System.Windows.Forms.TextBox();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.tbnote = new System.Windows.Forms.TextBox();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.rtresume = new System.Windows.Forms.RichTextBox();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.pbimage = new System.Windows.Forms.PictureBox();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.lbresultats = new System.Windows.Forms.ListBox();
			this.tbsite = new System.Windows.Forms.TextBox();
			this.tbid = new System.Windows.Forms.TextBox();
			this.bnoter = new System.Windows.Forms.Button();
			this.pbarchargement = new System.Windows.Forms.ProgressBar();
			this.tbsitestudio = new System.Windows.Forms.TextBox();
			this.rtcomments = new System.Windows.Forms.RichTextBox();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.rtfansub = new System.Windows.Forms.RichTextBox();
			this.labetat = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox11.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbimage)).BeginInit();
			this.groupBox13.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(6, 2);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(504, 56);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mrecherche,
																					  this.msite,
																					  this.mbeta,
																					  this.mpointinterrogation});
			// 
			// mrecherche
			// 
			this.mrecherche.Index = 0;
			this.mrecherche.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.mrechercher});
			this.mrecherche.Text = "Recherche";
			// 
			// mrechercher
			// 
			this.mrechercher.Index = 0;
			this.mrechercher.Text = "Rechercher dans pelvara database";
			this.mrechercher.Click += new System.EventHandler(this.mrechercher_Click);
			// 
			// msite
			// 
			this.msite.Index = 1;
			this.msite.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				  this.msiteof,
																				  this.msitestudio,
																				  this.mserieysk,
																				  this.mysk});
			this.msite.Text = "Sites";
			// 
			// msiteof
			// 
			this.msiteof.Index = 0;
			this.msiteof.Text = "Site officiel de la serie";
			this.msiteof.Click += new System.EventHandler(this.msiteof_Click);
			// 
			// msitestudio
			// 
			this.msitestudio.Index = 1;
			this.msitestudio.Text = "Site du studio";
			this.msitestudio.Click += new System.EventHandler(this.msitestudio_Click);
			// 
			// mserieysk
			// 
			this.mserieysk.Index = 2;
			this.mserieysk.Text = "Voir la série sur pelvara";
			this.mserieysk.Click += new System.EventHandler(this.mserieysk_Click);
			// 
			// mysk
			// 
			this.mysk.Index = 3;
			this.mysk.Text = "Aller sur www.pelvara.example";
			this.mysk.Click += new System.EventHandler(this.mysk_Click);
			// 
			// mbeta
			// 
			this.mbeta.Index = 2;
			this.mbeta.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				  this.mbug,
																				  this.maide,
																				  this.mversion});
			this.mbeta.Text = "Béta";
			// 
			// mbug
			// 
			this.mbug.Index = 0;
			this.mbug.Text = "Signaler un bug";
			this.mbug.Click += new System.EventHandler(this.mbug_Click);
			// 
			// maide
			// 
			this.maide.Index = 1;
			this.maide.Text = "Aide";
			this.maide.Click += new System.EventHandler(this.maide_Click);
			// 
			// mversion
			// 
			this.mversion.Index = 2;
			this.mversion.Text = "Verifier la version en cours";
			this.mversion.Click += new System.EventHandler(this.mversion_Click);
			// 
			// mpointinterrogation
			// 
			this.mpointinterrogation.Index = 3;
			this.mpointinterrogation.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.mabout});
			this.mpointinterrogation.Text = "?";
			// 
			// mabout
			// 
			this.mabout.Index = 0;
			this.mabout.Text = "About";
			this.mabout.Click += new System.EventHandler(this.mabout_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.tbstudio});
			this.groupBox1.Location = new System.Drawing.Point(6, 174);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(232, 40);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Studio";
			// 
			// tbstudio
			// 
			this.tbstudio.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbstudio.Location = new System.Drawing.Point(8, 16);
			this.tbstudio.Name = "tbstudio";
			this.tbstudio.Size = new System.Drawing.Size(216, 13);
			this.tbstudio.TabIndex = 0;
			this.tbstudio.Text = "";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.tbcategorie});
			this.groupBox2.Location = new System.Drawing.Point(6, 230);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(232, 40);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Categorie";
			// 
			// tbcategorie
			// 
			this.tbcategorie.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbcategorie.Location = new System.Drawing.Point(8, 16);
			this.tbcategorie.Name = "tbcategorie";
			this.tbcategorie.Size = new System.Drawing.Size(216, 13);
			this.tbcategorie.TabIndex = 0;
			this.tbcategorie.Text = "";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.tbrealisateur});
			this.groupBox3.Location = new System.Drawing.Point(6, 286);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(232, 40);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Réalisateur";
			// 
			// tbrealisateur
			// 
			this.tbrealisateur.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbrealisateur.Location = new System.Drawing.Point(8, 16);
			this.tbrealisateur.Name = "tbrealisateur";
			this.tbrealisateur.Size = new System.Drawing.Size(216, 13);
			this.tbrealisateur.TabIndex = 0;
			this.tbrealisateur.Text = "";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.tbchar});
			this.groupBox4.Location = new System.Drawing.Point(6, 342);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(232, 40);
			this.groupBox4.TabIndex = 4;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Charac-désigner";
			// 
			// tbchar
			// 
			this.tbchar.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbchar.Location = new System.Drawing.Point(8, 16);
			this.tbchar.Name = "tbchar";
			this.tbchar.Size = new System.Drawing.Size(216, 13);
			this.tbchar.TabIndex = 0;
			this.tbchar.Text = "";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.tbdirecteur});
			this.groupBox5.Location = new System.Drawing.Point(6, 398);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(232, 40);
			this.groupBox5.TabIndex = 5;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Directeur d\'animation";
			// 
			// tbdirecteur
			// 
			this.tbdirecteur.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbdirecteur.Location = new System.Drawing.Point(8, 16);
			this.tbdirecteur.Name = "tbdirecteur";
			this.tbdirecteur.Size = new System.Drawing.Size(216, 13);
			this.tbdirecteur.TabIndex = 0;
			this.tbdirecteur.Text = "";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.tbcompositeur});
			this.groupBox6.Location = new System.Drawing.Point(6, 454);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(232, 40);
			this.groupBox6.TabIndex = 6;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Compositeur";
			// 
			// tbcompositeur
			// 
			this.tbcompositeur.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbcompositeur.Location = new System.Drawing.Point(8, 16);
			this.tbcompositeur.Name = "tbcompositeur";
			this.tbcompositeur.Size = new System.Drawing.Size(216, 13);
			this.tbcompositeur.TabIndex = 0;
			this.tbcompositeur.Text = "";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.tbannee});
			this.groupBox7.Location = new System.Drawing.Point(6, 510);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(72, 40);
			this.groupBox7.TabIndex = 7;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Année";
			// 
			// tbannee
			// 
			this.tbannee.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbannee.Location = new System.Drawing.Point(8, 16);
			this.tbannee.Name = "tbannee";
			this.tbannee.Size = new System.Drawing.Size(56, 13);
			this.tbannee.TabIndex = 0;
			this.tbannee.Text = "";
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.tbnbep});
			this.groupBox8.Location = new System.Drawing.Point(86, 510);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(64, 40);
			this.groupBox8.TabIndex = 8;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Nb ep";
			// 
			// tbnbep
			// 
			this.tbnbep.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbnbep.Location = new System.Drawing.Point(8, 16);
			this.tbnbep.Name = "tbnbep";
			this.tbnbep.Size = new System.Drawing.Size(48, 13);
			this.tbnbep.TabIndex = 1;
			this.tbnbep.Text = "";
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.tbnote});
			this.groupBox9.Location = new System.Drawing.Point(158, 510);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(80, 40);
			this.groupBox9.TabIndex = 9;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Note";
			// 
			// tbnote
			// 
			this.tbnote.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbnote.Location = new System.Drawing.Point(8, 16);
			this.tbnote.Name = "tbnote";
			this.tbnote.Size = new System.Drawing.Size(64, 13);
			this.tbnote.TabIndex = 0;
			this.tbnote.Text = "";
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.rtresume});
			this.groupBox10.Location = new System.Drawing.Point(244, 174);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(264, 168);
			this.groupBox10.TabIndex = 10;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Résumé";
			// 
			// rtresume
			// 
			this.rtresume.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.rtresume.BackColor = System.Drawing.Color.White;
			this.rtresume.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtresume.Location = new System.Drawing.Point(8, 16);
			this.rtresume.Name = "rtresume";
			this.rtresume.ReadOnly = true;
			this.rtresume.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.rtresume.Size = new System.Drawing.Size(248, 144);
			this.rtresume.TabIndex = 0;
			this.rtresume.Text = "";
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.pbimage});
			this.groupBox11.Location = new System.Drawing.Point(244, 348);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(264, 272);
			this.groupBox11.TabIndex = 11;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "Image de la série";
			// 
			// pbimage
			// 
			this.pbimage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbimage.Location = new System.Drawing.Point(8, 16);
			this.pbimage.Name = "pbimage";
			this.pbimage.Size = new System.Drawing.Size(248, 250);
			this.pbimage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pbimage.TabIndex = 0;
			this.pbimage.TabStop = false;
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.lbresultats});
			this.groupBox13.Location = new System.Drawing.Point(6, 64);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(504, 104);
			this.groupBox13.TabIndex = 13;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "Résultats de la recherche";
			// 
			// lbresultats
			// 
			this.lbresultats.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbresultats.Location = new System.Drawing.Point(8, 16);
			this.lbresultats.Name = "lbresultats";
			this.lbresultats.Size = new System.Drawing.Size(490, 78);
			this.lbresultats.TabIndex = 0;
			this.lbresultats.SelectedIndexChanged += new System.EventHandler(this.lbresultats_SelectedIndexChanged);
			// 
			// tbsite
			// 
			this.tbsite.Location = new System.Drawing.Point(8, 664);
			this.tbsite.Name = "tbsite";
			this.tbsite.Size = new System.Drawing.Size(8, 20);
			this.tbsite.TabIndex = 14;
			this.tbsite.Text = "";
			this.tbsite.Visible = false;
			// 
			// tbid
			// 
			this.tbid.Location = new System.Drawing.Point(232, 624);
			this.tbid.Name = "tbid";
			this.tbid.Size = new System.Drawing.Size(24, 20);
			this.tbid.TabIndex = 15;
			this.tbid.Text = "";
			this.tbid.Visible = false;
			// 
			// bnoter
			// 
			this.bnoter.Location = new System.Drawing.Point(166, 556);
			this.bnoter.Name = "bnoter";
			this.bnoter.Size = new System.Drawing.Size(64, 24);
			this.bnoter.TabIndex = 16;
			this.bnoter.Text = "Noter";
			this.bnoter.Click += new System.EventHandler(this.bnoter_Click);
			// 
			// pbarchargement
			// 
			this.pbarchargement.Location = new System.Drawing.Point(6, 604);
			this.pbarchargement.Maximum = 88;
			this.pbarchargement.Name = "pbarchargement";
			this.pbarchargement.Size = new System.Drawing.Size(224, 16);
			this.pbarchargement.Step = 4;
			this.pbarchargement.TabIndex = 18;
			// 
			// tbsitestudio
			// 
			this.tbsitestudio.Location = new System.Drawing.Point(208, 616);
			this.tbsitestudio.Name = "tbsitestudio";
			this.tbsitestudio.Size = new System.Drawing.Size(16, 20);
			this.tbsitestudio.TabIndex = 19;
			this.tbsitestudio.Text = "";
			this.tbsitestudio.Visible = false;
			// 
			// rtcomments
			// 
			this.rtcomments.BackColor = System.Drawing.Color.White;
			this.rtcomments.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtcomments.Location = new System.Drawing.Point(6, 16);
			this.rtcomments.Name = "rtcomments";
			this.rtcomments.ReadOnly = true;
			this.rtcomments.Size = new System.Drawing.Size(238, 324);
			this.rtcomments.TabIndex = 20;
			this.rtcomments.Text = "";
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.rtfansub,
																					 this.rtcomments});
			this.groupBox12.Location = new System.Drawing.Point(516, 2);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(249, 618);
			this.groupBox12.TabIndex = 21;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Commentaires et team fansub";
			// 
			// rtfansub
			// 
			this.rtfansub.BackColor = System.Drawing.Color.White;
			this.rtfansub.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtfansub.Location = new System.Drawing.Point(6, 353);
			this.rtfansub.Name = "rtfansub";
			this.rtfansub.ReadOnly = true;
			this.rtfansub.Size = new System.Drawing.Size(238, 261);
			this.rtfansub.TabIndex = 21;
			this.rtfansub.Text = "";
			// 
			// labetat
			// 
			this.labetat.AutoSize = true;
			this.labetat.Location = new System.Drawing.Point(3, 583);
			this.labetat.Name = "labetat";
			this.labetat.Size = new System.Drawing.Size(0, 13);
			this.labetat.TabIndex = 22;
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(771, 623);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labetat,
																		  this.groupBox12,
																		  this.tbsitestudio,
																		  this.tbid,
																		  this.tbsite,
																		  this.pbarchargement,
																		  this.bnoter,
																		  this.groupBox13,
																		  this.groupBox10,
																		  this.groupBox9,
																		  this.groupBox1,
																		  this.pictureBox1,
																		  this.groupBox2,
																		  this.groupBox4,
																		  this.groupBox5,
																		  this.groupBox6,
																		  this.groupBox7,
																		  this.groupBox8,
																		  this.groupBox11,
																		  this.groupBox3});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "YDB 2.0";
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.groupBox10.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbimage)).EndInit();
			this.groupBox13.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Point d'entrée principal de l'application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the message loop until this form closes; the STAThread attribute above is
			// required by Windows Forms.
			Application.Run(new Form1());
		}

		void mrechercher_Click(object sender, System.EventArgs e)
		{

			// Clearing the list, site and id first makes the menu and vote handlers treat the
			// state as "no series chosen" until a new pick.
			lbresultats.Items.Clear();
			tbsite.Text="";
			tbid.Text="";
			Form2 recherche = new Form2();
			recherche.ShowDialog();
			// Runs after ShowDialog returns, so it sees whatever ResultatRecherche holds once the
			// dialog is closed.
			parseResultat();
		}

		/// <summary>
		/// The reply's leading word picks how many prefix characters listboxadd strips before
		/// listing titles.
		/// </summary>
		void parseResultat()
		{
			string lesresultats = ResultatRecherche;
			if (lesresultats.StartsWith("serie"))
			{
				listboxadd(lesresultats, 9);
			}
			else
				if (lesresultats.StartsWith("team"))
				{
					listboxadd(lesresultats, 8);
				}
				else
					if (lesresultats.StartsWith("studio"))
					{
						listboxadd(lesresultats, 10);
					}
					else
						if (lesresultats.StartsWith("editeur"))
						{
							listboxadd(lesresultats, 11);
						}
			// Any reply shorter than 12 characters, including an empty one or no recognised prefix
			// on a short string, is treated as no results.
			if ((lesresultats.Length) < 12)
			{
				MessageBox.Show("Pas de résultats pour la recherche");
				ResultatRecherche = "";
				Form2 recherche = new Form2();
				recherche.ShowDialog();
				lbresultats.Items.Clear();
				// Re-parses only if the reopened dialog left a non-empty reply, so closing it with
				// nothing ends the loop.
				if (ResultatRecherche != "") parseResultat();
			}
		}

		/// <summary>
		/// Example after the prefix is removed: "A|12&lt;br&gt;B|34" becomes "A|12&lt;B|34", splits
		/// into "A|12" and "B|34", and adds the titles "A" and "B".
		/// </summary>
		private void listboxadd(string line, int rem)
		{
			line = line.Remove(0, rem);
			line = line.Replace("<br>", "<");

			string[] split = null;
			foreach (string s in line.Split(new Char[] {'<'}))
			{
				split = s.Split(new Char[] {'|'});
				if (split[0] != null) lbresultats.Items.Add(split[0]);
			}
		}
	
		private void lbresultats_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			labetat.Text="chargement en cours. veuillez patienter";
			labetat.Refresh();
			tbstudio.Text="";
			tbcategorie.Text="";
			tbrealisateur.Text="";
			tbchar.Text="";
			tbdirecteur.Text="";
			tbsite.Text="";
			tbsitestudio.Text="";
			tbcompositeur.Text="";
			tbannee.Text="";
			tbnbep.Text="";
			tbnote.Text="";
			rtresume.Text="";
			pbimage.Image=null;
			pbimage.Refresh();
			rtcomments.Text="";
			rtfansub.Text="";
			// Fires with an empty Text when the list is cleared, so it returns after wiping the
			// fields and before any lookup.
			if (lbresultats.Text=="") return;
			// The bar has Maximum 88 and Step 4, and this handler calls PerformStep 22 times, so
			// 22 × 4 = 88 fills it exactly.
			pbarchargement.Value=0;
			pbarchargement.PerformStep();
			string titre = lbresultats.Text;
			pbarchargement.PerformStep();
			
			string pagerecherche = ResultatRecherche;
			pbarchargement.PerformStep();
			// Example: in "…<br>Foo| 42<br>…" the search for "<br>Foo|" anchors the entry, the cut
			// at "|" plus 2 leaves "42<br>…", and cutting at the next "<br>" leaves "42".
			int indextitre = pagerecherche.IndexOf("<br>"+titre+"|",0,pagerecherche.Length);
			pagerecherche = pagerecherche.Remove(0,indextitre);
			indextitre = pagerecherche.IndexOf("|",0,pagerecherche.Length);
			pbarchargement.PerformStep();

			pagerecherche = pagerecherche.Remove(0,indextitre+2);
			indextitre = pagerecherche.IndexOf("<br>",0,pagerecherche.Length);
			pbarchargement.PerformStep();

			pagerecherche = pagerecherche.Remove(indextitre,pagerecherche.Length-indextitre);

			// The text between the title's separator and the next <br> must parse as an integer;
			// the result becomes the series id.
			int idserie = Convert.ToInt32(pagerecherche);
			tbid.Text=Convert.ToString(idserie);
			pbarchargement.PerformStep();

			string url = "http://www.pelvara.example/fansub/infos.php?id="+idserie;
			LesInfosTxt=Util.envoiurl(url);
			pbarchargement.PerformStep();

			pbarchargement.PerformStep();

			string infos = chercheinfo(LesInfosTxt);
			string valeur = efface(infos);
			// Adds a line break after each sentence-ending ". " in the summary.
			valeur = valeur.Replace(". ", ".\n");
			
			rtresume.Text=HttpUtility.HtmlDecode(valeur);
			pbarchargement.PerformStep();

			// Each call resumes from the previous remainder, not from valeur, so fields must
			// arrive in this exact order: summary, category, studio, studio site, director,
			// character designer, animation director, composer, year, episode count, site, rating,
			// image path.
			infos = chercheinfo(infos);
			valeur = efface(infos);
			tbcategorie.Text=HttpUtility.HtmlDecode(valeur);
			pbarchargement.PerformStep();

			infos = chercheinfo(infos);
			valeur = efface(infos);
			tbstudio.Text=HttpUtility.HtmlDecode(valeur);
			pbarchargement.PerformStep();
	
			infos = chercheinfo(infos);
			valeur = efface(infos);
			if (valeur!="" && valeur.StartsWith("http://")==false && valeur.StartsWith("https://")==false) valeur = valeur.Insert(0,"http://");
			tbsitestudio.Text=HttpUtility.HtmlDecode(valeur);
			pbarchargement.PerformStep();
	
			infos = chercheinfo(infos);
			valeur = efface(infos);
			tbrealisateur.Text=HttpUtility.HtmlDecode(valeur);
			pbarchargement.PerformStep();

			infos = chercheinfo(infos);
			valeur = efface(infos);
			tbchar.Text=HttpUtility.HtmlDecode(valeur);
			pbarchargement.PerformStep();

			infos = chercheinfo(infos);
			valeur = efface(infos);
			tbdirecteur.Text=HttpUtility.HtmlDecode(valeur);
			pbarchargement.PerformStep();

			infos = chercheinfo(infos);
			valeur = efface(infos);
			tbcompositeur.Text=HttpUtility.HtmlDecode(valeur);
			pbarchargement.PerformStep();

			infos = chercheinfo(infos);
			valeur = efface(infos);
			tbannee.Text=HttpUtility.HtmlDecode(valeur);
			pbarchargement.PerformStep();

			infos = chercheinfo(infos);
			valeur = efface(infos);
			tbnbep.Text=HttpUtility.HtmlDecode(valeur);
			pbarchargement.PerformStep();
			
			infos = chercheinfo(infos);
			valeur = efface(infos);
			if (valeur!="" && valeur.StartsWith("http://")==false && valeur.StartsWith("https://")==false) valeur = valeur.Insert(0,"http://");
			tbsite.Text=HttpUtility.HtmlDecode(valeur);
			pbarchargement.PerformStep();
				
			infos = chercheinfo(infos);
			valeur = efface(infos);
			tbnote.Text=HttpUtility.HtmlDecode(valeur+" /10");
			pbarchargement.PerformStep();

			
			infos = chercheinfo(infos);
			valeur = efface(infos);
			string screenshotpath = HttpUtility.HtmlDecode(valeur);
			if (screenshotpath!=null) pbimage.Image=Util.GetImage(screenshotpath);
			pbarchargement.PerformStep();

			// Both helpers send the selected title as a second query string, separate from the
			// id-based request above.
			commentaires();
			teamfansub();
			pbarchargement.PerformStep();
			// Resets the bar once all steps are done, so it shows nothing between selections.
			pbarchargement.Value=0;
			labetat.Text="chargement terminé";
		}

		private void commentaires()
		{
			string serie = lbresultats.Text;
			string url = "http://www.pelvara.example/fansub/infos2.php?comments="+HttpUtility.UrlEncode(serie);
			string comments = Util.envoiurl(url);
			// In the reply, <br> separates lines and "|" separates comments, which are spaced
			// three lines apart.
			comments = comments.Replace("<br>", "\n");
			comments = comments.Replace("|", "\n\n\n");
			rtcomments.Text = HttpUtility.HtmlDecode(comments);
		}

		private void teamfansub()
		{
			string serie = lbresultats.Text;
			string url = "http://www.pelvara.example/fansub/infos2.php?teamfansub="+HttpUtility.UrlEncode(serie);
			string teams = Util.envoiurl(url);
			teams = teams.Replace("site: ", "\n");
			teams = teams.Replace("statut: ", "\nstatut: ");
			teams = teams.Replace("<br>", "\n\n");
			// A team entry named Editeur marks the series as published, and its text is shown in a
			// banner above the full team list.
			int indexediteur = teams.IndexOf("team: Editeur");
			if (indexediteur!=-1)
			{
				// The search starts 5 characters past the Editeur entry, the length of "team:", so
				// it finds the next team and not the Editeur entry itself.
				int indexteamsuivante = teams.IndexOf("team:", indexediteur+5);
				rtfansub.Text = "-------------------------------------------------------------------------\nCette serie a été editée en france!\nSerie editée par: ";
				string editeur = teams;
				if (indexteamsuivante!=-1) editeur = editeur.Remove(indexteamsuivante, editeur.Length-indexteamsuivante);
				// Drops everything up to 15 characters past the start of "team: Editeur"; that
				// marker is 13 characters long, so two more characters are skipped.
				editeur = editeur.Remove(0, indexediteur+15);
				rtfansub.AppendText(HttpUtility.HtmlDecode(editeur));
				rtfansub.AppendText("Si vous aimez cette serie ne la téléchargez plus! achetez la!\n");
				rtfansub.AppendText("-------------------------------------------------------------------------\n\n\n");
				rtfansub.AppendText(HttpUtility.HtmlDecode(teams));
			}
			else
			{
				rtfansub.Text = "Rappel: telecharger des anime non licencie est uniquement TOLERE et ne constitue pas un droit!\nSi un anime que vous aimez est licencie achetez le!\n";
				rtfansub.AppendText("-------------------------------------------------------------------------\n\n\n");
				rtfansub.AppendText(HttpUtility.HtmlDecode(teams));
			}
		}

		/// <summary>
		/// Example: "x&lt;br&gt;Key: val&lt;br&gt;rest" gives "val&lt;br&gt;rest"; it drops text
		/// before the first &lt;br&gt;, then through the first ":" and the character after it.
		/// </summary>
		private string chercheinfo(string info)
		{
			int index = info.IndexOf("<br>",0,info.Length);
			info = info.Remove(0,index);
			index = info.IndexOf(":",0,info.Length);
			info = info.Remove(0,index+2);
			return info;
		}

		/// <summary>
		/// Cuts at the first &lt;br&gt;, so "val&lt;br&gt;rest" gives "val", the value of the field
		/// that chercheinfo just reached.
		/// </summary>
		private string efface(string temp)
		{
			int index = temp.IndexOf("<br>",0,temp.Length);
			temp = temp.Remove(index,temp.Length-index);
			return temp;
		}
	
		private void msiteof_Click(object sender, System.EventArgs e)
		{
			if (tbsite.Text!="") Process.Start(tbsite.Text);
			else MessageBox.Show("Il n'y a pas de site officiel ou vous n'avez pas cherché de serie", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void mserieysk_Click(object sender, System.EventArgs e)
		{
			if (tbid.Text!="") 
			{
				string evvara = "http://www.pelvara.example/fansub/animation_"+tbid.Text+".php";
				Process.Start(evvara);
			}
			else MessageBox.Show("vous devez d\'abord chercher une serie!", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void mysk_Click(object sender, System.EventArgs e)
		{
			string evvara = "http://www.pelvara.example/main_fr.php";
			Process.Start(evvara);
		}

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			string evvara = "http://www.pelvara.example/main_fr.php";
			Process.Start(evvara);
		}

		private void mbug_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show("ATTENTION!\nVeuillez mettre le maximum de détails concernant le bug, comment le créer, dans quelle situation il est survenu, votre systeme d\'exploitation, plus d\'autres renseignements si nécéssaires.", "Signaler un bug", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			// Opens a mailto link through the shell, so the default mail client handles the
			// report.
			string comm = "mailto:contact@ydb.example";
			Process.Start(comm);
		}

		private void maide_Click(object sender, System.EventArgs e)
		{
			string textaide = "Comment utiliser YDB?\nCliquez sur le menu \"recherche\" et cliquez sur \"rechercher une serie dans la pelvara database\"\nSelectionnez l\'option choisie, et entrez au minimum 3 lettres dans la zone de recherche\nCliquez sur \"rechercer\"\n\nCliquez ensuite sur une des series listée pour afficher les informations.\nVous pouvez acceder au site officiel de la serie ou à d\'autres sites dans le menu \"sites\"";
			MessageBox.Show(textaide, "Aide", MessageBoxButtons.OK, MessageBoxIcon.Question);			
		}

		private void mversion_Click(object sender, System.EventArgs e)
		{
			affichage = true;
			maj();
		}

		/// <summary>
		/// Runs asynchronously, so neither Form1_Load nor the menu handler waits for the answer.
		/// </summary>
		private void maj()
		{
			WebClient wC = new WebClient();
   
			Uri adr = new Uri("http://www.pelvara.example/fansub/infos.php?version=1");

			// The completion event comes through the form's synchronization context, which lets
			// the handler touch controls and show dialogs.
			wC.DownloadStringCompleted += new DownloadStringCompletedEventHandler(client_DownloadStringCompleted);

			wC.DownloadStringAsync(adr);
		}

		private void client_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				if (affichage == true) MessageBox.Show("Erreur lors de la verification de la version:\n\n"+e.Error.Message);
				return;
			}
			string lastversion = e.Result;
			// The "latest version" message appears only for a manual check; the automatic check at
			// load says nothing on a match.
			if (thisversion.Equals(lastversion)&&(affichage == true))
			{
				MessageBox.Show("vous avez la derniere version en date!\nVersion: "+thisversion);
				return;
			}
			if (!thisversion.Equals(lastversion))
			{
				DialogResult reponse = MessageBox.Show("Une mise a jour est disponible! derniere version en date:"+lastversion+" \n\nVoullez vous telecharger et installer cette version ?", "Mise a jour existante", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (reponse == DialogResult.Yes)
				{
					try
					{
						WebClient wC = new WebClient();
						Uri adr = new Uri("http://downloads.example/ydb/maj_ydb.exe");
						pbarchargement.Value=0;
						// Switches the bar from the 88-unit lookup scale to percent for the
						// download.
						pbarchargement.Maximum=100;
						wC.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
						wC.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
						// The file is saved under a relative name, so it lands in the current
						// working directory, the same place the completion handler starts it from.
						wC.DownloadFileAsync(adr, "maj_ydb.exe");
					}
					catch (Exception err)
					{
						MessageBox.Show("Erreur: \n\n si cette erreur persiste veuillez prevenir a contact@ydb.example en lui indiquant les lignes ci dessous:\n\n\n"+err.ToString());
					}
				}
			}		
		}

		private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
			try
			{
				// Rethrowing sends download failures to the same message box as launch failures.
				if (e.Error != null) throw e.Error;
				MessageBox.Show("La mise à jour va t etre installée... veuillez cliquer sur ok et attendre que le programme redemarre.");
				Process.Start("maj_ydb.exe");
				// Exits right after starting the downloaded program.
				Application.Exit();
			}
			catch (Exception erreurdownload)
			{
				MessageBox.Show("Une erreur lors de l\'installation a ete detectée. si celle ci persiste veuillez contacter contact@ydb.example en lui indiquant les lignes ci dessous:\n\n"+erreurdownload.ToString());	
			}
		}

		private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			// Example: 512000 of 1024000 bytes gives 50; an unknown total of -1 gives a negative
			// value, which the range check skips.
			int pourcent = Convert.ToInt32(e.BytesReceived)*100 / Convert.ToInt32(e.TotalBytesToReceive);
			if (pourcent >= 0 && pourcent <= 100)
			{
				pbarchargement.Value=pourcent;
			}
		}

		private void bnoter_Click(object sender, System.EventArgs e)
		{
			if (tbid.Text!="")
			{
				DialogResult reponse = MessageBox.Show("Vous allez voter pour la serie "+lbresultats.Text, "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
				if (reponse == DialogResult.OK)
				{
				// Form3 receives this form; tbid, the id it may need, is the public field of
				// Form1.
				Form3 fnoter = new Form3(this);
				fnoter.ShowDialog();
				}
			}
			else MessageBox.Show("vous devez d\'abord chercher une serie!", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void mabout_Click(object sender, System.EventArgs e)
		{
			Form4 about = new Form4();
			about.ShowDialog();
		}

		private void msitestudio_Click(object sender, System.EventArgs e)
		{
			if (tbsitestudio.Text!="") Process.Start(tbsitestudio.Text);
			else MessageBox.Show("Erreur: Vous n'avez pas cherché de serie ou le site du studio n'est pas referencé!", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void tbstudio_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Clicking the studio name opens the same link as the studio-site menu item.
			if (tbsitestudio.Text!="") Process.Start(tbsitestudio.Text);
			else MessageBox.Show("Erreur: Vous n'avez pas cherché de serie ou le site du studio n'est pas referencé!", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			// Checks for updates silently at startup, since affichage is still false here.
			maj();
		}

	}
}
