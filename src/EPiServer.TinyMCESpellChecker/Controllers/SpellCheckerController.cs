/*
 * Answers the editor's JSON spell-check calls: the raw request body is turned into a
 * SpellCheckerRequest, its language picks a Hunspell dictionary pair, and either the result or the
 * exception message goes back as JSON carrying the request id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web.Mvc;
using EPiServer.TinyMCESpellChecker.Helpers;
using NHunspell;
using System.Web;
using System.Web.Script.Serialization;

namespace EPiServer.TinyMCESpellChecker.Controllers
{
	public class SpellCheckerRequest
	{
		public string id { get; set; }
		public string method { get; set; }
		public object[] @params { get; set; }

		public string Language
		{
			get { return (string)@params[0]; }
		}

		public string[] Words
		{
			// The second parameter must be an array; any element that is not a string becomes
			// null.
			get
			{
				var words = new List<string>();
				foreach (var oword in (object[])@params[1]) {
					words.Add(oword as string);
				}
				return words.ToArray();
			}
		}
	}

	public class CheckSpellingResponse
	{
		public string id { get; set; }
		public string[] result { get; set; }
		public string error { get; set; }
	}

	public class SpellSuggestionResponse
	{
		public string id { get; set; }
		public string[] result { get; set; }
		public string error { get; set; }
	}

	public class SpellCheckerController : Controller
	{
		public ActionResult Index()
		{
			var request = new SpellCheckerRequest();
			try
			{
				var serializer = new JavaScriptSerializer();
				// The conversion happens in two steps, so JSON arrays inside params arrive as
				// object arrays, which the Words getter casts to.
				request = serializer.ConvertToType<SpellCheckerRequest>(serializer.DeserializeObject(new StreamReader(Request.InputStream).ReadToEnd()));
				// A neutral code is widened to a specific culture, e.g. "en" → "en-US" → "en_US",
				// which loads en_US.aff and en_US.dic.
				var path = Server.MapPath("~/App_Data/Dictionaries/" + CultureInfo.CreateSpecificCulture(request.Language).Name.Replace('-', '_'));
				using (var hunspell = new Hunspell(path + ".aff", path + ".dic"))
				{
					if (request.method == "getSuggestions")
					{
						// For suggestions, the second parameter is a single word rather than an
						// array.
						return Json(new SpellSuggestionResponse { id = request.id, result = hunspell.Suggest((string)request.@params[1]) });
					}
					// Any other method returns only the words Hunspell rejects.
					return Json(new CheckSpellingResponse { id = request.id, result = Array.FindAll(request.Words, word => !hunspell.Spell(word)) });
				}
			}
			catch (Exception e)
			{
				// If reading the body failed, id is still null here.
				return Json(new CheckSpellingResponse { id = request.id, error = e.Message });
			}
		}
	}
}
