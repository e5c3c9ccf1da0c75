/*
 * Fetches a URL through WebRequest, either as text decoded as UTF-8 or as an Image built from the
 * whole response body.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;

namespace normetec._1
{
	/// <summary>
	/// Requetes HTTP des fenetres: le texte d'une page, ou une image.
	/// </summary>
	public class Util
	{
		public static string envoiurl(string url)
		{
			WebRequest request = WebRequest.Create(url);
			WebResponse response = request.GetResponse();
			StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
			string page = reader.ReadToEnd();
			reader.Close();
			return page;
		}

		public static Image GetImage(string url)
		{
			WebRequest request = WebRequest.Create(url);
			WebResponse response = request.GetResponse();
			MemoryStream image = new MemoryStream();
			// The body is copied into memory first, so the response can be closed before the image
			// is decoded.
			response.GetResponseStream().CopyTo(image);
			response.Close();
			return Image.FromStream(image);
		}
	}
}
