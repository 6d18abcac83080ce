using System.Drawing;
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
  }
}
