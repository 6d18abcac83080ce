using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Transcriber.Api.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Transcriber.Tests
{
  public class MainWindowTests
  {
    /// <summary>
    /// Creates and shows the main window as Program does, and lets its Load and Shown run.
    /// </summary>
    internal static frmTranscriber ShowMainWindow()
    {
      Application.EnableVisualStyles();
      frmTranscriber form = new frmTranscriber();
      form.Show();
      for(int i = 0; i < 20; i++)
      {
        Application.DoEvents();
      }
      return form;
    }

    internal static T Get<T>(frmTranscriber form, string name)
    {
      return (T)typeof(frmTranscriber).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>
    /// Answers the dialogs that the program shows next, in order, by clicking the button of each
    /// given text. A dialog with no such button is closed and counted in Unanswered.
    /// </summary>
    internal sealed class DialogAnswers : IDisposable
    {
      private readonly Queue<string> answers;
      private readonly Timer timer = new Timer();
      private int misses;
      public int Unanswered;

      public DialogAnswers(params string[] answers)
      {
        this.answers = new Queue<string>(answers);
        this.timer.Interval = 100;
        this.timer.Tick += Answer;
        this.timer.Start();
      }

      private void Answer(object sender, EventArgs e)
      {
        foreach(Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
        {
          if(!form.Modal)
          {
            continue;
          }
          // A dialog may be listed before its buttons are made, so a missing button is looked
          // for again on the next ticks before the dialog counts as unanswered.
          Button button = (0 < this.answers.Count) ? Find(form, this.answers.Peek()) : null;
          if(null != button)
          {
            this.answers.Dequeue();
            this.misses = 0;
            button.PerformClick();
          }
          else if(20 < ++this.misses)
          {
            this.Unanswered++;
            form.Close();
          }
        }
      }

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
        this.timer.Dispose();
      }
    }

    [Fact]
    public void FontChosenBeforeExitIsLoadedIntoListsAndPanesOnNextStart()
    {
      using(frmTranscriber form = ShowMainWindow())
      {
        Get<ToolStripComboBox>(form, "cbSourceFont").SelectedItem = "DejaVu Serif";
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
  }
}
