// Stand-in for NHunspell (not served, Windows-only): hands on to WeCantSpell.Hunspell.
using System;
using System.Collections.Generic;
using System.Linq;
using WeCantSpell.Hunspell;

namespace NHunspell
{
	public class Hunspell : IDisposable
	{
		private readonly WordList _wordList;

		public Hunspell(string affFile, string dictFile)
		{
			_wordList = WordList.CreateFromFiles(dictFile, affFile);
		}

		public bool Spell(string word) => _wordList.Check(word);

		public List<string> Suggest(string word) => _wordList.Suggest(word).ToList();

		public void Dispose()
		{
		}
	}
}
