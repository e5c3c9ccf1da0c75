using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

[assembly: Apartment(ApartmentState.STA)]
[assembly: Timeout(60000)]

namespace normetec._1.Tests
{
	/// <summary>
	/// Le serveur de remplacement (stubs/server.py), lance sur un port libre.
	/// </summary>
	public class Serveur : IDisposable
	{
		Process process;
		List<string> journal = new List<string>();
		public WebProxy Proxy;

		public Serveur(string options)
		{
			string script = Path.GetFullPath(Path.Combine(TestContext.CurrentContext.TestDirectory, "..", "..", "..", "..", "stubs", "server.py"));
			ProcessStartInfo info = new ProcessStartInfo("python3", "\"" + script + "\" 0 " + options);
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			process = Process.Start(info);
			process.ErrorDataReceived += delegate(object s, DataReceivedEventArgs e) { lock (journal) journal.Add(e.Data); };
			process.BeginErrorReadLine();
			string ligne;
			while ((ligne = process.StandardOutput.ReadLine()) != null && !ligne.StartsWith("stub: ")) { }
			Assert.IsNotNull(ligne, "le serveur de remplacement n'a pas demarre");
			Proxy = new WebProxy("http://" + ligne.Substring(6));
		}

		/// <summary>
		/// Nombre de requetes recues dont la ligne contient texte.
		/// </summary>
		public int Requetes(string texte)
		{
			lock (journal) return journal.Count(l => l != null && l.Contains(texte));
		}

		public void Dispose()
		{
			process.Kill();
		}
	}

	/// <summary>
	/// Contexte qui execute les rappels des operations asynchrones (WebClient) tout de suite et garde
	/// leurs exceptions, que celui de Windows Forms sous Mono tait.
	/// </summary>
	public class Rappels : SynchronizationContext
	{
		public int Faits;
		public List<Exception> Erreurs = new List<Exception>();

		public override void Post(SendOrPostCallback rappel, object etat)
		{
			try
			{
				rappel(etat);
			}
			catch (Exception e)
			{
				lock (Erreurs) Erreurs.Add(e);
			}
			Interlocked.Increment(ref Faits);
		}
	}

	public static class Fenetres
	{
		/// <summary>
		/// Lance action et repond dans l'ordre aux fenetres qu'elle ouvre (au-dela, les ferme).
		/// Rend le texte de chaque fenetre rencontree (celui d'une boite de message, sinon son titre).
		/// </summary>
		public static List<string> Repondre(Action action, params Action<Form>[] reponses)
		{
			List<string> textes = new List<string>();
			HashSet<Form> vues = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			int suivante = 0;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				{
					if (vues.Contains(f) || !f.Visible) continue;
					vues.Add(f);
					FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
					textes.Add(message != null ? (string)message.GetValue(f) : f.Text);
					Action<Form> reponse = suivante < reponses.Length ? reponses[suivante++] : Fermer;
					f.BeginInvoke((MethodInvoker)delegate { reponse(f); });
				}
			};
			timer.Start();
			try
			{
				action();
				Attendre(() => suivante >= reponses.Length);
			}
			finally
			{
				timer.Dispose();
			}
			return textes;
		}

		public static void Fermer(Form f)
		{
			f.Close();
		}

		public static Action<Form> Choisir(DialogResult resultat)
		{
			return f => f.DialogResult = resultat;
		}

		/// <summary>
		/// Fait tourner les messages jusqu'a la condition, au plus 20 s.
		/// </summary>
		public static void Attendre(Func<bool> condition)
		{
			DateTime fin = DateTime.Now.AddSeconds(20);
			while (!condition())
			{
				if (DateTime.Now > fin) Assert.Fail("attente trop longue");
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		public static T Champ<T>(object objet, string nom)
		{
			return (T)objet.GetType().GetField(nom, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(objet);
		}

		/// <summary>
		/// Appelle un gestionnaire d'evenement prive, comme un clic.
		/// </summary>
		public static void Clic(object objet, string nom)
		{
			try
			{
				objet.GetType().GetMethod(nom, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(objet, new object[] { objet, EventArgs.Empty });
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
	}
}
