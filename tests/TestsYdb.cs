/*
 * NUnit fixture that drives the main form against one server process, which serves the whole
 * fixture through a proxy. Each test routes requests to that server, clears the static search
 * result and builds a fresh Form1. It calls private click handlers by reflection and answers the
 * windows they open, in order, through Repondre. Repondre returns the text of each window it
 * meets, and the tests assert that list. Chercher, Remplir and Charger chain the search dialog,
 * the result list and the loading of a record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using static normetec._1.Tests.Fenetres;

namespace normetec._1.Tests
{
	[TestFixture]
	public class TestsYdb
	{
		Serveur serveur;
		Form1 principale;

		[OneTimeSetUp]
		public void Demarrer()
		{
			// Started with no options. Version_NouvelleTelechargeEtLanceLaMiseAJour starts its own
			// second server for the newer-version case.
			serveur = new Serveur("");
		}

		[OneTimeTearDown]
		public void Arreter()
		{
			serveur.Dispose();
		}

		[SetUp]
		public void Ouvrir()
		{
			// Reset before every test, because a test may point the default proxy elsewhere (an
			// unreachable port, or another server).
			WebRequest.DefaultWebProxy = serveur.Proxy;
			// ResultatRecherche is static, so it would otherwise carry a previous test's search
			// into this one.
			Form1.ResultatRecherche = "";
			principale = null;
			// The constructor must open no window at all; any message box it showed would be
			// returned here and fail the test.
			Assert.IsEmpty(Repondre(() => principale = new Form1()), "boite d'erreur du constructeur");
		}

		[TearDown]
		public void FermerPrincipale()
		{
			principale.Dispose();
		}

		ListBox Resultats
		{
			get { return Champ<ListBox>(principale, "lbresultats"); }
		}

		string Texte(string champ)
		{
			return Champ<Control>(principale, champ).Text;
		}

		// Recherche > Rechercher: remplit Form2 (texte, type) et lance la recherche.
		List<string> Chercher(string texte, string type, params Action<Form>[] ensuite)
		{
			// The first answer fills the search dialog. The caller's answers then go, in order, to
			// the windows opened after it. For example, Chercher("zzzz", "rbteam", Fermer, Fermer)
			// gives three answers.
			Action<Form>[] reponses = new Action<Form>[ensuite.Length + 1];
			reponses[0] = Remplir(texte, type);
			ensuite.CopyTo(reponses, 1);
			return Repondre(() => Clic(principale, "mrechercher_Click"), reponses);
		}

		static Action<Form> Remplir(string texte, string type)
		{
			return f =>
			{
				Champ<TextBox>(f, "tbrecherche").Text = texte;
				// type is the field name of a radio button (rbserie, rbteam, rbstudio or
				// rbediteur), which selects the kind of search.
				Champ<RadioButton>(f, type).Checked = true;
				Champ<Button>(f, "brecherche").PerformClick();
			};
		}

		void Charger(string titre)
		{
			Chercher(titre, "rbserie");
			// Selecting the exact title in the list is what loads the record; the status label
			// then shows that loading is complete.
			Resultats.SelectedItem = titre;
			Assert.AreEqual("chargement terminé", Texte("labetat"));
		}

		[Test]
		public void Demarrage_OuvreLaFenetreEtVerifieLaVersionSansRienDire()
		{
			Assert.AreEqual("YDB 2.0", principale.Text);
			Assert.AreEqual(new[] { "Recherche", "Sites", "Béta", "?" }, Array.ConvertAll(new[] { 0, 1, 2, 3 }, i => principale.Menu.MenuItems[i].Text));
			Assert.AreEqual(new System.Drawing.Size(504, 56), Champ<PictureBox>(principale, "pictureBox1").Image.Size);
			Assert.IsNotNull(principale.Icon);
			// Requests are counted before Show, so a rise in the count proves that showing the
			// form sent the version check.
			int avant = serveur.Requetes("infos.php?version=1");
			principale.Show();
			var textes = Repondre(() =>
			{
				Attendre(() => serveur.Requetes("infos.php?version=1") > avant);
				// After the request is seen, the loop waits another 500 ms so that any window
				// opened by the reply can appear and be recorded.
				DateTime fin = DateTime.Now.AddMilliseconds(500);
				Attendre(() => DateTime.Now > fin);
			});
			Assert.IsEmpty(textes);

			// Sans reseau, la verification de la version echoue sans erreur ni message.
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
			SynchronizationContext contexte = SynchronizationContext.Current;
			Rappels rappels = new Rappels();
			using (Form1 sansReseau = new Form1())
			{
				// Rappels runs the WebClient callbacks at once and keeps their exceptions, so a
				// failure inside a callback is visible to the test.
				SynchronizationContext.SetSynchronizationContext(rappels);
				try
				{
					Assert.IsEmpty(Repondre(() =>
					{
						sansReseau.Show();
						// Waits until at least one callback has run, which means the failed
						// request was fully handled.
						Attendre(() => rappels.Faits > 0);
					}));
				}
				finally
				{
					// The original context is restored even if an assertion fails, so later tests
					// are not affected.
					SynchronizationContext.SetSynchronizationContext(contexte);
				}
			}
			// The failed check must have thrown nothing inside its callback.
			Assert.IsEmpty(rappels.Erreurs);
		}

		[Test]
		public void Recherche_ChaqueTypeListeSesSeries()
		{
			Chercher("nar", "rbserie");
			StringAssert.StartsWith("serie<br>", Form1.ResultatRecherche);
			CollectionAssert.IsSubsetOf(new[] { "Nara no Tsubasa", "Shinar Gakuen", "Koinari Days" }, Resultats.Items);
			Chercher("ookami", "rbteam");
			CollectionAssert.IsSubsetOf(new[] { "Koinari Days", "Tetsu no Hana" }, Resultats.Items);
			CollectionAssert.DoesNotContain(Resultats.Items, "Nara no Tsubasa");
			Chercher("HOSHI", "rbstudio");
			CollectionAssert.IsSubsetOf(new[] { "Nara no Tsubasa", "Shinar Gakuen", "Umi to Sora" }, Resultats.Items);
			Chercher("kazoku", "rbediteur");
			CollectionAssert.IsSubsetOf(new[] { "Nara no Tsubasa", "Tetsu no Hana" }, Resultats.Items);
			CollectionAssert.DoesNotContain(Resultats.Items, "Umi to Sora");
			// Checks that a search term with an accent finds the same publisher as "kazoku".
			Chercher("vidéo", "rbediteur");
			CollectionAssert.IsSubsetOf(new[] { "Nara no Tsubasa", "Tetsu no Hana" }, Resultats.Items);
			CollectionAssert.DoesNotContain(Resultats.Items, "Tsubasa");
		}

		[Test]
		public void Recherche_ReglesRefusEtAucunResultat()
		{
			// This sentinel shows that refused input starts no search: the value must still be
			// "avant" after both refusals.
			Form1.ResultatRecherche = "avant";
			Form2 recherche = new Form2();
			TextBox texte = Champ<TextBox>(recherche, "tbrecherche");
			texte.Text = "na%ra";
			Assert.AreEqual(new[] { "Erreur: caractere % interdit" }, Repondre(() => Clic(recherche, "brecherche_Click"), Fermer));
			texte.Text = "  ab  ";
			// The text is six characters long with its spaces but still refused, so surrounding
			// spaces do not count toward the three letters.
			Assert.AreEqual(new[] { "Vous devez entrer au moins 3 lettres!" }, Repondre(() => Clic(recherche, "brecherche_Click"), Fermer));
			Assert.AreEqual("avant", Form1.ResultatRecherche);
			recherche.Dispose();

			// Sans resultat: le message, puis une nouvelle recherche est proposee; fermee, elle ne relance rien.
			var textes = Chercher("zzzz", "rbteam", Fermer, Fermer);
			// Three windows are expected in order: the search, the no-result message, then a new
			// search offered by the form. Closing that new search leaves the result empty.
			Assert.AreEqual(new[] { "Recherche", "Pas de résultats pour la recherche", "Recherche" }, textes);
			Assert.AreEqual("", Form1.ResultatRecherche);
			// This time the offered search is filled with "ookami", so a second search runs and
			// fills the list.
			Chercher("zzzz", "rbteam", Fermer, Remplir("ookami", "rbteam"));
			CollectionAssert.IsSubsetOf(new[] { "Koinari Days", "Tetsu no Hana" }, Resultats.Items);
		}

		[Test]
		public void Fiche_RemplitLesChampsLesCommentairesEtLesTeams()
		{
			Charger("Nara no Tsubasa");
			Assert.AreEqual("1", Texte("tbid"));
			Assert.AreEqual("Studio Hoshi", Texte("tbstudio"));
			Assert.AreEqual("Action, aviation", Texte("tbcategorie"));
			Assert.AreEqual("http://www.studio-hoshi.example", Texte("tbsitestudio"));
			Assert.AreEqual("Ito Ren", Texte("tbrealisateur"));
			Assert.AreEqual("Mori Aya", Texte("tbchar"));
			Assert.AreEqual("Sato Ken", Texte("tbdirecteur"));
			Assert.AreEqual("Kimura Jun", Texte("tbcompositeur"));
			Assert.AreEqual("2003", Texte("tbannee"));
			Assert.AreEqual("26", Texte("tbnbep"));
			Assert.AreEqual("http://www.nara-tsubasa.example", Texte("tbsite"));
			Assert.AreEqual("8.5 /10", Texte("tbnote"));
			// The summary must come back with a real line break and a plain "&" character.
			Assert.AreEqual("Une jeune pilote rejoint l'escadrille de Nara.\nElle y apprend à voler & à se battre.", Texte("rtresume"));
			Assert.IsNotNull(Champ<PictureBox>(principale, "pbimage").Image);
			StringAssert.Contains("Les combats sont superbes.\n\n\nUne fin", Texte("rtcomments"));
			StringAssert.Contains("Cette serie a été editée en france!\nSerie editée par: \nKazoku Vidéo", Texte("rtfansub"));
			StringAssert.Contains("team: Lune Fansub", Texte("rtfansub"));

			Charger("Shinar Gakuen");
			Assert.AreEqual("http://www.shinar-gakuen.example", Texte("tbsite"));
			StringAssert.StartsWith("Rappel: telecharger des anime non licencie", Texte("rtfansub"));
			StringAssert.Contains("team: Kitsune Subs", Texte("rtfansub"));

			// "Tsubasa" est aussi dans le titre precedent de la liste.
			Charger("Tsubasa");
			// Id 6 differs from Nara no Tsubasa (id 1), so the record loaded is the exact title,
			// not the earlier entry that contains the word.
			Assert.AreEqual("6", Texte("tbid"));
		}

		[Test]
		public void SansSerie_SitesEtNoterLeDisent()
		{
			// Ouvrir builds a fresh form for each test, so no series is loaded when these four
			// menu items are used.
			Assert.AreEqual(new[] { "Il n'y a pas de site officiel ou vous n'avez pas cherché de serie" }, Repondre(() => Clic(principale, "msiteof_Click"), Fermer));
			Assert.AreEqual(new[] { "Erreur: Vous n'avez pas cherché de serie ou le site du studio n'est pas referencé!" }, Repondre(() => Clic(principale, "msitestudio_Click"), Fermer));
			Assert.AreEqual(new[] { "vous devez d'abord chercher une serie!" }, Repondre(() => Clic(principale, "mserieysk_Click"), Fermer));
			Assert.AreEqual(new[] { "vous devez d'abord chercher une serie!" }, Repondre(() => Clic(principale, "bnoter_Click"), Fermer));
		}

		[Test]
		public void Beta_SignalerUnBugEtAide()
		{
			// Le lien mailto: qui suit l'avertissement ne s'ouvre pas sous Mono (NOTES.md).
			var textes = Repondre(() => Assert.Throws<Win32Exception>(() => Clic(principale, "mbug_Click")), Fermer);
			StringAssert.StartsWith("ATTENTION!\nVeuillez mettre le maximum de détails", textes[0]);
			textes = Repondre(() => Clic(principale, "maide_Click"), Fermer);
			StringAssert.StartsWith("Comment utiliser YDB?", textes[0]);
		}

		[Test]
		public void Noter_EnvoieLaNoteEtLaFicheMontreLaNouvelleMoyenne()
		{
			Charger("Koinari Days");
			Assert.AreEqual("7.0 /10", Texte("tbnote"));
			Action<Form> noter = f =>
			{
				// Clicking before any note is chosen must produce the error shown in textes[2].
				// Index 10 then selects the note 10.
				Champ<Button>(f, "button1").PerformClick();
				Champ<ComboBox>(f, "cbbnote").SelectedIndex = 10;
				Champ<Button>(f, "button1").PerformClick();
			};
			// The windows in order: confirmation (OK), rating form, error, request URL, server
			// reply, sent notice. The extra Fermer answers close the windows that follow.
			var textes = Repondre(() => Clic(principale, "bnoter_Click"), Choisir(DialogResult.OK), noter, Fermer, Fermer, Fermer, Fermer);
			Assert.AreEqual("Vous allez voter pour la serie Koinari Days", textes[0]);
			Assert.AreEqual("Vous devez choisir une note entre 0 et 10!", textes[2]);
			Assert.AreEqual("http://www.animeteam.example/fansub/base.php?noter=10&id=3", textes[3]);
			Assert.AreEqual("Note 10 enregistrée pour Koinari Days. Nouvelle moyenne: 7.8 /10", textes[4]);
			Assert.AreEqual("votre note a ete envoyée.", textes[5]);
			// Clearing the selection first makes setting the same item a real change, so the
			// record reloads and shows the new average.
			Resultats.SelectedIndex = -1;
			Resultats.SelectedItem = "Koinari Days";
			Assert.AreEqual("7.8 /10", Texte("tbnote"));
		}

		[Test]
		public void Version_AJour()
		{
			var textes = Repondre(() => Clic(principale, "mversion_Click"), Fermer);
			Assert.AreEqual(new[] { "vous avez la derniere version en date!\nVersion: 2.0.4" }, textes);
		}

		[Test]
		public void Version_NouvelleTelechargeEtLanceLaMiseAJour()
		{
			// A fresh temporary folder becomes the current directory, so the downloaded installer
			// runs there and writes its log there.
			string dossier = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dossier);
			string avant = Environment.CurrentDirectory;
			Environment.CurrentDirectory = dossier;
			try
			{
				// This second server announces version 2.1.0. It is disposed before the log is
				// checked, so the launched program must already have been downloaded.
				using (Serveur annonce = new Serveur("--version 2.1.0"))
				{
					WebRequest.DefaultWebProxy = annonce.Proxy;
					// Yes accepts the update offer, and Fermer closes the notice that installation
					// is starting.
					var textes = Repondre(() => Clic(principale, "mversion_Click"), Choisir(DialogResult.Yes), Fermer);
					StringAssert.StartsWith("Une mise a jour est disponible! derniere version en date:2.1.0", textes[0]);
					StringAssert.StartsWith("La mise à jour va t etre installée", textes[1]);
				}
				// A full progress bar means the download completed.
				Assert.AreEqual(100, Champ<ProgressBar>(principale, "pbarchargement").Value);
				// The log is written by the launched program itself, so its presence proves the
				// download was executed.
				Attendre(() => File.Exists("maj_ydb.log"));
				StringAssert.StartsWith("maj_ydb: installeur de remplacement lancé dans " + dossier, File.ReadAllText("maj_ydb.log"));
			}
			finally
			{
				// Both steps run even on failure, so the working directory is restored and the
				// temporary folder is removed.
				Environment.CurrentDirectory = avant;
				Directory.Delete(dossier, true);
			}
		}

		[Test]
		public void APropos_MontreLesCreditsEtSeFerme()
		{
			string credits = null;
			Action<Form> lire = f =>
			{
				credits = Champ<RichTextBox>(f, "rtabout").Text;
				// Closing through the form's own button ends the single answer, so Repondre stops
				// waiting.
				Champ<Button>(f, "bfermer").PerformClick();
			};
			Repondre(() => Clic(principale, "mabout_Click"), lire);
			StringAssert.StartsWith("à propos de YDB\n\nCode: Renard\n", credits);
			StringAssert.EndsWith("Build : 2.0.4\n27 Decembre 2005, 04:07", credits);
		}
	}
}
