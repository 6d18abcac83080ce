using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Transcriber.Plugins {
	/// <summary>
	/// Represents an XML file of normalization rules.
	/// </summary>
	[XmlRoot("rules", Namespace = "http://transcriber.codeplex.com/Rules.xsd")]
	public sealed class Rules {
		#region Fields (10)

		private bool mCaseSensitive;
		/// <summary>
		/// Items has no setter, so XmlSerializer adds to this existing list. It must be created
		/// here, or deserialization has nowhere to put the elements.
		/// </summary>
		private List<RulesElement> mItems = new List<RulesElement>( );
		private string mAuthor = String.Empty;
		private string mCopyright = String.Empty;
		private string mLoadedFrom;
		/// <summary>
		/// This is the default used when the replacementText attribute is absent. It matters with
		/// UnmatchedAction.EmitReplacement.
		/// </summary>
		private string mReplacementText = "¤";
		private string mTitle = String.Empty;
		/// <summary>
		/// Without an unmatchedAction attribute, unmatched text is omitted.
		/// </summary>
		private UnmatchedAction mUnmatchedAction = UnmatchedAction.Omit;
		private bool mDisplayInUserInterface = true;
		/// <summary>
		/// The full names of the imported files whose own imports are being loaded, one inside the other.
		/// </summary>
		private static HashSet<string> mImporting = new HashSet<string>( );

		#endregion Fields

		#region Properties

		/// <summary>
		/// Gets or sets a value indicating whether this rule set is displayed in the user interface.
		/// </summary>
		[XmlAttribute("displayInUserInterface")]
		public bool DisplayInUserInterface { get { return mDisplayInUserInterface; } set { this.mDisplayInUserInterface = value; } }

		/// <summary>
		/// This is built from the application base, not the working directory. A new DirectoryInfo
		/// is made on every call, and the folder may not exist.
		/// </summary>
		public static DirectoryInfo RulesDirectory {
			get {
				return new DirectoryInfo( Path.Combine( AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "Rules" ) );
			}
		}

		/// <summary>
		/// Gets the name of the file that this instance was loaded from.
		/// </summary>
		[XmlIgnore]
		public string LoadedFrom { get { return mLoadedFrom; } set { mLoadedFrom = value; } }

		/// <summary>
		/// Gets or sets the replacement text.
		/// </summary>
		/// <value>The replacement text.</value>
		[XmlAttribute( "replacementText" )]
		public string ReplacementText { get { return mReplacementText; } set { mReplacementText = value; } }

		/// <summary>
		/// Gets or sets the action to perform on text that doesn't match any rules.
		/// </summary>
		/// <value>The un-matched action.</value>
		[XmlAttribute( "unmatchedAction" )]
		public UnmatchedAction UnmatchedAction { get { return mUnmatchedAction; } set { mUnmatchedAction = value; } }

		#endregion Properties

		/// <summary>
		/// Gets or sets the author's name. The author is the person who wrote the rules.
		/// </summary>
		/// <value>The author.</value>
		[XmlAttribute( "author" )]
		public string Author { get { return mAuthor; } set { mAuthor = value; } }

		/// <summary>
		/// Gets or sets the title for this rule set.
		/// </summary>
		/// <value>The title.</value>
		[XmlAttribute( "title" )]
		public string Title { get { return mTitle; } set { mTitle = value; } }

		/// <summary>
		/// Gets or sets the copyright notice.
		/// </summary>
		/// <value>The copyright.</value>
		[XmlAttribute( "copyright" )]
		public string Copyright { get { return mCopyright; } set { mCopyright = value; } }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Rules" /> is case sensitive.
		/// </summary>
		/// <value><c>true</c> if case sensitive; otherwise, <c>false</c>.</value>
		[XmlAttribute( "caseSensitive" )]
		public bool CaseSensitive { get { return mCaseSensitive; } set { mCaseSensitive = value; } }

		/// <summary>
		/// Gets the element sets in this file.
		/// </summary>
		[XmlElement( "import", typeof( Import ) )]
		[XmlElement( "rule", typeof(Rule) )]
		public List<RulesElement> Items { get { return mItems; } }

		/// <summary>
		/// Load a set of normalization rules from an XML file.
		/// </summary>
		/// <param name="file">The file to load.</param>
		/// <returns>An instance of the <see cref="Rules" /> class.</returns>
		public static Rules Load( FileInfo file ) {
			using( Stream s = file.OpenRead( ) ) {
				XmlReaderSettings settings = new XmlReaderSettings( );
				// A document with a DOCTYPE declaration throws during reading, and with no
				// resolver nothing external is fetched.
				settings.DtdProcessing = DtdProcessing.Prohibit;
				settings.XmlResolver = null;
				using( XmlReader reader = XmlReader.Create( s, settings ) ) {
					XmlSerializer xs = new XmlSerializer( typeof( Rules ) );
					// Rules is the root Node
					Rules r = (Rules)xs.Deserialize( reader );
					// Only the file name is stored, without its directory, so two files with the
					// same name in different folders look alike here.
					r.LoadedFrom = file.Name;
					LoadImportedRules( r );
					return r;
				}
			}
		}

		private static void LoadImportedRules( Rules rules ) {
			List<RulesElement> newList = new List<RulesElement>( );
			Rule r;
			Import i;
			// Only Rule and Import elements are kept, and anything else is dropped from the list.
			foreach (RulesElement e in rules.Items) {
				r = e as Rule;
				if (null != r) {
					AddRulesElement( r, newList );
					continue;
				}
				i = e as Import;
				if (null != i) {
					AddRulesElement( i, newList );
					continue;
				}
			}
			// Rebuilding the list keeps document order, so the elements of an imported file take
			// the place of their import element among the surrounding rules.
			rules.Items.Clear( );
			rules.Items.AddRange( newList );
		}

		/// <summary>
		/// Adds the specified <paramref name="rule"/> to the <paramref name="items"/> list.
		/// </summary>
		/// <param name="rule">The rule to add.</param>
		/// <param name="items">The list to add to.</param>
		private static void AddRulesElement( Rule rule, List<RulesElement> items ) {
			items.Add( rule );
		}

		/// <summary>
		/// Loads the file named by the <paramref name="import"/> from the rules directory
		/// and adds all of its elements to the <paramref name="items"/> list.
		/// </summary>
		/// <param name="import">The import element to be imported.</param>
		/// <param name="items">The list to add to.</param>
		private static void AddRulesElement( Import import, List<RulesElement> items ) {
			// The import name is resolved against the application's rules folder, not the folder
			// of the importing file. If the name is a rooted path, Path.Combine returns it
			// unchanged.
			string path = Path.Combine( RulesDirectory.FullName, import.Filename );
			FileInfo file = new FileInfo( path );
			// Nested imports are expanded too, because Load runs this import pass on the child
			// file before its items are copied here. An import of a file whose own imports are still
			// being loaded would never end, so it is refused.
			if( !mImporting.Add( file.FullName ) ) {
				throw new InvalidDataException( "Rules file " + file.Name + " imports itself, directly or through other files." );
			}
			try {
				Rules childRules = Load( file );
				items.AddRange( childRules.Items );
			} finally {
				mImporting.Remove( file.FullName );
			}
		}

		/// <summary>
		/// Title is empty when the attribute is absent, so a list showing these rule sets can show
		/// a blank entry.
		/// </summary>
		public override string ToString( ) {
			return mTitle;
		}
	}


	/// <summary>
	/// Identifies the action to perform with the matched input text.
	/// </summary>
	public interface IRuleEvaluator : IDisposable {
		/// <summary>
		/// Evaluates the match of text using the replacement pattern.
		/// </summary>
		/// <param name="match">The match.</param>
		/// <returns></returns>
		string Evaluate( System.Text.RegularExpressions.Match match );
	}

	/// <summary>
	/// XmlSerializer reads and writes these member names as the attribute text, so renaming a
	/// member breaks existing rule files.
	/// </summary>
	public enum UnmatchedAction {
		Omit,
		EmitOriginal,
		EmitReplacement
	}
}
