using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Transcriber.Api;

[assembly: TranscriberPluginAssembly]

namespace Transcriber.Plugins {
	/// <summary>
	/// Transcribes text with one of the rule sets in the rules folder.
	/// </summary>
	public class RulesPlugin : TranscriberPlugin {
		private List<Rules> mRuleSets = new List<Rules>( );
		private Rules mSelectedRules;

		/// <summary>
		/// Loads every rules file in the rules folder, in order of name, and offers those that
		/// are displayed in the user interface; the first of them is selected.
		/// </summary>
		public RulesPlugin( ITranscriberApplication transcriber ) : base( transcriber ) {
			FileInfo[] files = Rules.RulesDirectory.GetFiles( "*.xml" );
			Array.Sort( files, ( a, b ) => String.CompareOrdinal( a.Name, b.Name ) );
			foreach( FileInfo file in files ) {
				Rules rules = Rules.Load( file );
				if( rules.DisplayInUserInterface ) {
					mRuleSets.Add( rules );
				}
			}
			if( 0 < mRuleSets.Count ) {
				mSelectedRules = mRuleSets[0];
			}
		}

		/// <summary>
		/// Gets the rule sets offered to the user.
		/// </summary>
		public List<Rules> RuleSets { get { return mRuleSets; } }

		/// <summary>
		/// Gets or sets the rule set that Transcribe uses.
		/// </summary>
		public Rules SelectedRules { get { return mSelectedRules; } set { mSelectedRules = value; } }

		public override Form GetSettingsDialog( ) {
			return new frmRulesSettings( this );
		}

		/// <summary>
		/// Walks the text from its start. At each position the first rule whose pattern matches
		/// there gives the output, and the walk goes on after the match; where none matches, one
		/// character is handled by the rule set's UnmatchedAction.
		/// </summary>
		public override string Transcribe( string text ) {
			RegexOptions options = mSelectedRules.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase;
			List<Regex> patterns = new List<Regex>( );
			// After Load the items are all rules, since imports are expanded in their place. \G
			// anchors each pattern at the position where the match is tried.
			foreach( Rule rule in mSelectedRules.Items ) {
				patterns.Add( new Regex( @"\G(?:" + rule.Pattern + ")", options ) );
			}

			StringBuilder result = new StringBuilder( );
			int position = 0;
			while( position < text.Length ) {
				Match match = null;
				int index = 0;
				// An empty match would not move the walk on, so it counts as no match.
				while( index < patterns.Count && ( match = patterns[index].Match( text, position ) ).Length == 0 ) {
					index++;
				}
				if( index < patterns.Count ) {
					IRuleEvaluator evaluator = (IRuleEvaluator)mSelectedRules.Items[index];
					result.Append( evaluator.Evaluate( match ) );
					position += match.Length;
					continue;
				}
				switch( mSelectedRules.UnmatchedAction ) {
					case UnmatchedAction.EmitOriginal:
						result.Append( text[position] );
						break;
					case UnmatchedAction.EmitReplacement:
						result.Append( mSelectedRules.ReplacementText );
						break;
				}
				position++;
			}
			return result.ToString( );
		}
	}
}
