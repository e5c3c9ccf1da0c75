/*
 * About dialog: the constructor writes a fixed credits text into a read-only rich text box.
 * Releasing the mouse anywhere on that box passes the site address to Process.Start, which opens
 * it through the shell. The close button only closes the form, and the TextChanged handler wired
 * in InitializeComponent does nothing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace normetec._1
{
	/// <summary>
	/// Description résumée de Form4.
	/// </summary>
	public class Form4 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RichTextBox rtabout;
		private System.Windows.Forms.Button bfermer;

  		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public Form4()
		{
			InitializeComponent();
			// Assigning Text replaces any earlier content. Each later line is appended with its
			// own trailing newline.
			this.rtabout.Text="à propos de YDB\n\n";
			this.rtabout.AppendText("Code: Renard\n");
			this.rtabout.AppendText("Code: Brindille\n");
			this.rtabout.AppendText("Design : Renard\n");
			this.rtabout.AppendText("Site www.animeteam.example: Sorbet\n");
			this.rtabout.AppendText("Design site: Sorbet\n");
			this.rtabout.AppendText("Base de donnée: Galet\n");
			this.rtabout.AppendText("\nBuild : 2.0.4\n27 Decembre 2005, 04:07");
			// This handler is attached here, after the text is filled, not in InitializeComponent.
			// Any mouse button release on the box fires it, including the release that ends a text
			// selection.
			this.rtabout.MouseUp += new MouseEventHandler(this.rtabout_MouseUp);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            this.rtabout = new System.Windows.Forms.RichTextBox();
			this.bfermer = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// rtabout
			// 
			this.rtabout.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtabout.Location = new System.Drawing.Point(10, 9);
			this.rtabout.Name = "rtabout";
			this.rtabout.ReadOnly = true;
			this.rtabout.Size = new System.Drawing.Size(230, 176);
			this.rtabout.TabIndex = 0;
			this.rtabout.Text = "";
			this.rtabout.TextChanged += new System.EventHandler(this.rtabout_TextChanged);
			// 
			// bfermer
			// 
			this.bfermer.Location = new System.Drawing.Point(86, 194);
			this.bfermer.Name = "bfermer";
			this.bfermer.Size = new System.Drawing.Size(87, 28);
			this.bfermer.TabIndex = 1;
			this.bfermer.Text = "Fermer";
			this.bfermer.Click += new System.EventHandler(this.bfermer_Click);
			// 
			// Form4
			// 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(249, 237);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.bfermer,
																		  this.rtabout});
			this.Name = "Form4";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);

		}
		#endregion

		private void bfermer_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void rtabout_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Process.Start("www.animeteam.example");
		}

		private void rtabout_TextChanged(object sender, System.EventArgs e)
		{
		
		}
	
	}
}
