using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixbetor.TheraScribe.BLL.TheraSync
{
	/// <summary>One diagnosis of an axis: its code and its text.</summary>
	[Serializable]
	public class AxisSync
	{
		public string LegalCode { get; set; }
		public string Descripiton { get; set; }
	}

	/// <summary>
	/// The diagnoses of one axis as a whole: two collections are equal when they hold the same
	/// code and text pairs, in any order. BeenUpdated marks one taken over from the outside side,
	/// whose diagnoses are then written to the episode.
	/// </summary>
	[Serializable]
	public class AxisSyncCollection : List<AxisSync>
	{
		public bool BeenUpdated { get; set; }

		public void AddAxis(string legalCode, string description)
		{
			Add(new AxisSync { LegalCode = legalCode, Descripiton = description });
		}

		private IEnumerable<string> Keys()
		{
			return this.Select(a => (a.LegalCode ?? "").Trim() + "\t" + (a.Descripiton ?? "").Trim()).OrderBy(k => k, StringComparer.Ordinal);
		}

		public override bool Equals(object obj)
		{
			AxisSyncCollection other = obj as AxisSyncCollection;
			return other != null && Keys().SequenceEqual(other.Keys());
		}

		public override int GetHashCode()
		{
			return Count;
		}

		/// <summary>The diagnoses as "code description", separated by "; ".</summary>
		public override string ToString()
		{
			return string.Join("; ", this.Select(a => ((a.LegalCode ?? "") + " " + (a.Descripiton ?? "")).Trim()));
		}
	}
}
