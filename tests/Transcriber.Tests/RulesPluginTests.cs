/*
 * Checks RulesPlugin's rule sets: first-match order, imported files, case sensitivity and the
 * handling of unmatched characters. It also checks the set chosen in the plug-in's settings dialog
 * and the plug-in's use through the main window's Transcribe button. Rule files are written to a
 * temporary folder, loaded with Rules.Load and set on a plug-in made with a null application.
 */
using System.IO;
using System.Windows.Forms;
using Transcriber.Api;
using Transcriber.Api.Properties;
using Transcriber.Plugins;
using Xunit;

namespace Transcriber.Tests
{
  public class RulesPluginTests
  {
    private static string WriteRules(string directory, string name, string attributes, string elements)
    {
      string path = Path.Combine(directory, name);
      // Wraps the elements in a rules root in the rule set namespace, with the given attributes on
      // the root.
      File.WriteAllText(path, "<rules xmlns=\"http://transcriber.codeplex.com/Rules.xsd\" " + attributes + ">" + elements + "</rules>");
      return path;
    }

    /// <summary>
    /// Transcribes with a rule set made of the given attributes and elements, beside a file
    /// child.xml of the given elements that "{dir}/child.xml" imports.
    /// </summary>
    private static string Transcribe(string attributes, string elements, string text, string child = "")
    {
      string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
      Directory.CreateDirectory(directory);
      try
      {
        WriteRules(directory, "child.xml", "", child);
        RulesPlugin plugin = new RulesPlugin(null);
        // {dir} becomes the temporary folder, so an import can name child.xml by its full path.
        plugin.SelectedRules = Rules.Load(new FileInfo(WriteRules(directory, "test.xml", attributes, elements.Replace("{dir}", directory))));
        return plugin.Transcribe(text);
      }
      finally
      {
        Directory.Delete(directory, true);
      }
    }

    [Fact]
    public void TranscribeButtonFillsDestinationFromSourceOrItsSelection()
    {
      // Both settings are stored before the window is made, so it starts with this source and
      // RulesPlugin; the finally block clears the source text for later tests.
      Settings.Default.SourceText = "AshNazg";
      Settings.Default.PluginName = "RulesPlugin";
      try
      {
        using(frmTranscriber form = MainWindowTests.ShowMainWindow())
        {
          ITranscriberPlugin plugin = MainWindowTests.Get<ListBox>(form, "lstPlugins").SelectedItem as ITranscriberPlugin;
          Assert.Equal("RulesPlugin", plugin.Name);

          ToolStripButton transcribe = MainWindowTests.Get<ToolStripButton>(form, "btnTranscribe");
          transcribe.PerformClick();
          Assert.Equal("Ash nazg durbatuluk, ash nazg gimbatul,\nAsh nazg thrakatuluk agh burzum-ishi krimpatul", form.DestinationText);

          form.DestinationText = "";
          RichTextBox source = MainWindowTests.Get<RichTextBox>(form, "rtSource");
          // With a selection, only the selected word is transcribed, and its circumflex is
          // dropped.
          source.Select(source.Text.IndexOf("thrakatulûk"), "thrakatulûk".Length);
          transcribe.PerformClick();
          Assert.Equal("thrakatuluk", form.DestinationText);
        }
      }
      finally
      {
        Settings.Default.SourceText = "";
      }
    }

    [Fact]
    public void ImportedRulesStandInPlaceOfImportAndFirstMatchingRuleWins()
    {
      string rules = "<rule pattern=\"a\" replacement=\"1\"/><import filename=\"{dir}/child.xml\"/><rule pattern=\"b\" replacement=\"4\"/>";
      string child = "<rule pattern=\"a(b)\" replacement=\"[$1]\"/><rule pattern=\"b\" replacement=\"3\"/><rule pattern=\"(c)(d)\" replacement=\"$2$1\"/>";

      // "a" at 0 hits the outer a→1 before the imported a(b), and "b" hits the imported b→3 before
      // the outer b→4. "cd" then matches (c)(d) and gives "dc", so the result is "13dc".
      Assert.Equal("13dc", Transcribe("", rules, "abcd", child));
    }

    [Fact]
    public void CaseSensitiveFalseMakesPatternsIgnoreCase()
    {
      string rules = "<rule pattern=\"a\" replacement=\"1\"/>";

      // Case-insensitive, both letters become 1; case-sensitive, "A" is unmatched and EmitOriginal
      // copies it.
      Assert.Equal("11", Transcribe("caseSensitive=\"false\" unmatchedAction=\"EmitOriginal\"", rules, "aA"));
      Assert.Equal("1A", Transcribe("caseSensitive=\"true\" unmatchedAction=\"EmitOriginal\"", rules, "aA"));
    }

    [Theory]
    [InlineData("", "1")]
    [InlineData("unmatchedAction=\"EmitOriginal\"", "x1y")]
    [InlineData("unmatchedAction=\"EmitReplacement\"", "\u00a41\u00a4")]
    [InlineData("unmatchedAction=\"EmitReplacement\" replacementText=\"?\"", "?1?")]
    public void UnmatchedCharactersFollowUnmatchedAction(string attributes, string expected)
    {
      Assert.Equal(expected, Transcribe(attributes, "<rule pattern=\"a\" replacement=\"1\"/>", "xay"));
    }

    [Fact]
    public void RuleSetChosenInSettingsDialogIsUsedByTranscribe()
    {
      // Written into the shared rules folder, where the settings dialog lists it; the finally
      // block deletes it.
      string path = WriteRules(Rules.RulesDirectory.FullName, "ZTest.xml", "title=\"Vowels\"", "<rule pattern=\"[aeiou]\" replacement=\"$0\"/>");
      try
      {
        RulesPlugin plugin = new RulesPlugin(null);
        // Before any choice, the first listed set is used, and it leaves "nazg" as it is.
        Assert.Equal("nazg", plugin.Transcribe("nazg"));

        using(Form dialog = plugin.GetSettingsDialog())
        {
          dialog.Show();
          ListBox list = (ListBox)dialog.Controls["lstRules"];
          Assert.Equal(new[] { "Plain Latin letters", "Vowels" }, new[] { list.Items[0].ToString(), list.Items[1].ToString() });
          Assert.Same(list.Items[0], list.SelectedItem);
          // After OK, the vowels set replaces each vowel with itself ($0), and the default
          // unmatched action drops the rest, so "nazg" gives "a".
          list.SelectedIndex = 1;
          ((Button)dialog.Controls["btnOK"]).PerformClick();
        }

        Assert.Equal("a", plugin.Transcribe("nazg"));
      }
      finally
      {
        File.Delete(path);
      }
    }
  }
}
