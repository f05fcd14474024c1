// Stand-in for NHunspell (not served, Windows-only), handed on to WeCantSpell.Hunspell.
using System;
using System.Linq;
using WeCantSpell.Hunspell;

namespace NHunspell
{
	public class Hunspell(string affFile, string dictFile) : IDisposable
	{
		private readonly WordList _wordList = WordList.CreateFromFiles(dictFile, affFile);

		public bool Spell(string word) => _wordList.Check(word);

		public string[] Suggest(string word) => _wordList.Suggest(word).ToArray();

		/// <summary>
		/// Frees nothing here; NHunspell releases native memory.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
