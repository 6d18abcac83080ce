/*
 * Tests the main transcriber window through its private controls, which are read by reflection.
 * The class also provides helpers the other test classes share: showing the window, reading a
 * control field, and answering modal dialogs from a timer. Tests run one at a time because they
 * share Settings.Default, the open forms list and, for key presses, the desktop focus. TestPlugin
 * adds context menu items that edit the panes through ITranscriberApplication. Tests set what they
 * need in Settings.Default before showing the window, and call Reload to reread what a closed
 * window saved, as a new start would.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Transcriber.Api;
using Transcriber.Api.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
// The window's loader finds TestPlugin in this assembly, which lies beside the program.
[assembly: TranscriberPluginAssembly]

namespace Transcriber.Tests
{
  public class MainWindowTests
  {
    /// <summary>
    /// Creates and shows the main window as Program does, and lets its Load and Shown run.
    /// </summary>
    internal static frmTranscriber ShowMainWindow()
    {
      // Called before the window is made, matching Program's start-up.
      Application.EnableVisualStyles();
      frmTranscriber form = new frmTranscriber();
      form.Show();
      // Twenty passes of the message loop, a fixed count rather than a wait on a condition, let
      // queued start-up work finish before the test reads the window.
      for(int i = 0; i < 20; i++)
      {
        Application.DoEvents();
      }
      return form;
    }

    internal static T Get<T>(frmTranscriber form, string name)
    {
      // Reads a private instance field, such as a designer control field, by its exact name. A
      // wrong name gives a null FieldInfo and so a NullReferenceException, and a wrong T gives an
      // InvalidCastException.
      return (T)typeof(frmTranscriber).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>
    /// Answers the dialogs that the program shows next, in order, by clicking the button of each
    /// given text. A dialog with no such button is closed and counted in Unanswered.
    /// </summary>
    internal sealed class DialogAnswers : IDisposable
    {
      /// <summary>
      /// Button texts still to be pressed, in the order the dialogs are expected.
      /// </summary>
      private readonly Queue<string> answers;
      /// <summary>
      /// A Windows Forms timer ticks on the UI thread, so Answer runs inside the message loop that
      /// a modal dialog pumps while the test's click call is still blocked.
      /// </summary>
      private readonly Timer timer = new Timer();
      /// <summary>
      /// Counts ticks in a row on which a modal form had no button with the next text; each answer
      /// resets it.
      /// </summary>
      private int misses;
      /// <summary>
      /// Dialogs closed with no answer; the tests assert that it stays zero.
      /// </summary>
      public int Unanswered;
      /// <summary>
      /// The title and the labels of each dialog answered.
      /// </summary>
      public readonly List<string> Texts = new List<string>();

      public DialogAnswers(params string[] answers)
      {
        this.answers = new Queue<string>(answers);
        // At 100 ms a tick, a dialog without a matching button is closed after 21 misses, about
        // 2.1 seconds.
        this.timer.Interval = 100;
        this.timer.Tick += Answer;
        this.timer.Start();
      }

      private void Answer(object sender, EventArgs e)
      {
        // The open forms are copied to a list first, because clicking or closing a dialog changes
        // Application.OpenForms during the loop.
        foreach(Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
        {
          // Only modal forms are answered; the main window and other modeless forms are passed
          // over.
          if(!form.Modal)
          {
            continue;
          }
          // A dialog may be listed before its buttons are made, so a missing button is looked
          // for again on the next ticks before the dialog counts as unanswered.
          Button button = (0 < this.answers.Count) ? Find(form, this.answers.Peek()) : null;
          // The title and labels are recorded before the click, while the dialog still exists.
          // Only labels placed directly on the form are taken, although Find searches nested
          // controls.
          if(null != button)
          {
            this.answers.Dequeue();
            this.misses = 0;
            this.Texts.Add(form.Text);
            this.Texts.AddRange(form.Controls.OfType<Label>().Select(label => label.Text));
            button.PerformClick();
          }
          else if(20 < ++this.misses)
          {
            // Once the answers run out, every modal dialog ends up here, so a test that gives too
            // few answers sees Unanswered above zero.
            this.Unanswered++;
            form.Close();
          }
        }
      }

      /// <summary>
      /// Searches nested controls depth-first for the first button whose text is exactly the given
      /// one, and returns null when none matches.
      /// </summary>
      private static Button Find(Control parent, string text)
      {
        foreach(Control control in parent.Controls)
        {
          Button found = (control is Button && control.Text == text) ? (Button)control : Find(control, text);
          if(null != found)
          {
            return found;
          }
        }
        return null;
      }

      public void Dispose()
      {
        // Disposing the timer stops further ticks, so each test's using block ends the answering.
        this.timer.Dispose();
      }
    }

    /// <summary>
    /// Its menu items change the panes through ITranscriberApplication; it has no settings dialog.
    /// </summary>
    public sealed class TestPlugin : TranscriberPlugin
    {
      /// <summary>
      /// Set by Dispose, so a test can see that the window disposed the plug-in it loaded.
      /// </summary>
      public bool Disposed;

      public TestPlugin(ITranscriberApplication transcriber) : base(transcriber)
      {
      }

      /// <summary>
      /// Returns the text unchanged, so transcribing with this plug-in copies its input.
      /// </summary>
      public override string Transcribe(string text)
      {
        return text;
      }

      public override ToolStripItem[] GetSourceContextMenuItems()
      {
        // Reads and writes the source text through the application interface, as any plug-in
        // would.
        return new ToolStripItem[] { new ToolStripMenuItem("Upper Case", null, delegate { this.Transcriber.SourceText = this.Transcriber.SourceText.ToUpper(); }) };
      }

      public override ToolStripItem[] GetDestinationContextMenuItems()
      {
        // Copies the formatted RTF, not the plain text, from the source pane to the destination
        // pane.
        return new ToolStripItem[] { new ToolStripMenuItem("Copy Source", null, delegate { this.Transcriber.DestinationRtf = this.Transcriber.SourceRtf; }) };
      }

      protected override void Dispose(bool disposing)
      {
        // Only records the call.
        this.Disposed = true;
      }
    }

    /// <summary>
    /// Types the given xdotool keys into the focused control of the window, as a user would.
    /// </summary>
    private static void Press(frmTranscriber form, string keys)
    {
      // xdotool focuses the window by its native handle, waiting until the focus is there
      // (--sync), and then sends the key names. WaitForExit holds the test until the keys are
      // sent.
      Process.Start(new ProcessStartInfo("xdotool", "windowfocus --sync " + form.Handle + " key " + keys) { UseShellExecute = false }).WaitForExit();
      // The keys arrive as native events, so 25 rounds of a 20 ms sleep and message pumping (about
      // half a second) let the window handle them.
      for(int i = 0; i < 25; i++)
      {
        System.Threading.Thread.Sleep(20);
        Application.DoEvents();
      }
    }

    [Fact]
    public void FontChosenBeforeExitIsLoadedIntoListsAndPanesOnNextStart()
    {
      using(frmTranscriber form = ShowMainWindow())
      {
        // Reload below rereads only stored values, so these four choices must reach the saved
        // settings by way of Exit.
        Get<ToolStripComboBox>(form, "cbSourceFont").SelectedItem = "DejaVu Serif";
        // The size lists hold integers; the later assert compares boxed values, so it only passes
        // if the item is the int 16.
        Get<ToolStripComboBox>(form, "cbSourceFontSize").SelectedItem = 16;
        Get<ToolStripComboBox>(form, "cbDestinationFont").SelectedItem = "DejaVu Sans Mono";
        Get<ToolStripComboBox>(form, "cbDestinationFontSize").SelectedItem = 20;
        Get<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
        Assert.False(form.Visible);
      }

      Settings.Default.Reload();

      using(frmTranscriber form = ShowMainWindow())
      {
        Assert.Equal("DejaVu Serif", Get<ToolStripComboBox>(form, "cbSourceFont").SelectedItem);
        Assert.Equal(16, Get<ToolStripComboBox>(form, "cbSourceFontSize").SelectedItem);
        Assert.Equal("DejaVu Sans Mono", Get<ToolStripComboBox>(form, "cbDestinationFont").SelectedItem);
        Assert.Equal(20, Get<ToolStripComboBox>(form, "cbDestinationFontSize").SelectedItem);

        // The panes' own fonts must follow the loaded settings, and not only the list selections.
        Font source = Get<RichTextBox>(form, "rtSource").Font;
        Font destination = Get<RichTextBox>(form, "rtDestination").Font;
        Assert.Equal("DejaVu Serif", source.FontFamily.Name);
        Assert.Equal(16f, source.SizeInPoints);
        Assert.Equal("DejaVu Sans Mono", destination.FontFamily.Name);
        Assert.Equal(20f, destination.SizeInPoints);
        form.Close();
      }
    }

    [Fact]
    public void UserGuideIsFoundBesideTheProgram()
    {
      // No answers are given, so any dialog the click raises is closed and counted, and the test
      // fails.
      using(frmTranscriber form = ShowMainWindow())
      using(DialogAnswers answers = new DialogAnswers())
      {
        try
        {
          Get<ToolStripMenuItem>(form, "contentsToolStripMenuItem").PerformClick();
        }
        catch(System.ComponentModel.Win32Exception)
        {
          // Mono 6.8 cannot open a document through the shell.
        }
        Assert.Equal(0, answers.Unanswered);
        form.Close();
      }
    }

    [Fact]
    public void CopiedSelectionPastesWithItsFormattingOrAsPlainTextAndCutTakesItOut()
    {
      using(frmTranscriber form = ShowMainWindow())
      {
        RichTextBox source = Get<RichTextBox>(form, "rtSource");
        RichTextBox destination = Get<RichTextBox>(form, "rtDestination");
        // A bold 20 point font on only the word "bold" (start 6, length 4) tells a formatted paste
        // from a plain one.
        Font font = new Font("DejaVu Serif", 20f, FontStyle.Bold);
        source.Text = "plain bold";
        source.Select(6, 4);
        source.SelectionFont = font;
        Get<ToolStripButton>(form, "btnSourceCopy").PerformClick();

        Get<ToolStripButton>(form, "btnDestinationPaste").PerformClick();
        destination.SelectAll();
        // Mono's RTF reader ends the text with a line break.
        Assert.Equal("bold", destination.SelectedText.TrimEnd('\n'));
        Assert.Equal(font, destination.SelectionFont);

        // Emptying the destination first leaves the plain text paste as its only content.
        destination.Text = "";
        destination.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(item => item.Text == "Paste Plain Text").PerformClick();
        destination.SelectAll();
        Assert.Equal("bold", destination.SelectedText);
        // Plain text takes the pane's own font, not the copied one.
        Assert.Equal(destination.Font, destination.SelectionFont);

        // The word is still selected from the copy, so Cut leaves "plain ".
        Get<ToolStripButton>(form, "btnSourceCut").PerformClick();
        Assert.Equal("plain ", source.Text);
      }
    }

    [Fact]
    public void BoldAndItalicFollowButtonAndKeysAndSelectionShowsItsFont()
    {
      using(frmTranscriber form = ShowMainWindow())
      {
        RichTextBox source = Get<RichTextBox>(form, "rtSource");
        source.Text = "one two";
        source.Select(4, 3);
        // The second word gets a 28 point font, which the lists must show later when the caret
        // sits in it.
        source.SelectionFont = new Font("DejaVu Sans Mono", 28f);
        source.Select(0, 3);

        // The button bolds the selected "one". Then ctrl+b must turn the bold off again, and
        // ctrl+i must make the text italic.
        Get<ToolStripButton>(form, "btnSourceBold").PerformClick();
        Assert.Equal(FontStyle.Bold, source.SelectionFont.Style);
        source.Focus();
        Press(form, "ctrl+b");
        Assert.Equal(FontStyle.Regular, source.SelectionFont.Style);
        Press(form, "ctrl+i");
        Assert.Equal(FontStyle.Italic, source.SelectionFont.Style);
        // With the caret after "one", Tab must type a tab character rather than move focus, and
        // the italic button must stay checked.
        source.Select(3, 0);
        Press(form, "Tab");
        Assert.Equal("one\t two", source.Text);
        Assert.True(Get<ToolStripButton>(form, "btnSourceItalic").Checked);

        source.Select(0, 3);
        source.SelectionFont = new Font("DejaVu Serif", 9f);
        // At the end of the text, the caret sits in "two", so the lists must show its 28 point
        // font.
        source.Select(source.TextLength, 0);
        Assert.Equal("DejaVu Sans Mono", Get<ToolStripComboBox>(form, "cbSourceFont").SelectedItem);
        Assert.Equal(28, Get<ToolStripComboBox>(form, "cbSourceFontSize").SelectedItem);
        // Showing the font of a selection in a size that is not listed leaves the selection as it
        // is. (Mono raises SelectionChanged as the start moves, before the new length is set.)
        source.Select(source.TextLength - 1, 1);
        source.Select(0, 1);
        Assert.Equal("DejaVu Serif", Get<ToolStripComboBox>(form, "cbSourceFont").SelectedItem);
        Assert.Equal(new Font("DejaVu Serif", 9f), source.SelectionFont);
      }
    }

    [Fact]
    public void ExitWithChangedPaneStaysOpenOnCancelAndClosesOnNo()
    {
      // Storing RulesPlugin's name means the window starts with that plug-in selected.
      Settings.Default.PluginName = "RulesPlugin";
      // The five answers go to the first exit's source prompt (Cancel), the second exit's source
      // prompt (No) and destination prompt (Cancel), and the last exit's two prompts (No).
      using(frmTranscriber form = ShowMainWindow())
      using(DialogAnswers answers = new DialogAnswers("Cancel", "No", "Cancel", "No", "No"))
      {
        ToolStripMenuItem exit = Get<ToolStripMenuItem>(form, "exitToolStripMenuItem");
        form.SourceText = "changed";
        form.DestinationText = "changed";

        exit.PerformClick();
        Assert.True(form.Visible);
        Assert.Equal("changed", form.SourceText);

        // Cancel on the destination prompt keeps the plug-ins too.
        exit.PerformClick();
        Assert.True(form.Visible);
        // With the whole destination selected, the source's transcription replaces it; "khanged"
        // shows that RulesPlugin is still in use after the cancelled exit.
        Get<RichTextBox>(form, "rtDestination").SelectAll();
        Get<ToolStripButton>(form, "btnTranscribe").PerformClick();
        Assert.Equal("khanged", form.DestinationText);

        exit.PerformClick();
        Assert.False(form.Visible);
        Assert.Equal(new[] { "Source Changed", "Source Changed", "Destination Changed", "Source Changed", "Destination Changed" }, answers.Texts);
      }
    }

    [Fact]
    public void AboutShowsNameAndVersionAndClosesOnOK()
    {
      using(frmTranscriber form = ShowMainWindow())
      using(DialogAnswers answers = new DialogAnswers("OK"))
      {
        Get<ToolStripMenuItem>(form, "aboutToolStripMenuItem").PerformClick();
        // The title comes first, then the two labels in the order they were added to the form.
        Assert.Equal(new[] { "About Transcriber", "Transcriber", "Version 1.0.0.0" }, answers.Texts);
        Assert.Equal(0, answers.Unanswered);
      }
    }

    [Fact]
    public void PluginBesideProgramAddsMenuItemsIsChosenAgainAndIsDisposedOnClose()
    {
      Settings.Default.PluginName = "RulesPlugin";
      using(frmTranscriber form = ShowMainWindow())
      using(DialogAnswers answers = new DialogAnswers("OK", "No", "No"))
      {
        ListBox plugins = Get<ListBox>(form, "lstPlugins");
        // Selecting TestPlugin in the list must add its items to both panes' context menus.
        plugins.SelectedItem = plugins.Items.OfType<TestPlugin>().Single();
        form.SourceText = "abc";
        ToolStripItemCollection source = Get<RichTextBox>(form, "rtSource").ContextMenuStrip.Items;
        ToolStripItemCollection destination = Get<RichTextBox>(form, "rtDestination").ContextMenuStrip.Items;
        // Index 4 is the separator before the plug-in's items, so index 5 is the plug-in's first
        // item.
        Assert.IsType<ToolStripSeparator>(source[4]);
        Assert.IsType<ToolStripSeparator>(destination[4]);
        // Upper Case makes the source "ABC", and Copy Source then copies that RTF into the
        // destination.
        source[5].PerformClick();
        destination[5].PerformClick();
        Assert.Equal("ABC", form.SourceText);
        Assert.Equal("ABC", form.DestinationText.TrimEnd('\n'));

        Get<TabControl>(form, "ctlTabs").SelectedTab = Get<TabPage>(form, "tabPlugins");
        // TestPlugin has no settings dialog, so a "No Settings" box is answered OK. Closing with
        // both panes changed then raises the two prompts, answered No.
        Get<Button>(form, "btnPluginSettings").PerformClick();
        form.Close();
        Assert.Equal(new[] { "No Settings", "Source Changed", "Destination Changed" }, answers.Texts);
      }

      Settings.Default.Reload();

      using(frmTranscriber form = ShowMainWindow())
      {
        ListBox plugins = Get<ListBox>(form, "lstPlugins");
        // Closing the first window stored TestPlugin's name, so the new window starts with it
        // selected.
        TestPlugin plugin = Assert.IsType<TestPlugin>(plugins.SelectedItem);
        plugins.SelectedItem = plugins.Items.Cast<ITranscriberPlugin>().Single(item => item.Name == "RulesPlugin");
        form.Close();
        // By the time the window has closed, it must have disposed the TestPlugin instance it
        // loaded.
        Assert.True(plugin.Disposed);
      }
    }
  }
}
