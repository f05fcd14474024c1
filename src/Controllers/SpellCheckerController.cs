using System.Collections.Generic;
using System.Web.Mvc;
using EPiServer.TinyMCESpellChecker.Helpers;
using NHunspell;
using System.Web;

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
			get
			{
				var w = (object[])@params[1];
				var words = new List<string>();
				foreach (var oword in w) {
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
}
