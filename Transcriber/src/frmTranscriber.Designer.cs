namespace Transcriber
{
  partial class frmTranscriber
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTranscriber));
      this.ctlTabs = new System.Windows.Forms.TabControl();
      this.tabTranscribe = new System.Windows.Forms.TabPage();
      this.ctlTextPanels = new System.Windows.Forms.SplitContainer();
      this.rtSource = new System.Windows.Forms.RichTextBox();
      this.tsSource = new System.Windows.Forms.ToolStrip();
      this.lblSource = new System.Windows.Forms.ToolStripLabel();
      this.cbSourceFont = new System.Windows.Forms.ToolStripComboBox();
      this.cbSourceFontSize = new System.Windows.Forms.ToolStripComboBox();
      this.btnSourceBold = new System.Windows.Forms.ToolStripButton();
      this.btnSourceItalic = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.btnSourceNew = new System.Windows.Forms.ToolStripButton();
      this.btnSourceOpen = new System.Windows.Forms.ToolStripButton();
      this.btnSourceSave = new System.Windows.Forms.ToolStripButton();
      this.btnSourcePrint = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.btnSourceCut = new System.Windows.Forms.ToolStripButton();
      this.btnSourceCopy = new System.Windows.Forms.ToolStripButton();
      this.btnSourcePaste = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.btnTranscribe = new System.Windows.Forms.ToolStripButton();
      this.rtDestination = new System.Windows.Forms.RichTextBox();
      this.tsDestination = new System.Windows.Forms.ToolStrip();
      this.lblDestination = new System.Windows.Forms.ToolStripLabel();
      this.cbDestinationFont = new System.Windows.Forms.ToolStripComboBox();
      this.cbDestinationFontSize = new System.Windows.Forms.ToolStripComboBox();
      this.btnDestinationBold = new System.Windows.Forms.ToolStripButton();
      this.btnDestinationItalic = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.btnDestinationNew = new System.Windows.Forms.ToolStripButton();
      this.btnDestinationOpen = new System.Windows.Forms.ToolStripButton();
      this.btnDestinationSave = new System.Windows.Forms.ToolStripButton();
      this.btnDestinationPrint = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.btnDestinationCut = new System.Windows.Forms.ToolStripButton();
      this.btnDestinationCopy = new System.Windows.Forms.ToolStripButton();
      this.btnDestinationPaste = new System.Windows.Forms.ToolStripButton();
      this.tabPlugins = new System.Windows.Forms.TabPage();
      this.lstPlugins = new System.Windows.Forms.ListBox();
      this.btnPluginSettings = new System.Windows.Forms.Button();
      this.mnuTranscriber = new System.Windows.Forms.MenuStrip();
      this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.saveSourceAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.saveDestinationAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
      this.transcribeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      this.ctlTabs.SuspendLayout();
      this.tabTranscribe.SuspendLayout();
      this.ctlTextPanels.Panel1.SuspendLayout();
      this.ctlTextPanels.Panel2.SuspendLayout();
      this.ctlTextPanels.SuspendLayout();
      this.tsSource.SuspendLayout();
      this.tsDestination.SuspendLayout();
      this.tabPlugins.SuspendLayout();
      this.mnuTranscriber.SuspendLayout();
      this.SuspendLayout();
      // 
      // ctlTabs
      // 
      this.ctlTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.ctlTabs.Controls.Add(this.tabTranscribe);
      this.ctlTabs.Controls.Add(this.tabPlugins);
      this.ctlTabs.Location = new System.Drawing.Point(9, 22);
      this.ctlTabs.Margin = new System.Windows.Forms.Padding(2);
      this.ctlTabs.Name = "ctlTabs";
      this.ctlTabs.SelectedIndex = 0;
      this.ctlTabs.Size = new System.Drawing.Size(576, 423);
      this.ctlTabs.TabIndex = 0;
      // 
      // tabTranscribe
      // 
      this.tabTranscribe.Controls.Add(this.ctlTextPanels);
      this.tabTranscribe.Location = new System.Drawing.Point(4, 22);
      this.tabTranscribe.Margin = new System.Windows.Forms.Padding(2);
      this.tabTranscribe.Name = "tabTranscribe";
      this.tabTranscribe.Padding = new System.Windows.Forms.Padding(2);
      this.tabTranscribe.Size = new System.Drawing.Size(568, 397);
      this.tabTranscribe.TabIndex = 0;
      this.tabTranscribe.Text = "Transcribe";
      this.tabTranscribe.UseVisualStyleBackColor = true;
      // 
      // ctlTextPanels
      // 
      this.ctlTextPanels.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ctlTextPanels.Location = new System.Drawing.Point(2, 2);
      this.ctlTextPanels.Margin = new System.Windows.Forms.Padding(2);
      this.ctlTextPanels.Name = "ctlTextPanels";
      this.ctlTextPanels.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // ctlTextPanels.Panel1
      // 
      this.ctlTextPanels.Panel1.Controls.Add(this.rtSource);
      this.ctlTextPanels.Panel1.Controls.Add(this.tsSource);
      // 
      // ctlTextPanels.Panel2
      // 
      this.ctlTextPanels.Panel2.Controls.Add(this.rtDestination);
      this.ctlTextPanels.Panel2.Controls.Add(this.tsDestination);
      this.ctlTextPanels.Size = new System.Drawing.Size(564, 393);
      this.ctlTextPanels.SplitterDistance = 190;
      this.ctlTextPanels.SplitterWidth = 3;
      this.ctlTextPanels.TabIndex = 0;
      // 
      // rtSource
      // 
      this.rtSource.AcceptsTab = true;
      this.rtSource.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rtSource.HideSelection = false;
      this.rtSource.Location = new System.Drawing.Point(0, 25);
      this.rtSource.Margin = new System.Windows.Forms.Padding(2);
      this.rtSource.Name = "rtSource";
      this.rtSource.Size = new System.Drawing.Size(564, 165);
      this.rtSource.TabIndex = 1;
      this.rtSource.Text = "";
      this.rtSource.SelectionChanged += new System.EventHandler(this.rtSource_SelectionChanged);
      this.rtSource.TextChanged += new System.EventHandler(this.rtSource_TextChanged);
      this.rtSource.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtSource_KeyPress);
      // 
      // tsSource
      // 
      this.tsSource.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.tsSource.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblSource,
            this.cbSourceFont,
            this.cbSourceFontSize,
            this.btnSourceBold,
            this.btnSourceItalic,
            this.toolStripSeparator6,
            this.btnSourceNew,
            this.btnSourceOpen,
            this.btnSourceSave,
            this.btnSourcePrint,
            this.toolStripSeparator,
            this.btnSourceCut,
            this.btnSourceCopy,
            this.btnSourcePaste,
            this.toolStripSeparator1,
            this.btnTranscribe});
      this.tsSource.Location = new System.Drawing.Point(0, 0);
      this.tsSource.Name = "tsSource";
      this.tsSource.Size = new System.Drawing.Size(564, 25);
      this.tsSource.TabIndex = 0;
      this.tsSource.Text = "toolStrip1";
      // 
      // lblSource
      // 
      this.lblSource.Name = "lblSource";
      this.lblSource.Size = new System.Drawing.Size(43, 22);
      this.lblSource.Text = "Source";
      // 
      // cbSourceFont
      // 
      this.cbSourceFont.Name = "cbSourceFont";
      this.cbSourceFont.Size = new System.Drawing.Size(92, 25);
      this.cbSourceFont.SelectedIndexChanged += new System.EventHandler(this.cbSourceFont_SelectedIndexChanged);
      // 
      // cbSourceFontSize
      // 
      this.cbSourceFontSize.Name = "cbSourceFontSize";
      this.cbSourceFontSize.Size = new System.Drawing.Size(92, 25);
      this.cbSourceFontSize.SelectedIndexChanged += new System.EventHandler(this.cbSourceFontSize_SelectedIndexChanged);
      // 
      // btnSourceBold
      // 
      this.btnSourceBold.BackColor = System.Drawing.Color.Transparent;
      this.btnSourceBold.CheckOnClick = true;
      this.btnSourceBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.btnSourceBold.Image = ((System.Drawing.Image)(resources.GetObject("btnSourceBold.Image")));
      this.btnSourceBold.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnSourceBold.Name = "btnSourceBold";
      this.btnSourceBold.Size = new System.Drawing.Size(23, 22);
      this.btnSourceBold.Text = "B";
      this.btnSourceBold.ToolTipText = "Bold";
      this.btnSourceBold.CheckedChanged += new System.EventHandler(this.btnSourceBold_CheckedChanged);
      // 
      // btnSourceItalic
      // 
      this.btnSourceItalic.BackColor = System.Drawing.Color.Transparent;
      this.btnSourceItalic.CheckOnClick = true;
      this.btnSourceItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.btnSourceItalic.Font = new System.Drawing.Font("Tahoma", 8.400001F, System.Drawing.FontStyle.Italic);
      this.btnSourceItalic.Image = ((System.Drawing.Image)(resources.GetObject("btnSourceItalic.Image")));
      this.btnSourceItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnSourceItalic.Name = "btnSourceItalic";
      this.btnSourceItalic.Size = new System.Drawing.Size(23, 22);
      this.btnSourceItalic.Text = "I";
      this.btnSourceItalic.ToolTipText = "Italic";
      this.btnSourceItalic.CheckedChanged += new System.EventHandler(this.btnSourceItalic_CheckedChanged);
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
      // 
      // btnSourceNew
      // 
      this.btnSourceNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnSourceNew.Image = ((System.Drawing.Image)(resources.GetObject("btnSourceNew.Image")));
      this.btnSourceNew.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnSourceNew.Name = "btnSourceNew";
      this.btnSourceNew.Size = new System.Drawing.Size(23, 22);
      this.btnSourceNew.Text = "&New";
      this.btnSourceNew.ToolTipText = "New Source";
      this.btnSourceNew.Click += new System.EventHandler(this.btnSourceNew_Click);
      // 
      // btnSourceOpen
      // 
      this.btnSourceOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnSourceOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnSourceOpen.Image")));
      this.btnSourceOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnSourceOpen.Name = "btnSourceOpen";
      this.btnSourceOpen.Size = new System.Drawing.Size(23, 22);
      this.btnSourceOpen.Text = "&Open";
      this.btnSourceOpen.ToolTipText = "Open Source";
      this.btnSourceOpen.Click += new System.EventHandler(this.btnSourceOpen_Click);
      // 
      // btnSourceSave
      // 
      this.btnSourceSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnSourceSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSourceSave.Image")));
      this.btnSourceSave.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnSourceSave.Name = "btnSourceSave";
      this.btnSourceSave.Size = new System.Drawing.Size(23, 22);
      this.btnSourceSave.Text = "&Save";
      this.btnSourceSave.ToolTipText = "Save  Source";
      this.btnSourceSave.Click += new System.EventHandler(this.btnSourceSave_Click);
      // 
      // btnSourcePrint
      // 
      this.btnSourcePrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnSourcePrint.Image = ((System.Drawing.Image)(resources.GetObject("btnSourcePrint.Image")));
      this.btnSourcePrint.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnSourcePrint.Name = "btnSourcePrint";
      this.btnSourcePrint.Size = new System.Drawing.Size(23, 22);
      this.btnSourcePrint.Text = "&Print";
      this.btnSourcePrint.ToolTipText = "Print  Source";
      this.btnSourcePrint.Click += new System.EventHandler(this.btnSourcePrint_Click);
      // 
      // toolStripSeparator
      // 
      this.toolStripSeparator.Name = "toolStripSeparator";
      this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
      // 
      // btnSourceCut
      // 
      this.btnSourceCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnSourceCut.Image = ((System.Drawing.Image)(resources.GetObject("btnSourceCut.Image")));
      this.btnSourceCut.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnSourceCut.Name = "btnSourceCut";
      this.btnSourceCut.Size = new System.Drawing.Size(23, 22);
      this.btnSourceCut.Text = "C&ut";
      this.btnSourceCut.ToolTipText = "Cut  Source";
      this.btnSourceCut.Click += new System.EventHandler(this.btnSourceCut_Click);
      // 
      // btnSourceCopy
      // 
      this.btnSourceCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnSourceCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnSourceCopy.Image")));
      this.btnSourceCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnSourceCopy.Name = "btnSourceCopy";
      this.btnSourceCopy.Size = new System.Drawing.Size(23, 22);
      this.btnSourceCopy.Text = "&Copy";
      this.btnSourceCopy.ToolTipText = "Copy  Source";
      this.btnSourceCopy.Click += new System.EventHandler(this.btnSourceCopy_Click);
      // 
      // btnSourcePaste
      // 
      this.btnSourcePaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnSourcePaste.Image = ((System.Drawing.Image)(resources.GetObject("btnSourcePaste.Image")));
      this.btnSourcePaste.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnSourcePaste.Name = "btnSourcePaste";
      this.btnSourcePaste.Size = new System.Drawing.Size(23, 22);
      this.btnSourcePaste.Text = "&Paste";
      this.btnSourcePaste.ToolTipText = "Paste  Source";
      this.btnSourcePaste.Click += new System.EventHandler(this.btnSourcePaste_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // btnTranscribe
      // 
      this.btnTranscribe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.btnTranscribe.Image = ((System.Drawing.Image)(resources.GetObject("btnTranscribe.Image")));
      this.btnTranscribe.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnTranscribe.Name = "btnTranscribe";
      this.btnTranscribe.Size = new System.Drawing.Size(23, 22);
      this.btnTranscribe.Text = "T";
      this.btnTranscribe.ToolTipText = "Transcribe";
      this.btnTranscribe.Click += new System.EventHandler(this.btnTranscribe_Click);
      // 
      // rtDestination
      // 
      this.rtDestination.AcceptsTab = true;
      this.rtDestination.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rtDestination.HideSelection = false;
      this.rtDestination.Location = new System.Drawing.Point(0, 25);
      this.rtDestination.Margin = new System.Windows.Forms.Padding(2);
      this.rtDestination.Name = "rtDestination";
      this.rtDestination.Size = new System.Drawing.Size(564, 175);
      this.rtDestination.TabIndex = 1;
      this.rtDestination.Text = "";
      this.rtDestination.SelectionChanged += new System.EventHandler(this.rtDestination_SelectionChanged);
      this.rtDestination.TextChanged += new System.EventHandler(this.rtDestination_TextChanged);
      this.rtDestination.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtDestination_KeyPress);
      // 
      // tsDestination
      // 
      this.tsDestination.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.tsDestination.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblDestination,
            this.cbDestinationFont,
            this.cbDestinationFontSize,
            this.btnDestinationBold,
            this.btnDestinationItalic,
            this.toolStripSeparator7,
            this.btnDestinationNew,
            this.btnDestinationOpen,
            this.btnDestinationSave,
            this.btnDestinationPrint,
            this.toolStripSeparator2,
            this.btnDestinationCut,
            this.btnDestinationCopy,
            this.btnDestinationPaste});
      this.tsDestination.Location = new System.Drawing.Point(0, 0);
      this.tsDestination.Name = "tsDestination";
      this.tsDestination.Size = new System.Drawing.Size(564, 25);
      this.tsDestination.TabIndex = 0;
      this.tsDestination.Text = "toolStrip1";
      // 
      // lblDestination
      // 
      this.lblDestination.Name = "lblDestination";
      this.lblDestination.Size = new System.Drawing.Size(70, 22);
      this.lblDestination.Text = "Desitination";
      // 
      // cbDestinationFont
      // 
      this.cbDestinationFont.Name = "cbDestinationFont";
      this.cbDestinationFont.Size = new System.Drawing.Size(92, 25);
      this.cbDestinationFont.SelectedIndexChanged += new System.EventHandler(this.cbDestinationFont_SelectedIndexChanged);
      // 
      // cbDestinationFontSize
      // 
      this.cbDestinationFontSize.Name = "cbDestinationFontSize";
      this.cbDestinationFontSize.Size = new System.Drawing.Size(92, 25);
      this.cbDestinationFontSize.SelectedIndexChanged += new System.EventHandler(this.cbDestinationFontSize_SelectedIndexChanged);
      // 
      // btnDestinationBold
      // 
      this.btnDestinationBold.BackColor = System.Drawing.Color.Transparent;
      this.btnDestinationBold.CheckOnClick = true;
      this.btnDestinationBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.btnDestinationBold.Image = ((System.Drawing.Image)(resources.GetObject("btnDestinationBold.Image")));
      this.btnDestinationBold.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnDestinationBold.Name = "btnDestinationBold";
      this.btnDestinationBold.Size = new System.Drawing.Size(23, 22);
      this.btnDestinationBold.Text = "B";
      this.btnDestinationBold.ToolTipText = "Bold";
      this.btnDestinationBold.CheckedChanged += new System.EventHandler(this.btnDestinationBold_CheckedChanged);
      // 
      // btnDestinationItalic
      // 
      this.btnDestinationItalic.BackColor = System.Drawing.Color.Transparent;
      this.btnDestinationItalic.CheckOnClick = true;
      this.btnDestinationItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.btnDestinationItalic.Font = new System.Drawing.Font("Tahoma", 8.400001F, System.Drawing.FontStyle.Italic);
      this.btnDestinationItalic.Image = ((System.Drawing.Image)(resources.GetObject("btnDestinationItalic.Image")));
      this.btnDestinationItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnDestinationItalic.Name = "btnDestinationItalic";
      this.btnDestinationItalic.Size = new System.Drawing.Size(23, 22);
      this.btnDestinationItalic.Text = "I";
      this.btnDestinationItalic.ToolTipText = "Italic";
      this.btnDestinationItalic.CheckedChanged += new System.EventHandler(this.btnDestinationItalic_CheckedChanged);
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
      // 
      // btnDestinationNew
      // 
      this.btnDestinationNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnDestinationNew.Image = ((System.Drawing.Image)(resources.GetObject("btnDestinationNew.Image")));
      this.btnDestinationNew.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnDestinationNew.Name = "btnDestinationNew";
      this.btnDestinationNew.Size = new System.Drawing.Size(23, 22);
      this.btnDestinationNew.Text = "&New";
      this.btnDestinationNew.ToolTipText = "New  Destination";
      this.btnDestinationNew.Click += new System.EventHandler(this.btnDestinationNew_Click);
      // 
      // btnDestinationOpen
      // 
      this.btnDestinationOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnDestinationOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnDestinationOpen.Image")));
      this.btnDestinationOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnDestinationOpen.Name = "btnDestinationOpen";
      this.btnDestinationOpen.Size = new System.Drawing.Size(23, 22);
      this.btnDestinationOpen.Text = "&Open";
      this.btnDestinationOpen.ToolTipText = "Open Destination";
      this.btnDestinationOpen.Click += new System.EventHandler(this.btnDestinationOpen_Click);
      // 
      // btnDestinationSave
      // 
      this.btnDestinationSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnDestinationSave.Image = ((System.Drawing.Image)(resources.GetObject("btnDestinationSave.Image")));
      this.btnDestinationSave.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnDestinationSave.Name = "btnDestinationSave";
      this.btnDestinationSave.Size = new System.Drawing.Size(23, 22);
      this.btnDestinationSave.Text = "&Save";
      this.btnDestinationSave.ToolTipText = "Save Destination";
      this.btnDestinationSave.Click += new System.EventHandler(this.btnDestinationSave_Click);
      // 
      // btnDestinationPrint
      // 
      this.btnDestinationPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnDestinationPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnDestinationPrint.Image")));
      this.btnDestinationPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnDestinationPrint.Name = "btnDestinationPrint";
      this.btnDestinationPrint.Size = new System.Drawing.Size(23, 22);
      this.btnDestinationPrint.Text = "&Print";
      this.btnDestinationPrint.ToolTipText = "Print Destination";
      this.btnDestinationPrint.Click += new System.EventHandler(this.btnDestinationPrint_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
      // 
      // btnDestinationCut
      // 
      this.btnDestinationCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnDestinationCut.Image = ((System.Drawing.Image)(resources.GetObject("btnDestinationCut.Image")));
      this.btnDestinationCut.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnDestinationCut.Name = "btnDestinationCut";
      this.btnDestinationCut.Size = new System.Drawing.Size(23, 22);
      this.btnDestinationCut.Text = "C&ut";
      this.btnDestinationCut.ToolTipText = "Cut Destination";
      this.btnDestinationCut.Click += new System.EventHandler(this.btnDestinationCut_Click);
      // 
      // btnDestinationCopy
      // 
      this.btnDestinationCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnDestinationCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnDestinationCopy.Image")));
      this.btnDestinationCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnDestinationCopy.Name = "btnDestinationCopy";
      this.btnDestinationCopy.Size = new System.Drawing.Size(23, 22);
      this.btnDestinationCopy.Text = "&Copy";
      this.btnDestinationCopy.ToolTipText = "Copy Destination";
      this.btnDestinationCopy.Click += new System.EventHandler(this.btnDestinationCopy_Click);
      // 
      // btnDestinationPaste
      // 
      this.btnDestinationPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnDestinationPaste.Image = ((System.Drawing.Image)(resources.GetObject("btnDestinationPaste.Image")));
      this.btnDestinationPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnDestinationPaste.Name = "btnDestinationPaste";
      this.btnDestinationPaste.Size = new System.Drawing.Size(23, 22);
      this.btnDestinationPaste.Text = "&Paste";
      this.btnDestinationPaste.ToolTipText = "Paste Destination";
      this.btnDestinationPaste.Click += new System.EventHandler(this.btnDestinationPaste_Click);
      // 
      // tabPlugins
      // 
      this.tabPlugins.Controls.Add(this.lstPlugins);
      this.tabPlugins.Controls.Add(this.btnPluginSettings);
      this.tabPlugins.Location = new System.Drawing.Point(4, 22);
      this.tabPlugins.Margin = new System.Windows.Forms.Padding(2);
      this.tabPlugins.Name = "tabPlugins";
      this.tabPlugins.Padding = new System.Windows.Forms.Padding(2);
      this.tabPlugins.Size = new System.Drawing.Size(568, 397);
      this.tabPlugins.TabIndex = 1;
      this.tabPlugins.Text = "Plug Ins";
      this.tabPlugins.UseVisualStyleBackColor = true;
      // 
      // lstPlugins
      // 
      this.lstPlugins.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lstPlugins.FormattingEnabled = true;
      this.lstPlugins.Location = new System.Drawing.Point(2, 2);
      this.lstPlugins.Margin = new System.Windows.Forms.Padding(2);
      this.lstPlugins.Name = "lstPlugins";
      this.lstPlugins.Size = new System.Drawing.Size(504, 394);
      this.lstPlugins.TabIndex = 4;
      this.lstPlugins.SelectedIndexChanged += new System.EventHandler(this.lstPlugins_SelectedIndexChanged);
      this.lstPlugins.DoubleClick += new System.EventHandler(this.lstPlugins_DoubleClick);
      // 
      // btnPluginSettings
      // 
      this.btnPluginSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnPluginSettings.Location = new System.Drawing.Point(509, 5);
      this.btnPluginSettings.Margin = new System.Windows.Forms.Padding(2);
      this.btnPluginSettings.Name = "btnPluginSettings";
      this.btnPluginSettings.Size = new System.Drawing.Size(56, 19);
      this.btnPluginSettings.TabIndex = 3;
      this.btnPluginSettings.Text = "Settings...";
      this.btnPluginSettings.UseVisualStyleBackColor = true;
      this.btnPluginSettings.Click += new System.EventHandler(this.btnPluginSettings_Click);
      // 
      // mnuTranscriber
      // 
      this.mnuTranscriber.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
      this.mnuTranscriber.Location = new System.Drawing.Point(0, 0);
      this.mnuTranscriber.Name = "mnuTranscriber";
      this.mnuTranscriber.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
      this.mnuTranscriber.Size = new System.Drawing.Size(594, 24);
      this.mnuTranscriber.TabIndex = 1;
      this.mnuTranscriber.Text = "menuStrip1";
      // 
      // fileToolStripMenuItem
      // 
      this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveSourceAsToolStripMenuItem,
            this.saveDestinationAsToolStripMenuItem,
            this.toolStripSeparator8,
            this.transcribeToolStripMenuItem,
            this.toolStripSeparator5,
            this.exitToolStripMenuItem});
      this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
      this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
      this.fileToolStripMenuItem.Text = "&File";
      // 
      // saveSourceAsToolStripMenuItem
      // 
      this.saveSourceAsToolStripMenuItem.Name = "saveSourceAsToolStripMenuItem";
      this.saveSourceAsToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
      this.saveSourceAsToolStripMenuItem.Text = "Save source as...";
      this.saveSourceAsToolStripMenuItem.Click += new System.EventHandler(this.saveSourceAsToolStripMenuItem_Click);
      // 
      // saveDestinationAsToolStripMenuItem
      // 
      this.saveDestinationAsToolStripMenuItem.Name = "saveDestinationAsToolStripMenuItem";
      this.saveDestinationAsToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
      this.saveDestinationAsToolStripMenuItem.Text = "Save destination as...";
      this.saveDestinationAsToolStripMenuItem.Click += new System.EventHandler(this.saveDestinationAsToolStripMenuItem_Click);
      // 
      // toolStripSeparator8
      // 
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      this.toolStripSeparator8.Size = new System.Drawing.Size(180, 6);
      // 
      // transcribeToolStripMenuItem
      // 
      this.transcribeToolStripMenuItem.Name = "transcribeToolStripMenuItem";
      this.transcribeToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
      this.transcribeToolStripMenuItem.Text = "&Transcribe";
      this.transcribeToolStripMenuItem.Click += new System.EventHandler(this.transcribeToolStripMenuItem_Click);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(180, 6);
      // 
      // exitToolStripMenuItem
      // 
      this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
      this.exitToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
      this.exitToolStripMenuItem.Text = "&Exit";
      this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
      // 
      // helpToolStripMenuItem
      // 
      this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.toolStripSeparator4,
            this.aboutToolStripMenuItem});
      this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
      this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
      this.helpToolStripMenuItem.Text = "&Help";
      // 
      // contentsToolStripMenuItem
      // 
      this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
      this.contentsToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
      this.contentsToolStripMenuItem.Text = "&User Guide...";
      this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(137, 6);
      // 
      // aboutToolStripMenuItem
      // 
      this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
      this.aboutToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
      this.aboutToolStripMenuItem.Text = "&About...";
      this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
      // 
      // openFileDialog1
      // 
      this.openFileDialog1.FileName = "openFileDialog1";
      // 
      // frmTranscriber
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(594, 455);
      this.Controls.Add(this.ctlTabs);
      this.Controls.Add(this.mnuTranscriber);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(2);
      this.Name = "frmTranscriber";
      this.Text = "Transcriber";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTranscriber_FormClosing);
      this.Load += new System.EventHandler(this.frmTranscriber_Load);
      this.Shown += new System.EventHandler(this.frmTranscriber_Shown);
      this.ctlTabs.ResumeLayout(false);
      this.tabTranscribe.ResumeLayout(false);
      this.ctlTextPanels.Panel1.ResumeLayout(false);
      this.ctlTextPanels.Panel1.PerformLayout();
      this.ctlTextPanels.Panel2.ResumeLayout(false);
      this.ctlTextPanels.Panel2.PerformLayout();
      this.ctlTextPanels.ResumeLayout(false);
      this.tsSource.ResumeLayout(false);
      this.tsSource.PerformLayout();
      this.tsDestination.ResumeLayout(false);
      this.tsDestination.PerformLayout();
      this.tabPlugins.ResumeLayout(false);
      this.mnuTranscriber.ResumeLayout(false);
      this.mnuTranscriber.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.TabControl ctlTabs;
    private System.Windows.Forms.TabPage tabTranscribe;
    private System.Windows.Forms.TabPage tabPlugins;
    private System.Windows.Forms.SplitContainer ctlTextPanels;
    private System.Windows.Forms.ToolStrip tsSource;
    private System.Windows.Forms.ToolStripLabel lblSource;
    private System.Windows.Forms.ToolStrip tsDestination;
    private System.Windows.Forms.ToolStripLabel lblDestination;
    private System.Windows.Forms.ToolStripComboBox cbSourceFont;
    private System.Windows.Forms.ToolStripComboBox cbDestinationFont;
    private System.Windows.Forms.ToolStripButton btnSourceNew;
    private System.Windows.Forms.ToolStripButton btnSourceOpen;
    private System.Windows.Forms.ToolStripButton btnSourceSave;
    private System.Windows.Forms.ToolStripButton btnSourcePrint;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
    private System.Windows.Forms.ToolStripButton btnSourceCut;
    private System.Windows.Forms.ToolStripButton btnSourceCopy;
    private System.Windows.Forms.ToolStripButton btnSourcePaste;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton btnDestinationNew;
    private System.Windows.Forms.ToolStripButton btnDestinationOpen;
    private System.Windows.Forms.ToolStripButton btnDestinationSave;
    private System.Windows.Forms.ToolStripButton btnDestinationPrint;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton btnDestinationCut;
    private System.Windows.Forms.ToolStripButton btnDestinationCopy;
    private System.Windows.Forms.ToolStripButton btnDestinationPaste;
    private System.Windows.Forms.MenuStrip mnuTranscriber;
    private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
    private System.Windows.Forms.RichTextBox rtSource;
    private System.Windows.Forms.RichTextBox rtDestination;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.ToolStripComboBox cbSourceFontSize;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ToolStripComboBox cbDestinationFontSize;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripButton btnSourceBold;
    private System.Windows.Forms.ToolStripButton btnSourceItalic;
    private System.Windows.Forms.ToolStripButton btnDestinationBold;
    private System.Windows.Forms.ToolStripButton btnDestinationItalic;
    private System.Windows.Forms.ToolStripButton btnTranscribe;
    private System.Windows.Forms.ToolStripMenuItem saveSourceAsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem saveDestinationAsToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    private System.Windows.Forms.ToolStripMenuItem transcribeToolStripMenuItem;
    private System.Windows.Forms.Button btnPluginSettings;
    private System.Windows.Forms.ListBox lstPlugins;
  }
}
