/*
 * Rating dialog: the constructor fills the combo box with the integers 0 to 10 and copies the id
 * from the given Form1's tbid box into a text box of its own. Clicking the button parses both
 * values and sends them as query parameters of a web request. It then shows the server's reply and
 * a confirmation, and closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.IO;

namespace normetec._1
{
	/// <summary>
	/// Description résumée de Form3.
	/// </summary>
	public class Form3 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cbbnote;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox tbid;
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The caller must pass an existing Form1. Its tbid text is read only once, here, so later
		/// edits on Form1 do not reach this dialog.
		/// </summary>
		public Form3(Form1 f)
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
			// The upper bound is inclusive, giving eleven items, 0 through 10.
			for (int i=0;i<=10;i++)
			{
				this.cbbnote.Items.Add(i);
			}

			this.tbid.Text=f.tbid.Text;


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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form3));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cbbnote = new System.Windows.Forms.ComboBox();
			this.button1 = new System.Windows.Forms.Button();
			this.tbid = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.cbbnote});
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(120, 48);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Attribuer une note";
			// 
			// cbbnote
			// 
			this.cbbnote.Location = new System.Drawing.Point(8, 16);
			this.cbbnote.Name = "cbbnote";
			this.cbbnote.Size = new System.Drawing.Size(104, 21);
			this.cbbnote.TabIndex = 0;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(8, 48);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(104, 40);
			this.button1.TabIndex = 1;
			this.button1.Text = "Noter!";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// tbid
			// 
			this.tbid.Location = new System.Drawing.Point(40, 96);
			this.tbid.Name = "tbid";
			this.tbid.Size = new System.Drawing.Size(24, 20);
			this.tbid.TabIndex = 2;
			this.tbid.Text = "textBox1";
			// 
			// Form3
			// 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(120, 94);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.tbid,
																		  this.button1,
																		  this.groupBox1});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form3";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Form3";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void button1_Click(object sender, System.EventArgs e)
		{
			
			// The id comes from Form1 and is an integer. An empty or non-numeric rating is
			// refused before any request is sent.
			int id = Convert.ToInt32(this.tbid.Text);
			int note;
			if (!int.TryParse(this.cbbnote.Text, out note))
			{
				MessageBox.Show("Vous devez choisir une note entre 0 et 10!","Erreur",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return;
			}

			MessageBox.Show("http://www.animeteam.example/fansub/base.php?noter="+note+"&id="+id);

			// Both values are integers, so they are joined into the URL without encoding. For note
			// 7 and id 12, the query ends with noter=7&id=12.
			WebRequest request = WebRequest.Create("http://www.animeteam.example/fansub/base.php?noter="+note+"&id="+id);
			WebResponse response = request.GetResponse();

			// The whole response body is read and shown before the confirmation message.
			StreamReader reader = new StreamReader(response.GetResponseStream());
			MessageBox.Show(reader.ReadToEnd()); 
			reader.Close();
			MessageBox.Show("votre note a ete envoy\u00e9e.");
			this.Close();
		}
	}
}
