/*
 * Search dialog: it checks the text typed by the user, builds a query URL whose parameter name
 * depends on the checked radio button, and passes that URL to Util.envoiurl. What that call
 * returns is stored in the static Form1.ResultatRecherche, and then the dialog closes. The
 * progress bar has a maximum of 90 and the default step of 10, and it advances as each stage of
 * the click handler finishes. Because AcceptButton is set, pressing Enter also starts the search.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace normetec._1
{
	/// <summary>
	/// Description résumée de Form2.
	/// </summary>
	public class Form2 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox tbrecherche;
		private System.Windows.Forms.Button brecherche;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton rbserie;
		private System.Windows.Forms.RadioButton rbstudio;
		private System.Windows.Forms.RadioButton rbteam;
		private System.Windows.Forms.RadioButton rbediteur;
		private System.Windows.Forms.ProgressBar progressBar1;
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form2()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form2));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tbrecherche = new System.Windows.Forms.TextBox();
			this.brecherche = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.rbediteur = new System.Windows.Forms.RadioButton();
			this.rbteam = new System.Windows.Forms.RadioButton();
			this.rbstudio = new System.Windows.Forms.RadioButton();
			this.rbserie = new System.Windows.Forms.RadioButton();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.tbrecherche});
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(278, 46);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Rechercher...";
			// 
			// tbrecherche
			// 
			this.tbrecherche.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbrecherche.Location = new System.Drawing.Point(10, 18);
			this.tbrecherche.Name = "tbrecherche";
			this.tbrecherche.Size = new System.Drawing.Size(259, 15);
			this.tbrecherche.TabIndex = 0;
			this.tbrecherche.Text = "";
			// 
			// brecherche
			// 
			this.brecherche.Location = new System.Drawing.Point(125, 55);
			this.brecherche.Name = "brecherche";
			this.brecherche.Size = new System.Drawing.Size(144, 93);
			this.brecherche.TabIndex = 1;
			this.brecherche.Text = "lancer la recherche";
			this.brecherche.Click += new System.EventHandler(this.brecherche_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.rbediteur,
																					this.rbteam,
																					this.rbstudio,
																					this.rbserie});
			this.groupBox2.Location = new System.Drawing.Point(0, 46);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(115, 102);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Type";
			// 
			// rbediteur
			// 
			this.rbediteur.Location = new System.Drawing.Point(10, 74);
			this.rbediteur.Name = "rbediteur";
			this.rbediteur.Size = new System.Drawing.Size(96, 18);
			this.rbediteur.TabIndex = 3;
			this.rbediteur.Text = "editeur";
			// 
			// rbteam
			// 
			this.rbteam.Location = new System.Drawing.Point(10, 37);
			this.rbteam.Name = "rbteam";
			this.rbteam.Size = new System.Drawing.Size(96, 18);
			this.rbteam.TabIndex = 2;
			this.rbteam.Text = "team";
			// 
			// rbstudio
			// 
			this.rbstudio.Location = new System.Drawing.Point(10, 55);
			this.rbstudio.Name = "rbstudio";
			this.rbstudio.Size = new System.Drawing.Size(96, 19);
			this.rbstudio.TabIndex = 1;
			this.rbstudio.Text = "studio";
			// 
			// rbserie
			// 
			this.rbserie.Checked = true;
			this.rbserie.Location = new System.Drawing.Point(10, 18);
			this.rbserie.Name = "rbserie";
			this.rbserie.Size = new System.Drawing.Size(96, 19);
			this.rbserie.TabIndex = 0;
			this.rbserie.TabStop = true;
			this.rbserie.Text = "Serie";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(10, 157);
			this.progressBar1.Maximum = 90;
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(259, 28);
			this.progressBar1.TabIndex = 3;
			// 
			// Form2
			// 
            this.AcceptButton = this.brecherche;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(278, 191);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.progressBar1,
																		  this.groupBox2,
																		  this.brecherche,
																		  this.groupBox1});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Recherche";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void brecherche_Click(object sender, System.EventArgs e)
		{
			String requette=this.tbrecherche.Text;
		
			// A '%' anywhere in the text stops the search with a message. An empty box passes this
			// check because the count searched is zero.
			if(requette.IndexOf("%",0,requette.Length)!=-1)
			{
				MessageBox.Show("Erreur: caractere % interdit");
				return;
			}

			requette=requette.Trim();
		
			this.progressBar1.PerformStep();
			// The minimum length is checked after trimming. "  ab  " becomes "ab", which has
			// length 2 and is rejected; " abc" becomes "abc" and the search goes on.
			if(requette.Length<3)
			{

				MessageBox.Show("Vous devez entrer au moins 3 lettres!","Erreur",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return;
			}

			this.progressBar1.PerformStep();

			this.progressBar1.PerformStep();
		
			string urlrecherche;

			// Serie is checked by default, and the final else covers the editeur button, so one
			// parameter name is always chosen. The text is URL-encoded, so "ab cd" is sent as
			// "ab+cd".
			if(this.rbserie.Checked==true)
			{
				urlrecherche="http://www.animeteam.example/fansub/base.php?serie="+System.Web.HttpUtility.UrlEncode(requette) ;
			}
			else if (this.rbteam.Checked==true)
			{
				urlrecherche="http://www.animeteam.example/fansub/base.php?seriesteam="+System.Web.HttpUtility.UrlEncode(requette) ;
			}
			else if (this.rbstudio.Checked==true)
			{
				urlrecherche="http://www.animeteam.example/fansub/base.php?seriesstudio="+System.Web.HttpUtility.UrlEncode(requette) ;
			}
			else
			{
				urlrecherche="http://www.animeteam.example/fansub/base.php?seriesediteur="+System.Web.HttpUtility.UrlEncode(requette) ;
			}
		
			this.progressBar1.PerformStep();
			// When the search gets this far, the bar has taken five steps, which is 50 of its 90.
			// The result stays in the static field on Form1 after this dialog closes.
			Form1.ResultatRecherche= Util.envoiurl(urlrecherche);
			this.progressBar1.PerformStep();
			this.Close();
		}
	}
}
