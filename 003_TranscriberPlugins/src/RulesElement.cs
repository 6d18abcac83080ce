using System;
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
	public sealed class Rule : RulesElement {
		private string mPattern = String.Empty;
		private string mReplacement = String.Empty;

		[XmlAttribute( "pattern" )]
		public string Pattern { get { return mPattern; } set { mPattern = value; } }

		[XmlAttribute( "replacement" )]
		public string Replacement { get { return mReplacement; } set { mReplacement = value; } }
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
