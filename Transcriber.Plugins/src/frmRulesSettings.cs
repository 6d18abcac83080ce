using System;
using System.Windows.Forms;

namespace Transcriber.Plugins {
	/// <summary>
	/// Lists the rule sets that the plug-in offers, each shown by its title; OK makes the chosen
	/// one the set that the plug-in transcribes with.
	/// </summary>
	public partial class frmRulesSettings : Form {
		private RulesPlugin mPlugin;

		public frmRulesSettings( RulesPlugin plugin ) {
			InitializeComponent( );
			mPlugin = plugin;
			lstRules.Items.AddRange( plugin.RuleSets.ToArray( ) );
			lstRules.SelectedItem = plugin.SelectedRules;
		}

		private void btnOK_Click( object sender, EventArgs e ) {
			if( null != lstRules.SelectedItem ) {
				mPlugin.SelectedRules = (Rules)lstRules.SelectedItem;
			}
		}
	}
}
