/*
 * Runs the main window of a two-pane editor: text in the source pane is handed to the plugin
 * selected on the Plug Ins tab, and the plugin's result is written into the destination pane. Each
 * pane has its own file, changed flag and font toolbar. New, Open, Save and closing all check the
 * changed flag, and they throw AbortOperationException to stop quietly when the user cancels. Load
 * finds plugins in DLLs next to the program and constructs each one with this form as its
 * ITranscriberApplication, so plugins read and write the panes through the four text properties.
 * The font controls and the pane selection update each other, and isInitialized keeps those
 * updates from looping.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Transcriber.Api;

namespace Transcriber
{
  public partial class frmTranscriber : Form, ITranscriberApplication
  {
    #region Constants and Types

    /// <summary>
    /// Clipboard formats used by Paste, which tries rich text first and plain text second.
    /// </summary>
    private static DataFormats.Format rtfFormat = DataFormats.GetFormat(DataFormats.Rtf);
    private static DataFormats.Format textFormat = DataFormats.GetFormat(DataFormats.Text);
    /// <summary>
    /// Matches a font name that is exactly Courier New, with nothing before or after it.
    /// </summary>
    private static System.Text.RegularExpressions.Regex courierRegex = new System.Text.RegularExpressions.Regex("^Courier New$", System.Text.RegularExpressions.RegexOptions.Compiled);
    private const int DefaultFontSize = 12;

    #endregion

    #region Construction/Destruction

    public frmTranscriber()
    {
      // Creates every control and wires the event handlers. Saved fonts, plugins and settings are
      // applied later, in Load and Shown.
      InitializeComponent();
    }

    #endregion

    #region ITranscriberApplication Members

    /// <summary>
    /// Plugins reach the panes through these members. Setting Text raises TextChanged, so the pane
    /// is then treated as changed; Mono raises none for Rtf, so the Rtf setters mark it themselves.
    /// </summary>
    public string SourceText
    {
      get
      {
        return this.rtSource.Text;
      }

      set
      {
        this.rtSource.Text = value;
      }
    }

    public string DestinationText
    {
      get
      {
        return this.rtDestination.Text;
      }

      set
      {
        this.rtDestination.Text = value;
      }
    }

    public string SourceRtf
    {
      get
      {
        return this.rtSource.Rtf;
      }

      set
      {
        // The RTF is replaced as a whole, so any formatting a plugin sends is kept.
        this.rtSource.Rtf = value;
        this.sourceChanged = true;
      }
    }

    public string DestinationRtf
    {
      get
      {
        return this.rtDestination.Rtf;
      }

      set
      {
        this.rtDestination.Rtf = value;
        this.destinationChanged = true;
      }
    }

    #endregion

    #region Private Member Variables

    /// <summary>
    /// Set by TextChanged and by the Rtf setters, and cleared only after a save or load succeeds.
    /// NewSource and FormClosing offer to save while it is true.
    /// </summary>
    private bool sourceChanged;
    private bool destinationChanged;
    /// <summary>
    /// The file the source pane was last loaded from or saved to. Null means the next Save opens
    /// the Save As dialog.
    /// </summary>
    private FileInfo sourceFile;
    private FileInfo destinationFile;
    /// <summary>
    /// Stays false until Shown, and while the font controls show the selection's font, so font
    /// events raised while Load fills the combos, or while they follow the selection, change nothing.
    /// </summary>
    private bool isInitialized = false;

    #endregion

    #region About Event Handlers

    private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // using disposes the About form once its modal dialog closes.
      using(frmAboutTranscriber about = new frmAboutTranscriber())
      {
        about.ShowDialog();
      }
    }

    #endregion

    #region Help Event Handlers

    private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The guide is looked for next to the executable, not in the current working directory.
      FileInfo guide = new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Transcriber User Guide.xps"));

      if(!guide.Exists)
      {
        MessageBox.Show("User guide not found.", "Error");
      }
      else
      {
        // Process.Start with a document path opens the file in whatever program the system
        // associates with .xps.
        System.Diagnostics.Process.Start(guide.FullName);
      }
    }

    #endregion

    #region Source Event Handlers

    #region File Commands

    /// <summary>
    /// AbortOperationException means the user cancelled the save prompt or the save dialog, so no
    /// message is shown. Any other exception came from saving the old text.
    /// </summary>
    private void btnSourceNew_Click(object sender, EventArgs e)
    {
      try
      {
        NewSource();
      }
      catch(AbortOperationException)
      {
      }
      catch
      {
        MessageBox.Show("Error saving file.", "Error");
      }
    }

    /// <summary>
    /// NewSource runs first so unsaved changes are offered for saving before the box is cleared and
    /// reloaded; it drops the pane's file, so OpenSource asks which file to read. Cancel there
    /// throws AbortOperationException before OpenSource runs, and the handler ends quietly.
    /// </summary>
    private void btnSourceOpen_Click(object sender, EventArgs e)
    {
      try
      {
        NewSource();
        OpenSource();
      }
      catch(AbortOperationException)
      {
      }
      catch
      {
        MessageBox.Show("Error saving file.", "Error");
      }
    }

    private void btnSourceSave_Click(object sender, EventArgs e)
    {
      try
      {
        SaveSource();
      }
      catch(AbortOperationException)
      {
      }
      catch
      {
        MessageBox.Show("Error saving file.", "Error");
      }
    }

    private void SaveSource()
    {
      // SaveFile returns either the file chosen in Save As or the existing one, so the pane keeps
      // that name for later saves. The flag is cleared only when nothing was thrown.
      this.sourceFile = SaveFile(this.sourceFile, "Save Source", this.rtSource);
      this.sourceChanged = false;
    }

    /// <summary>
    /// Any answer other than Cancel or No saves first. If that save throws, the box is not cleared.
    /// The pane then has no file, so the next Save asks for a name.
    /// </summary>
    private void NewSource()
    {
      if(this.sourceChanged)
      {
        // Yes falls through to default and saves. If the Save As dialog inside SaveSource is
        // cancelled, it also throws AbortOperationException, which stops the clear.
        switch(MessageBox.Show("Source has changed, save?", "Source Changed", MessageBoxButtons.YesNoCancel))
        {
          case DialogResult.Cancel:
            throw new AbortOperationException();

          case DialogResult.No:
            break;

          default:
            SaveSource();
            break;
        }
      }

      this.rtSource.Clear();
      this.sourceFile = null;
    }

    /// <summary>
    /// Errors are caught here and never reach the caller. So after New has emptied the pane, a
    /// cancelled dialog or an unreadable file leaves the pane empty.
    /// </summary>
    private void OpenSource()
    {
      try
      {
        this.sourceFile = LoadFile(this.sourceFile, "Open Source", this.rtSource);
        // Loading raises TextChanged, so the flag must be cleared after the load, not before it.
        this.sourceChanged = false;
      }
      catch(AbortOperationException)
      {
      }
      catch
      {
        MessageBox.Show("Error opening source file.", "Error Opening Source");
      }
    }

    /// <summary>
    /// A pane with no file goes through SaveAs, which asks for a name and can throw
    /// AbortOperationException. Otherwise the text is written back to the same file.
    /// </summary>
    private FileInfo SaveFile(FileInfo fileInfo, string title, RichTextBox richTextBox)
    {
      if(null == fileInfo)
      {
        return SaveAs(title, richTextBox);
      }
      else
      {
        SaveRichTextBoxToFile(fileInfo, richTextBox);
        return fileInfo;
      }
    }

    private static void SaveRichTextBoxToFile(FileInfo fileInfo, RichTextBox richTextBox)
    {
      // Any existing file is removed first, so the new save replaces it completely.
      if(fileInfo.Exists)
      {
        fileInfo.Delete();
      }

      RichTextBoxStreamType type = RichTextBoxStreamType.UnicodePlainText;

      // The format follows the extension, compared in lower case. For example, notes.RTF is saved
      // as rich text without embedded objects, while notes.txt or any other name is saved as
      // Unicode plain text.
      if(fileInfo.FullName.ToLower().EndsWith(".rtf"))
      {
        type = RichTextBoxStreamType.RichNoOleObjs;
      }

      richTextBox.SaveFile(fileInfo.FullName, type);
    }

    private void btnSourcePrint_Click(object sender, EventArgs e)
    {
      Print(this.rtSource);
    }

    private void btnSourceCut_Click(object sender, EventArgs e)
    {
      this.rtSource.Cut();
    }

    private void btnSourceCopy_Click(object sender, EventArgs e)
    {
      this.rtSource.Copy();
    }

    private void btnSourcePaste_Click(object sender, EventArgs e)
    {
      Paste(this.rtSource);
    }

    /// <summary>
    /// Rich text on the clipboard is pasted with its formatting, otherwise plain text is pasted. If
    /// neither format is present, nothing happens. The context menu's Paste calls the control's own
    /// Paste instead.
    /// </summary>
    private void Paste(RichTextBox richTextBox)
    {
      if(richTextBox.CanPaste(rtfFormat))
      {
        richTextBox.Paste(rtfFormat);
      }
      else if(richTextBox.CanPaste(textFormat))
      {
        richTextBox.Paste(textFormat);
      }
    }

    #endregion

    #region Form Events

    /// <summary>
    /// Fires for typing, pasting, plugin writes through Text, and file loads. That is why loads and
    /// saves reset the flag only after they finish.
    /// </summary>
    private void rtSource_TextChanged(object sender, EventArgs e)
    {
      this.sourceChanged = true;
    }

    #endregion

    #endregion

    #region Destination Event Handlers

    #region File Commands

    private void btnDestinationNew_Click(object sender, EventArgs e)
    {
      try
      {
        // Same flow as the source New button, applied to the destination pane and its flag.
        NewDestination();
      }
      catch(AbortOperationException)
      {
      }
      catch
      {
        MessageBox.Show("Error saving file.", "Error");
      }
    }

    /// <summary>
    /// Mirrors NewSource for the destination pane. Cancel throws before anything is cleared, Yes
    /// saves first, and the file reference is dropped so the next Save asks for a name.
    /// </summary>
    private void NewDestination()
    {
      if(this.destinationChanged)
      {
        switch(MessageBox.Show("Destination has changed, save?", "Destination Changed", MessageBoxButtons.YesNoCancel))
        {
          case DialogResult.Cancel:
            throw new AbortOperationException();

          case DialogResult.No:
            break;

          default:
            SaveDestination();
            break;
        }
      }

      this.rtDestination.Clear();
      this.destinationFile = null;
    }

    private void btnDestinationOpen_Click(object sender, EventArgs e)
    {
      try
      {
        // NewDestination drops the pane's file, which makes LoadFile show the open dialog.
        // Cancelling at either step skips the rest.
        NewDestination();
        OpenDestination();
      }
      catch(AbortOperationException)
      {
      }
      catch
      {
        MessageBox.Show("Error saving file.", "Error");
      }
    }

    private void OpenDestination()
    {
      try
      {
        // The load raises TextChanged, so the flag is reset afterwards. Failures are reported here
        // and never reach the caller.
        this.destinationFile = LoadFile(this.destinationFile, "Open Destination", this.rtDestination);
        this.destinationChanged = false;
      }
      catch(AbortOperationException)
      {
      }
      catch
      {
        MessageBox.Show("Error opening destination file.", "Error Opening Destination");
      }
    }

    /// <summary>
    /// The dialog appears when no file is associated with the pane, as after New, which Open runs
    /// first. A file that no longer exists aborts without a message. Cancel throws
    /// AbortOperationException, which callers treat as a quiet abort. A name not ending in .rtf is
    /// read as the Unicode plain text that SaveRichTextBoxToFile writes for it.
    /// </summary>
    private FileInfo LoadFile(FileInfo fileInfo, string title, RichTextBox richTextBox)
    {
      if(null == fileInfo)
      {
        this.openFileDialog1.Title = title;
        this.openFileDialog1.Filter = "Rich text files (*.rtf)|*.rtf|Plain text files (*.txt)|*.txt|All files (*.*)|*.*";
        // The dialog will not accept the name of a file that does not exist.
        this.openFileDialog1.CheckFileExists = true;

        DialogResult result = this.openFileDialog1.ShowDialog();

        // Only Cancel aborts here. Any other result is taken to mean a file was chosen.
        if(result == DialogResult.Cancel)
        {
          throw new AbortOperationException();
        }

        fileInfo = new FileInfo(this.openFileDialog1.FileName);
      }

      // Covers a remembered file that was deleted after it was last used.
      if(!fileInfo.Exists)
      {
        throw new AbortOperationException();
      }

      if(fileInfo.FullName.ToLower().EndsWith(".rtf"))
      {
        // Without a stream type, RichTextBox.LoadFile reads the file as rich text.
        richTextBox.LoadFile(fileInfo.FullName);
      }
      else
      {
        // The file is read as UTF-16, matching UnicodePlainText in SaveRichTextBoxToFile.
        // Assigning Text raises TextChanged.
        richTextBox.Text = File.ReadAllText(fileInfo.FullName, System.Text.Encoding.Unicode);
      }

      return fileInfo;
    }

    private void btnDestinationSave_Click(object sender, EventArgs e)
    {
      try
      {
        SaveDestination();
      }
      catch(AbortOperationException)
      {
      }
      catch
      {
        MessageBox.Show("Error saving file.", "Error");
      }
    }

    private void SaveDestination()
    {
      // Same rule as SaveSource: the returned file is kept, and the flag is cleared only if no
      // exception escapes.
      this.destinationFile = SaveFile(this.destinationFile, "Save Destination", this.rtDestination);
      this.destinationChanged = false;
    }

    /// <summary>
    /// The user picks a printer in the print dialog; Cancel prints nothing. The pane's text is
    /// printed in the pane's font, wrapped within the page margins: each page takes the whole lines
    /// that fit, and the next page goes on from there.
    /// </summary>
    private void Print(RichTextBox richTextBox)
    {
      // LineLimit makes MeasureString count, and DrawString draw, only whole lines that fit the
      // rectangle. A partly visible last line moves to the next page.
      StringFormat format = new StringFormat(StringFormatFlags.LineLimit);
      string text = richTextBox.Text;
      // Captured by the PrintPage handler, so the count carries over from page to page within this
      // print job. Each Print call starts again at zero.
      int printed = 0;

      using(PrintDocument document = new PrintDocument())
      using(PrintDialog dialog = new PrintDialog())
      {
        document.PrintPage += delegate(object sender, PrintPageEventArgs e)
        {
          // The page is drawn in points, a unit that Mono's printing places text in as GDI+ does;
          // the margins come in hundredths of an inch.
          RectangleF margins = new RectangleF(e.MarginBounds.X * 0.72f, e.MarginBounds.Y * 0.72f, e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);
          int characters;
          int lines;

          // The unit is set before measuring so that the converted margins and the font size use
          // the same unit. For example, 1-inch margins on a Letter page give MarginBounds of 100,
          // 100, 650, 900, which become 72, 72, 468, 648 in points.
          e.Graphics.PageUnit = GraphicsUnit.Point;
          // Measures the remaining text and reports how many characters fill the whole lines that
          // fit. For 5000 characters with 1800 fitting, page one prints characters 0 to 1799 and
          // page two starts at 1800.
          e.Graphics.MeasureString(text.Substring(printed), richTextBox.Font, margins.Size, format, out characters, out lines);
          e.Graphics.DrawString(text.Substring(printed, characters), richTextBox.Font, Brushes.Black, margins, format);
          printed += characters;
          // Another page is requested while any characters remain. Empty text still prints one
          // blank page, because the handler runs once before this check.
          e.HasMorePages = printed < text.Length;
        };
        // Linking the document lets the dialog put the chosen printer into its PrinterSettings
        // before Print runs.
        dialog.Document = document;

        if(DialogResult.OK == dialog.ShowDialog())
        {
          document.Print();
        }
      }
    }

    private void btnDestinationPrint_Click(object sender, EventArgs e)
    {
      Print(this.rtDestination);
    }

    private void btnDestinationCut_Click(object sender, EventArgs e)
    {
      this.rtDestination.Cut();
    }

    private void btnDestinationCopy_Click(object sender, EventArgs e)
    {
      this.rtDestination.Copy();
    }

    private void btnDestinationPaste_Click(object sender, EventArgs e)
    {
      Paste(this.rtDestination);
    }

    #endregion

    #region Form Events

    private void exitToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Close raises FormClosing, which deals with unsaved text and may cancel the close.
      this.Close();
    }

    private void rtDestination_TextChanged(object sender, EventArgs e)
    {
      this.destinationChanged = true;
    }

    #endregion

    #endregion

    #region Form Event Handlers

    private void frmTranscriber_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        // Fonts and the plugin name are saved before the prompts, so they persist even if the
        // close is then cancelled.
        Transcriber.Api.Properties.Settings.Default.Save();

        if(this.sourceChanged)
        {
          // Unlike NewSource, only Yes saves here. No leaves the text unsaved and the close
          // continues.
          switch(MessageBox.Show("Source text changed, save?", "Source Changed", MessageBoxButtons.YesNoCancel))
          {
            case DialogResult.Cancel:
              e.Cancel = true;
              return;

            case DialogResult.Yes:
              this.SaveSource();
              break;
          }
        }

        if(this.destinationChanged)
        {
          switch(MessageBox.Show("Destination text changed, save?", "Destination Changed", MessageBoxButtons.YesNoCancel))
          {
            case DialogResult.Cancel:
              e.Cancel = true;
              return;

            case DialogResult.Yes:
              this.SaveDestination();
              break;
          }
        }
      }
      catch(AbortOperationException)
      {
        // A cancelled Save As dialog inside SaveSource or SaveDestination lands here and keeps the
        // form open.
        e.Cancel = true;
        return;
      }
      catch
      {
        // Any other save failure lets the user choose between closing anyway and keeping the form
        // open.
        if(DialogResult.Yes != MessageBox.Show("Error saving files, exit anyway?", "Error Saving Files", MessageBoxButtons.YesNo))
        {
          e.Cancel = true;
          return;
        }
      }

      // Reached only when the close goes ahead. Each plugin is disposed and then removed from the
      // list.
      foreach(ITranscriberPlugin plugin in this.lstPlugins.Items)
      {
        plugin.Dispose();
      }

      this.lstPlugins.Items.Clear();
    }

    private void frmTranscriber_Load(object sender, EventArgs e)
    {
      // Load applies the saved fonts to the caret. It then fills the font controls while
      // isInitialized is still false, so their change events alter nothing.
      this.rtSource.SelectionFont = Transcriber.Api.Properties.Settings.Default.SourceFont;
      this.rtDestination.SelectionFont = Transcriber.Api.Properties.Settings.Default.DestinationFont;

      PopulateFonts(this.cbSourceFont, Transcriber.Api.Properties.Settings.Default.SourceFont);
      PopulateFonts(this.cbDestinationFont, Transcriber.Api.Properties.Settings.Default.DestinationFont);

      // SizeInPoints is truncated to an int, and only even sizes from 2 to 72 can be selected. So
      // 12.5 selects 12, while 11 leaves the size box unselected.
      PopulateFontSizes(this.cbSourceFontSize, (int)Transcriber.Api.Properties.Settings.Default.SourceFont.SizeInPoints);
      PopulateFontSizes(this.cbDestinationFontSize, (int)Transcriber.Api.Properties.Settings.Default.DestinationFont.SizeInPoints);

      // Plugins must be loaded before the menus are built, because each menu asks the selected
      // plugin for extra items.
      LoadPlugins();

      this.rtSource.ContextMenuStrip = CreateSourceContextMenu();
      this.rtDestination.ContextMenuStrip = CreateDestinationContextMenu();

      // A stored value naming one of the samples below fills the source pane with that sample. Any
      // other value, null or empty leaves the pane blank.
      string text = Transcriber.Api.Properties.Settings.Default.SourceText;

      if((null != text) && (0 < text.Length))
      {
        switch(text)
        {
          case "Namarie":
            this.rtSource.Text = @"namárië
(altariello nainië lóriendesse)

ai! laurië lantar lassi súrinen,
yéni únótimë ve rámar aldaron!
yéni ve lintë yuldar avánier
mi oromardi lissë-miruvóreva
andúnë pella, vardo tellumar
nu luini yassen tintilar i eleni
ómaryo airetári-lírinen.
sí man i yulma nin enquantuva?

an sí tintallë varda oiolossëo
ve fanyar máryat elentári ortanë
ar ilyë tier undulávë lumbulë
ar sindanóriello caita mornië i falmalinnar imbë met,
ar hísië untúpa calaciryo míri oialë.
sí vanwa ná, rómello vanwa, valimar!
namárië! nai hiruvalyë valimar!
nai elyë hiruva! namárië!";
            break;

          case "Elbereth":
            this.rtSource.Text = @"A Elbereth Gilthoniel,
silivren penna míriel
o menel aglar elenath!
Na-chaered palan-díriel
o galadhremmin ennorath, 
Fanuilos, le linnathon
nef aear, sí nef aearon!";
            break;

          case "AshNazg":
            this.rtSource.Text = @"Ash nazg durbatulûk, ash nazg gimbatul,
Ash nazg thrakatulûk agh burzum-ishi krimpatul";
            break;

          case "NowIs":
            this.rtSource.Text = "Now is the time for all good men to come to the aid of their party.";
            break;
        }
      }
    }

    #endregion
    
    #region Private Methods

    /// <summary>
    /// Built again whenever the selected plugin changes. It holds four fixed editing items, then a
    /// separator and the plugin's destination items if the plugin returns any.
    /// </summary>
    private ContextMenuStrip CreateDestinationContextMenu()
    {
      ContextMenuStrip menu = new ContextMenuStrip();

      menu.Items.Add("Copy", null, mnuDestinationCopy_Click);
      menu.Items.Add("Cut", null, mnuDestinationCut_Click);
      menu.Items.Add("Paste", null, mnuDestinationPaste_Click);
      menu.Items.Add("Paste Plain Text", null, mnuDestinationPastePlainText_Click);

      // as gives null when nothing is selected, and then only the fixed items are added.
      ITranscriberPlugin plugin = this.lstPlugins.SelectedItem as ITranscriberPlugin;

      if(null != plugin)
      {
        ToolStripItem[] items = plugin.GetDestinationContextMenuItems();

        if((null != items) && (0 < items.Length))
        {
          menu.Items.Add(new ToolStripSeparator());

          foreach(ToolStripItem item in items)
          {
            menu.Items.Add(item);
          }
        }
      }

      return menu;
    }

    private ContextMenuStrip CreateSourceContextMenu()
    {
      // Same layout as the destination menu, using the selected plugin's source items.
      ContextMenuStrip menu = new ContextMenuStrip();

      menu.Items.Add("Copy", null, mnuSourceCopy_Click);
      menu.Items.Add("Cut", null, mnuSourceCut_Click);
      menu.Items.Add("Paste", null, mnuSourcePaste_Click);
      menu.Items.Add("Paste Plain Text", null, mnuSourcePastePlainText_Click);

      ITranscriberPlugin plugin = this.lstPlugins.SelectedItem as ITranscriberPlugin;

      if(null != plugin)
      {
        ToolStripItem[] items = plugin.GetSourceContextMenuItems();

        if((null != items) && (0 < items.Length))
        {
          menu.Items.Add(new ToolStripSeparator());

          foreach(ToolStripItem item in items)
          {
            menu.Items.Add(item);
          }
        }
      }

      return menu;
    }

    private void LoadPlugins()
    {
      // Tracks whether the saved plugin name was found, which decides if the first plugin is
      // selected as a fallback.
      bool selected = false;

      this.lstPlugins.Items.Clear();

      DirectoryInfo directoryInfo = new DirectoryInfo(AppDomain.CurrentDomain.SetupInformation.ApplicationBase);
      // Only the top level of the application folder is searched. Each DLL there is loaded, and
      // those without the plugin attribute are skipped.
      FileInfo[] files = directoryInfo.GetFiles("*.dll", SearchOption.TopDirectoryOnly);

      foreach(FileInfo fileInfo in files)
      {
        try
        {
          Assembly assembly = Assembly.LoadFile(fileInfo.FullName, null);

          if(0 < assembly.GetCustomAttributes(typeof(TranscriberPluginAssemblyAttribute), true).Length)
          {
            // Every concrete exported type implementing ITranscriberPlugin is built through its
            // constructor that takes ITranscriberApplication, with this form as the argument.
            object[] parameters = new object[] { this };
            Type[] types = new Type[] { typeof(ITranscriberApplication) };

            foreach(Type type in assembly.GetExportedTypes())
            {
              if(!type.IsAbstract && typeof(ITranscriberPlugin).IsAssignableFrom(type))
              {
                // A type without that constructor gets null from GetConstructor, so the Invoke
                // call throws. The catch below reports it, and plugins already added from the same
                // DLL stay in the list.
                ITranscriberPlugin plugin = (ITranscriberPlugin)type.GetConstructor(types).Invoke(parameters);
                this.lstPlugins.Items.Add(plugin);

                // If several plugins share the saved name, the last match stays selected.
                if(Transcriber.Api.Properties.Settings.Default.PluginName == plugin.Name)
                {
                  // Selecting raises SelectedIndexChanged, which rebuilds both context menus and
                  // writes PluginName back.
                  this.lstPlugins.SelectedItem = plugin;

                  selected = true;
                }
              }
            }
          }
        }
        catch(Exception ex)
        {
          // Reflection wraps constructor failures in TargetInvocationException, so the inner
          // message is appended to show the real cause. One box is shown per failing DLL, and the
          // scan continues.
          string message = ex.Message;

          if(null != ex.InnerException)
          {
            message = message + " (" + ex.InnerException.Message + ")";
          }

          MessageBox.Show(message, "Error Loading Plug-in");
        }
      }

      if(!selected && (0 < this.lstPlugins.Items.Count))
      {
        // Falls back to the first plugin so that Transcribe always has a selection while the list
        // is not empty.
        this.lstPlugins.SelectedIndex = 0;
      }
    }

    // returns null if initializing
    private Font GetFont(ToolStripComboBox fontList, ToolStripComboBox fontSizeList, ToolStripButton boldButton, ToolStripButton italicButton)
    {
      // Also returns null while either combo box has no selection, as happens after
      // UpdateFontControls handles a mixed selection.
      if(!isInitialized || (null == fontList.SelectedItem) || (null == fontSizeList.SelectedItem))
      {
        return null;
      }

      // The size items are boxed ints, so 14 becomes 14f.
      float fontSize = Convert.ToSingle(fontSizeList.SelectedItem);
      FontStyle style = FontStyle.Regular;

      // Indeterminate, which is set for a mixed selection, counts as unchecked.
      if(CheckState.Checked == boldButton.CheckState)
      {
        style |= FontStyle.Bold;
      }

      if(CheckState.Checked == italicButton.CheckState)
      {
        style |= FontStyle.Italic;
      }

      // The combo box holds family names. FontFamily throws ArgumentException for a name that is
      // not installed.
      FontFamily family = new FontFamily((string)fontList.SelectedItem);

      // When the requested style is missing, the first available of Bold, Italic, Regular,
      // Strikeout and Underline is used instead. For example, Bold|Italic on a family with only
      // Regular and Bold gives Bold.
      if(!family.IsStyleAvailable(style))
      {
        FontStyle[] styles = new FontStyle[] { FontStyle.Bold, FontStyle.Italic, FontStyle.Regular, FontStyle.Strikeout, FontStyle.Underline };

        foreach(FontStyle nextStyle in styles)
        {
          if(family.IsStyleAvailable(nextStyle))
          {
            return new Font(family, fontSize, nextStyle);
          }
        }

        // A family offering none of the five styles cannot be shown, so the exception goes to the
        // caller.
        throw new InvalidOperationException("No style found supported by " + family.Name);
      }

      return new Font(family, fontSize, style);
    }

    private static void PopulateFontSizes(ToolStripComboBox comboBox, int defaultSize)
    {
      comboBox.Items.Clear();

      // Adds 36 sizes: 2, 4, and so on up to 72. An odd or out-of-range defaultSize leaves nothing
      // selected.
      for(int i = 2; i <= 72; i += 2)
      {
        int index = comboBox.Items.Add(i);

        if(i == defaultSize)
        {
          // Selecting raises SelectedIndexChanged. During Load, ChangeFont ignores it, and the
          // handler stores the pane's selection font, which Load has just set from that same
          // setting.
          comboBox.SelectedIndex = index;
        }
      }
    }

    /// <summary>
    /// Lists every installed family by name and selects the saved family. If that family is not
    /// installed, the generic sans-serif name is selected instead.
    /// </summary>
    private static void PopulateFonts(ToolStripComboBox comboBox, Font selectedFont)
    {
      int selectedIndex = -1;

      comboBox.Items.Clear();

      foreach(FontFamily family in FontFamily.Families)
      {
        int index = comboBox.Items.Add(family.Name);

        // Names are compared exactly, including case.
        if(family.Name == selectedFont.FontFamily.Name)
        {
          selectedIndex = index;
          comboBox.SelectedIndex = selectedIndex;
        }
      }

      if(0 > selectedIndex)
      {
        comboBox.SelectedItem = FontFamily.GenericSansSerif.Name;
      }
    }

    #endregion

    #region Font Control Event Handlers

    private void cbDestinationFontSize_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Rebuilds the font from all four controls and applies it to the selection. The saved
      // default is then read from SelectionFont, so it holds whatever font the selection ends up
      // with.
      ChangeFont(this.rtDestination, this.cbDestinationFont, this.cbDestinationFontSize, this.btnDestinationBold, this.btnDestinationItalic);

      if(null != this.cbDestinationFontSize.SelectedItem)
      {
        Transcriber.Api.Properties.Settings.Default.DestinationFont = this.rtDestination.SelectionFont;
      }
    }

    private void cbDestinationFont_SelectedIndexChanged(object sender, EventArgs e)
    {
      ChangeFont(this.rtDestination, this.cbDestinationFont, this.cbDestinationFontSize, this.btnDestinationBold, this.btnDestinationItalic);

      if(null != this.cbDestinationFont.SelectedItem)
      {
        Transcriber.Api.Properties.Settings.Default.DestinationFont = this.rtDestination.SelectionFont;
      }
    }

    private void cbSourceFontSize_SelectedIndexChanged(object sender, EventArgs e)
    {
      ChangeFont(this.rtSource, this.cbSourceFont, this.cbSourceFontSize, this.btnSourceBold, this.btnSourceItalic);

      if(null != this.cbSourceFontSize.SelectedItem)
      {
        Transcriber.Api.Properties.Settings.Default.SourceFont = this.rtSource.SelectionFont;
      }
    }

    private void cbSourceFont_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Same flow as the destination handlers, applied to the source pane and the saved
      // SourceFont.
      ChangeFont(this.rtSource, this.cbSourceFont, this.cbSourceFontSize, this.btnSourceBold, this.btnSourceItalic);

      if(null != this.cbSourceFont.SelectedItem)
      {
        Transcriber.Api.Properties.Settings.Default.SourceFont = this.rtSource.SelectionFont;
      }
    }

    private void ChangeFont(RichTextBox richTextBox, ToolStripComboBox fontList, ToolStripComboBox fontSizeList, ToolStripButton boldButton, ToolStripButton italicButton)
    {
      // Skipped during Load and while UpdateFontControls is setting the controls from the
      // selection.
      if(!this.isInitialized)
      {
        return;
      }

      Font font = GetFont(fontList, fontSizeList, boldButton, italicButton);

      if(null != font)
      {
        // Changes only the selected text, or the text typed next when nothing is selected. Other
        // text keeps its font.
        richTextBox.SelectionFont = font;
      }
    }

    #endregion

    #region Form Event Handlers

    private void frmTranscriber_Shown(object sender, EventArgs e)
    {
      // Runs after Load, so the combo boxes are already filled. isInitialized is set first so that
      // GetFont is allowed to build the fonts.
      this.isInitialized = true;
      this.rtSource.Font = GetFont(this.cbSourceFont, this.cbSourceFontSize, this.btnSourceBold, this.btnSourceItalic);
      // Font sets the whole pane, and SelectionFont carries the same font to the caret for new
      // typing.
      this.rtSource.SelectionFont = this.rtSource.Font;
      this.rtDestination.Font = GetFont(this.cbDestinationFont, this.cbDestinationFontSize, this.btnDestinationBold, this.btnDestinationItalic);
      this.rtDestination.SelectionFont = this.rtDestination.Font;
    }

    private void rtSource_SelectionChanged(object sender, EventArgs e)
    {
      // Each selection move shows the caret's font in the toolbar. SelectionFont is null when the
      // selection mixes fonts, which blanks the combo boxes and puts Bold and Italic in the
      // indeterminate state.
      UpdateFontControls(rtSource.SelectionFont, cbSourceFont, cbSourceFontSize, btnSourceBold, btnSourceItalic);
    }

    private void UpdateFontControls(Font font, ToolStripComboBox fontList, ToolStripComboBox fontSizeList, ToolStripButton boldButton, ToolStripButton italicButton)
    {
      // Saving and restoring the previous value keeps the flag correct even when this runs before
      // Shown.
      bool initialized = this.isInitialized;

      this.isInitialized = false;

      if(null == font)
      {
        fontList.SelectedItem = null;
        fontSizeList.SelectedItem = null;
        boldButton.CheckState = CheckState.Indeterminate;
        italicButton.CheckState = CheckState.Indeterminate;
      }
      else
      {
        fontList.SelectedItem = font.FontFamily.Name;
        // Size is truncated to match the int items. For example, 10.5 shows as 10, and an odd size
        // such as 11 matches no item and leaves the box unselected.
        fontSizeList.SelectedItem = (int)font.Size;
        boldButton.CheckState = ((font.Style & FontStyle.Bold) == 0) ? CheckState.Unchecked : CheckState.Checked;
        italicButton.CheckState = ((font.Style & FontStyle.Italic) == 0) ? CheckState.Unchecked : CheckState.Checked;
      }

      this.isInitialized = initialized;
    }

    private void rtDestination_SelectionChanged(object sender, EventArgs e)
    {
      UpdateFontControls(rtDestination.SelectionFont, cbDestinationFont, cbDestinationFontSize, btnDestinationBold, btnDestinationItalic);
    }

    private void btnSourceBold_CheckedChanged(object sender, EventArgs e)
    {
      // CheckOnClick has already toggled Checked, so GetFont sees the new state.
      ChangeFont(this.rtSource, this.cbSourceFont, this.cbSourceFontSize, this.btnSourceBold, this.btnSourceItalic);
    }

    private void btnSourceItalic_CheckedChanged(object sender, EventArgs e)
    {
      ChangeFont(this.rtSource, this.cbSourceFont, this.cbSourceFontSize, this.btnSourceBold, this.btnSourceItalic);
    }

    private void btnDestinationBold_CheckedChanged(object sender, EventArgs e)
    {
      ChangeFont(this.rtDestination, this.cbDestinationFont, this.cbDestinationFontSize, this.btnDestinationBold, this.btnDestinationItalic);
    }

    private void btnDestinationItalic_CheckedChanged(object sender, EventArgs e)
    {
      ChangeFont(this.rtDestination, this.cbDestinationFont, this.cbDestinationFontSize, this.btnDestinationBold, this.btnDestinationItalic);
    }

    private void rtSource_KeyPress(object sender, KeyPressEventArgs e)
    {
      HandleHotKeys(e, this.rtSource, this.cbSourceFont, this.cbSourceFontSize, this.btnSourceBold, this.btnSourceItalic);
    }

    private void HandleHotKeys(KeyPressEventArgs e, RichTextBox richTextBox, ToolStripComboBox fontList, ToolStripComboBox fontSizeList, ToolStripButton boldButton, ToolStripButton italicButton)
    {
      switch(Convert.ToInt32(e.KeyChar))
      {
        case 2: // ^B                                           
          // Setting Checked raises CheckedChanged, which already applies the font. The explicit
          // ChangeFont call then applies the same font again.
          boldButton.Checked = !boldButton.Checked;
          ChangeFont(richTextBox, fontList, fontSizeList, boldButton, italicButton);
          // Marking the key handled keeps the control character out of the text.
          e.Handled = true;
          break;

        case 9: // ^I                                           
          // Without Control held, a 9 is a real Tab. It is passed on so the box inserts it, since
          // AcceptsTab is set.
          if(Keys.Control != (Control.ModifierKeys & Keys.Control))
          {
            e.Handled = false;
            break;
          }

          italicButton.Checked = !italicButton.Checked;
          ChangeFont(richTextBox, fontList, fontSizeList, boldButton, italicButton);
          e.Handled = true;
          break;

        default:
          e.Handled = false;
          break;
      }
    }

    private void rtDestination_KeyPress(object sender, KeyPressEventArgs e)
    {
      HandleHotKeys(e, this.rtDestination, this.cbDestinationFont, this.cbDestinationFontSize, this.btnDestinationBold, this.btnDestinationItalic);
    }

    #endregion

    #region Transcribe Event Handlers

    private void btnTranscribe_Click(object sender, EventArgs e)
    {
      Transcribe();
    }

    private void Transcribe()
    {
      // With no plugins, nothing happens apart from the cursor change.
      try
      {
        this.Cursor = Cursors.WaitCursor;

        if(0 < this.lstPlugins.Items.Count)
        {
          ITranscriberPlugin plugin = (ITranscriberPlugin)this.lstPlugins.SelectedItem;
          // The selected source text is sent, or the whole source when nothing is selected.
          string text = this.rtSource.SelectedText;

          if(null == text || 0 == text.Length)
          {
            text = this.rtSource.Text;
          }

          // The result replaces the destination selection, or is inserted at the caret when
          // nothing is selected. Any plugin exception propagates to the caller.
          this.rtDestination.SelectedText = plugin.Transcribe(text);
        }
      }
      finally
      {
        // Restores the cursor even when the plugin throws.
        this.Cursor = Cursors.Default;
      }
    }

    #endregion

    #region Tool Strip Menu Item Event Handlers

    private void saveSourceAsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        // Always asks for a name, even when the pane already has a file. The pane then keeps the
        // newly chosen file.
        this.sourceFile = SaveAs("Save Source", this.rtSource);
        this.sourceChanged = false;
      }
      catch(AbortOperationException)
      {
      }
      catch
      {
        MessageBox.Show("Error saving file.", "Error", MessageBoxButtons.OK);
      }
    }

    private void saveDestinationAsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        this.destinationFile = SaveAs("Save Destination", this.rtDestination);
        this.destinationChanged = false;
      }
      catch(AbortOperationException)
      {
      }
      catch
      {
        MessageBox.Show("Error saving file.", "Error", MessageBoxButtons.OK);
      }
    }

    private FileInfo SaveAs(string title, RichTextBox richTextBox)
    {
      saveFileDialog1.Filter = "Rich Text Files (*.rtf)|*.rtf|Plain text files (*.txt)|*.txt|All files (*.*)|*.*";
      saveFileDialog1.Title = title;
      // Allows a new file name to be entered.
      saveFileDialog1.CheckFileExists = false;

      if(DialogResult.OK != this.saveFileDialog1.ShowDialog())
      {
        throw new AbortOperationException();
      }

      // An OK with an empty name is treated as a cancel as well.
      if((null == this.saveFileDialog1.FileName) || (0 == this.saveFileDialog1.FileName.Length))
      {
        throw new AbortOperationException();
      }

      FileInfo fileInfo = new FileInfo(this.saveFileDialog1.FileName);

      SaveRichTextBoxToFile(fileInfo, richTextBox);

      return fileInfo;
    }

    private void transcribeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Transcribe();
    }

    #endregion

    #region Other Event Handlers

    private void btnPluginSettings_Click(object sender, EventArgs e)
    {
      ShowSettingsDialog();
    }

    private void lstPlugins_DoubleClick(object sender, EventArgs e)
    {
      ShowSettingsDialog();
    }

    private void ShowSettingsDialog()
    {
      // The cast gives null when no plugin is selected, and then nothing happens.
      ITranscriberPlugin plugin = (ITranscriberPlugin)this.lstPlugins.SelectedItem;

      if(null == plugin)
      {
        return;
      }

      // The plugin supplies the settings form, and it is disposed here after its modal run. A null
      // form means the plugin has no settings, and the message names the plugin through its
      // ToString.
      using(Form form = plugin.GetSettingsDialog())
      {
        if(null == form)
        {
          MessageBox.Show(string.Concat(plugin, " has no user-configurable settings."), "No Settings");
          return;
        }

        form.ShowDialog();
      }
    }

    private void lstPlugins_SelectedIndexChanged(object sender, EventArgs e)
    {
      ITranscriberPlugin plugin = (ITranscriberPlugin)this.lstPlugins.SelectedItem;

      // Rebuilds both menus so they carry the newly selected plugin's items. The Name is saved so
      // LoadPlugins can select this plugin again on the next run.
      this.rtSource.ContextMenuStrip = CreateSourceContextMenu();
      this.rtDestination.ContextMenuStrip = CreateDestinationContextMenu();

      if(null != plugin)
      {
        Transcriber.Api.Properties.Settings.Default.PluginName = plugin.Name;
      }
    }

    #endregion

    #region Context Menu Event Handlers

    private void mnuSourceCopy_Click(object sender, EventArgs e)
    {
      this.rtSource.Copy();
    }

    private void mnuSourceCut_Click(object sender, EventArgs e)
    {
      this.rtSource.Cut();
    }

    private void mnuSourcePaste_Click(object sender, EventArgs e)
    {
      // Uses the control's default Paste, unlike the toolbar's Paste helper.
      this.rtSource.Paste();
    }

    private void mnuSourcePastePlainText_Click(object sender, EventArgs e)
    {
      // The UnicodeText format pastes only the clipboard's text, without rich formatting.
      this.rtSource.Paste(DataFormats.GetFormat(DataFormats.UnicodeText));
    }

    private void mnuDestinationCopy_Click(object sender, EventArgs e)
    {
      this.rtDestination.Copy();
    }

    private void mnuDestinationPaste_Click(object sender, EventArgs e)
    {
      this.rtDestination.Paste();
    }

    private void mnuDestinationPastePlainText_Click(object sender, EventArgs e)
    {
      this.rtDestination.Paste(DataFormats.GetFormat(DataFormats.UnicodeText));
    }

    private void mnuDestinationCut_Click(object sender, EventArgs e)
    {
      this.rtDestination.Cut();
    }

    #endregion
  }
}
