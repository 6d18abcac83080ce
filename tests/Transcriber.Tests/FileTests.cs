/*
 * Drives the main window's New, Open and Save commands by clicking its tool strip items, while
 * DialogAnswers presses the buttons of each prompt and file dialog in the order they appear. Each
 * test works in its own temporary folder. The tests check that an RTF file brings back both text
 * and font and that a plain text file brings back the text exactly. They also check that a
 * cancelled or failed save before New or Open keeps the pane's text, and that after New a save
 * asks for a new name.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Transcriber.Tests
{
  public class FileTests
  {
    /// <summary>
    /// Looks up the private item field by its name and raises its Click, as a user's click would.
    /// </summary>
    private static void Click(frmTranscriber form, string name)
    {
      MainWindowTests.Get<ToolStripItem>(form, name).PerformClick();
    }

    [Fact]
    public void SavedFilesOpenBackOneAfterTheOther()
    {
      // A random folder name keeps runs apart; the finally block removes the folder and everything
      // written to it.
      string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
      Directory.CreateDirectory(directory);
      try
      {
        using(frmTranscriber form = MainWindowTests.ShowMainWindow())
        using(MainWindowTests.DialogAnswers answers = new MainWindowTests.DialogAnswers("Save", "Save", "Open", "Open"))
        {
          RichTextBox source = MainWindowTests.Get<RichTextBox>(form, "rtSource");
          SaveFileDialog save = MainWindowTests.Get<SaveFileDialog>(form, "saveFileDialog1");
          OpenFileDialog open = MainWindowTests.Get<OpenFileDialog>(form, "openFileDialog1");
          source.Text = "one\ntwo\nthree";
          source.SelectAll();
          source.SelectionFont = new Font("DejaVu Serif", 16f);

          // Setting FileName before the click means the dialog, answered Save, writes there; the
          // same formatted text is written once as .rtf and once as .txt.
          save.FileName = Path.Combine(directory, "a.rtf");
          Click(form, "saveSourceAsToolStripMenuItem");
          save.FileName = Path.Combine(directory, "b.txt");
          Click(form, "saveSourceAsToolStripMenuItem");

          open.FileName = Path.Combine(directory, "a.rtf");
          Click(form, "btnSourceOpen");
          // Mono's RTF reader ends the text with a line break.
          Assert.Equal("one\ntwo\nthree", source.Text.TrimEnd('\n'));
          source.SelectAll();
          Assert.Equal("DejaVu Serif", source.SelectionFont.FontFamily.Name);
          Assert.Equal(16f, source.SelectionFont.SizeInPoints);

          // The plain text file must give back the text exactly, with no trailing line break to
          // trim.
          open.FileName = Path.Combine(directory, "b.txt");
          Click(form, "btnSourceOpen");
          Assert.Equal("one\ntwo\nthree", source.Text);
          Assert.Equal(0, answers.Unanswered);
        }
      }
      finally
      {
        Directory.Delete(directory, true);
      }
    }

    [Theory]
    [InlineData("btnSourceNew", "btnSourceSave", "rtSource")]
    [InlineData("btnSourceOpen", "btnSourceSave", "rtSource")]
    [InlineData("btnDestinationNew", "btnDestinationSave", "rtDestination")]
    [InlineData("btnDestinationOpen", "btnDestinationSave", "rtDestination")]
    public void CancelOrFailedSaveOnChangedPaneLeavesItsText(string button, string saveButton, string pane)
    {
      string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
      Directory.CreateDirectory(directory);
      // The answers go in order to the first prompt (Cancel), the second prompt (Yes) and its save
      // dialog (Cancel), the save button's dialog (Save), and then the last prompt (Yes) and the
      // error box its failing save shows (OK).
      using(frmTranscriber form = MainWindowTests.ShowMainWindow())
      using(MainWindowTests.DialogAnswers answers = new MainWindowTests.DialogAnswers("Cancel", "Yes", "Cancel", "Save", "Yes", "OK"))
      {
        RichTextBox box = MainWindowTests.Get<RichTextBox>(form, pane);
        box.Text = "changed";

        // Neither the cancelled prompt nor the cancelled save dialog may clear the pane.
        Click(form, button);
        Click(form, button);
        Assert.Equal("changed", box.Text);

        // The pane's file is saved, then its folder goes, so the save that New or Open offers fails.
        MainWindowTests.Get<SaveFileDialog>(form, "saveFileDialog1").FileName = Path.Combine(directory, "a.txt");
        Click(form, saveButton);
        Directory.Delete(directory, true);
        box.Text = "changed again";
        Click(form, button);

        Assert.Equal("changed again", box.Text);
        // The error box is the last dialog answered, so its title is the last text recorded.
        Assert.Equal("Error", answers.Texts[answers.Texts.Count - 1]);
        Assert.Equal(0, answers.Unanswered);
      }
    }

    [Fact]
    public void SaveAfterNewAsksForName()
    {
      string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
      Directory.CreateDirectory(directory);
      try
      {
        using(frmTranscriber form = MainWindowTests.ShowMainWindow())
        using(MainWindowTests.DialogAnswers answers = new MainWindowTests.DialogAnswers("Save", "Save"))
        {
          RichTextBox destination = MainWindowTests.Get<RichTextBox>(form, "rtDestination");
          SaveFileDialog save = MainWindowTests.Get<SaveFileDialog>(form, "saveFileDialog1");
          destination.Text = "first";
          save.FileName = Path.Combine(directory, "a.txt");
          Click(form, "btnDestinationSave");

          // After New, the second save must open the dialog again, using the second Save answer,
          // and write b.txt; a.txt must keep "first".
          Click(form, "btnDestinationNew");
          destination.Text = "second";
          save.FileName = Path.Combine(directory, "b.txt");
          Click(form, "btnDestinationSave");

          // Both files are read as UTF-16, the encoding the plain text save must write for these
          // asserts to pass.
          Assert.Equal("first", File.ReadAllText(Path.Combine(directory, "a.txt"), System.Text.Encoding.Unicode));
          Assert.Equal("second", File.ReadAllText(Path.Combine(directory, "b.txt"), System.Text.Encoding.Unicode));
          Assert.Equal(0, answers.Unanswered);
        }
      }
      finally
      {
        Directory.Delete(directory, true);
      }
    }
  }
}
