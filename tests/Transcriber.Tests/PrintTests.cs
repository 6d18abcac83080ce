/*
 * Prints 150 lines from the source pane and reads them back from the PDF that the default printer
 * writes. The test checks that every line appears, in order, and that the file has more than one
 * page. DialogAnswers answers the one dialog that printing shows with OK.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Transcriber.Tests
{
  /// <summary>
  /// Needs a default printer that writes PDF files to ~/PDF, as .ci/run sets up with cups-pdf.
  /// </summary>
  public class PrintTests
  {
    [Fact]
    public void PrintGivesEveryLineInOrderOverSeveralPages()
    {
      DirectoryInfo folder = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF"));
      // Taking one second off lets a file stamped within the same second still count as new.
      DateTime start = DateTime.Now.AddSeconds(-1);
      string[] lines = Enumerable.Range(1, 150).Select(i => "Line " + i + " of the source pane").ToArray();

      using(frmTranscriber form = MainWindowTests.ShowMainWindow())
      using(MainWindowTests.DialogAnswers answers = new MainWindowTests.DialogAnswers("OK"))
      {
        form.SourceText = string.Join("\n", lines);
        MainWindowTests.Get<ToolStripButton>(form, "btnSourcePrint").PerformClick();
        Assert.Equal(0, answers.Unanswered);
      }

      // The printer's file is whole once its length stays the same for a second.
      FileInfo pdf = null;
      // Polls once a second for up to 60 seconds, and stops when a new PDF has the same length on
      // two polls in a row. Starting at -1 means the first file found always needs a second look.
      long length = -1;
      for(int i = 0; i < 60 && (null == pdf || pdf.Length != length); i++)
      {
        length = (null == pdf) ? -1 : pdf.Length;
        Thread.Sleep(1000);
        folder.Refresh();
        pdf = folder.Exists ? folder.GetFiles("*.pdf").FirstOrDefault(f => f.LastWriteTime >= start) : null;
      }
      Assert.NotNull(pdf);

      Process gs = Process.Start(new ProcessStartInfo("gs", "-q -dNOPAUSE -dBATCH -sDEVICE=txtwrite -sOutputFile=- \"" + pdf.FullName + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
      string text = gs.StandardOutput.ReadToEnd();
      gs.WaitForExit();

      int position = 0;
      foreach(string line in lines)
      {
        // Each search starts just past the previous match, so the lines must come in order; a miss
        // gives -1 + 1 = 0, which fails the assert.
        position = text.IndexOf(line, position) + 1;
        Assert.True(0 < position, line + " is missing");
      }
      // Counts page objects in the raw PDF; the \b keeps /Pages from matching, and more than one
      // page shows the text ran over.
      Assert.True(1 < Regex.Matches(Encoding.ASCII.GetString(File.ReadAllBytes(pdf.FullName)), @"/Type\s*/Page\b").Count);
    }
  }
}
