using System;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace Transcriber.Plugins {
	/// <summary>
	/// The base of the elements that a <see cref="Rules" /> file holds.
	/// </summary>
	public abstract class RulesElement {
	}

	/// <summary>
	/// A regular expression and the replacement pattern for its matches.
	/// </summary>
	public sealed class Rule : RulesElement, IRuleEvaluator {
		private string mPattern = String.Empty;
		private string mReplacement = String.Empty;

		[XmlAttribute( "pattern" )]
		public string Pattern { get { return mPattern; } set { mPattern = value; } }

		[XmlAttribute( "replacement" )]
		public string Replacement { get { return mReplacement; } set { mReplacement = value; } }

		/// <summary>
		/// Expands the replacement pattern, with its $1 and ${name} references, for the match.
		/// </summary>
		public string Evaluate( Match match ) {
			return match.Result( mReplacement );
		}

		public void Dispose( ) {
		}
	}

	/// <summary>
	/// Names a rules file whose elements take the place of this one.
	/// </summary>
	public sealed class Import : RulesElement {
		private string mFilename = String.Empty;

		[XmlAttribute( "filename" )]
		public string Filename { get { return mFilename; } set { mFilename = value; } }
	}
}
