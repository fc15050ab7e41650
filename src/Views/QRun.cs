/*
 * A borderless, always-on-top launcher window that serves as the view for a presenter.
 * InitializeComponent builds the controls; the Load handler then creates a QRunPresenter with this
 * form, raises Loaded, and wires the text, key, menu and drag handlers. User input goes out as
 * events that carry the typed text and the four search-option checkbox states. The public view
 * methods let a caller fill the result list, swap the status icon, open the setup form or hide the
 * window. A hot-key message arriving in WndProc shows the window again and puts focus in the text
 * box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using QRun.Presenter;
using QRun.UserControls;
using System.Drawing;
using QRun.Events;
using QRun.Views;

namespace QRun
{
  public class QRun : Form, IQRunView
  {

    #region Designer fields

    private IContainer components;
    private TextBox magicWordBox;
    private PictureBox applicationIconBox;
    private Panel optionPanel;
    private CheckBox appBox;
    private CheckBox IndexationBox;
    private CheckBox historicBox;
    private CheckBox wordBox;
    private Panel searchPanel;
    private ResultList resultBox;
    private Panel topPanel;
    private Label title;
    private PictureBox wordPictureBox;
    private PictureBox indexationPictureBox;
    private PictureBox historicPictureBox;
    private PictureBox applicationPictureBox;
    private BackgroundWorker searchBackgroundWorker;
    private PictureBox statusIcon;
    private ContextMenuStrip formContextMenuStrip;
    private ToolStripMenuItem exitToolStripMenuItem;
    private ToolStripMenuItem setupToolStripMenuItem;
    private ToolStripMenuItem helpToolStripMenuItem;
    private ToolTip toolTip;

    #endregion Designer fields

    #region Private fields

    private SetupForm setupForm;
    private QNote quickNoteForm;
    /// <summary>
    /// Offset from the cursor to the form's top-left corner, in screen coordinates. It is captured
    /// on a left press and added to the cursor position while dragging.
    /// </summary>
    private Point mouseOffSet;
    /// <summary>
    /// True from a left press until the left button is released; MouseMove only moves the form
    /// while this is set.
    /// </summary>
    private bool isMouseDown;

    #endregion Private fields

    #region Events exposure

    /// <summary>
    /// Handler called upong change in search option
    /// </summary>
    public event EventHandler<SearchArgs> SearchOptionChanged;

    /// <summary>
    /// Handler to handle enter key action while a seaerch is doing.
    /// </summary>
    public event EventHandler<TextArgs> MagicWordValidated;
    public event EventHandler<SearchArgs> SearchedTextChanged;
    public event EventHandler Loaded;
    public event EventHandler<ExitArgs> Exited;

    #endregion Events exposure

    #region Constructor - Initialization Methods

    public QRun ()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Release the designer components
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Build the form layout
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(QRun));
      this.magicWordBox = new TextBox();
      this.applicationIconBox = new PictureBox();
      this.optionPanel = new Panel();
      this.wordPictureBox = new PictureBox();
      this.indexationPictureBox = new PictureBox();
      this.historicPictureBox = new PictureBox();
      this.applicationPictureBox = new PictureBox();
      this.IndexationBox = new CheckBox();
      this.wordBox = new CheckBox();
      this.historicBox = new CheckBox();
      this.appBox = new CheckBox();
      this.searchPanel = new Panel();
      this.statusIcon = new PictureBox();
      this.topPanel = new Panel();
      this.title = new Label();
      this.searchBackgroundWorker = new BackgroundWorker();
      this.formContextMenuStrip = new ContextMenuStrip(this.components);
      this.exitToolStripMenuItem = new ToolStripMenuItem();
      this.setupToolStripMenuItem = new ToolStripMenuItem();
      this.helpToolStripMenuItem = new ToolStripMenuItem();
      this.resultBox = new ResultList();
      this.toolTip = new ToolTip(this.components);
      ((ISupportInitialize)(this.applicationIconBox)).BeginInit();
      this.optionPanel.SuspendLayout();
      ((ISupportInitialize)(this.wordPictureBox)).BeginInit();
      ((ISupportInitialize)(this.indexationPictureBox)).BeginInit();
      ((ISupportInitialize)(this.historicPictureBox)).BeginInit();
      ((ISupportInitialize)(this.applicationPictureBox)).BeginInit();
      this.searchPanel.SuspendLayout();
      ((ISupportInitialize)(this.statusIcon)).BeginInit();
      this.topPanel.SuspendLayout();
      this.formContextMenuStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // magicWordBox
      // 
      this.magicWordBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.magicWordBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      this.magicWordBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
      this.magicWordBox.Location = new Point(17, 8);
      this.magicWordBox.Margin = new Padding(3, 3, 3, 5);
      this.magicWordBox.Name = "magicWordBox";
      this.magicWordBox.Size = new Size(300, 20);
      this.magicWordBox.TabIndex = 0;
      // 
      // applicationIconBox
      // 
      this.applicationIconBox.Image = Properties.Resources.x_run_16;
      this.applicationIconBox.Location = new Point(7, 4);
      this.applicationIconBox.Name = "applicationIconBox";
      this.applicationIconBox.Size = new Size(16, 16);
      this.applicationIconBox.TabIndex = 3;
      this.applicationIconBox.TabStop = false;
      // 
      // optionPanel
      // 
      this.optionPanel.Controls.Add(this.wordPictureBox);
      this.optionPanel.Controls.Add(this.indexationPictureBox);
      this.optionPanel.Controls.Add(this.historicPictureBox);
      this.optionPanel.Controls.Add(this.applicationPictureBox);
      this.optionPanel.Controls.Add(this.IndexationBox);
      this.optionPanel.Controls.Add(this.wordBox);
      this.optionPanel.Controls.Add(this.historicBox);
      this.optionPanel.Controls.Add(this.appBox);
      this.optionPanel.Location = new Point(170, -1);
      this.optionPanel.Name = "optionPanel";
      this.optionPanel.Size = new Size(179, 23);
      this.optionPanel.TabIndex = 4;
      // 
      // wordPictureBox
      // 
      this.wordPictureBox.Image = Properties.Resources.magic_16;
      this.wordPictureBox.Location = new Point(12, 5);
      this.wordPictureBox.Name = "wordPictureBox";
      this.wordPictureBox.Size = new Size(16, 16);
      this.wordPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
      this.wordPictureBox.TabIndex = 7;
      this.wordPictureBox.TabStop = false;
      this.toolTip.SetToolTip(this.wordPictureBox, "KeyWord");
      // 
      // indexationPictureBox
      // 
      this.indexationPictureBox.Image = Properties.Resources.recherche_16;
      this.indexationPictureBox.Location = new Point(53, 5);
      this.indexationPictureBox.Name = "indexationPictureBox";
      this.indexationPictureBox.Size = new Size(16, 16);
      this.indexationPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
      this.indexationPictureBox.TabIndex = 6;
      this.indexationPictureBox.TabStop = false;
      this.toolTip.SetToolTip(this.indexationPictureBox, "Indexed Files");
      // 
      // historicPictureBox
      // 
      this.historicPictureBox.Image = Properties.Resources.historique_16;
      this.historicPictureBox.Location = new Point(94, 5);
      this.historicPictureBox.Name = "historicPictureBox";
      this.historicPictureBox.Size = new Size(16, 16);
      this.historicPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
      this.historicPictureBox.TabIndex = 5;
      this.historicPictureBox.TabStop = false;
      this.toolTip.SetToolTip(this.historicPictureBox, "History");
      // 
      // applicationPictureBox
      // 
      this.applicationPictureBox.Image = Properties.Resources.application_16;
      this.applicationPictureBox.Location = new Point(135, 5);
      this.applicationPictureBox.Name = "applicationPictureBox";
      this.applicationPictureBox.Size = new Size(16, 16);
      this.applicationPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
      this.applicationPictureBox.TabIndex = 4;
      this.applicationPictureBox.TabStop = false;
      this.toolTip.SetToolTip(this.applicationPictureBox, "Installed Application");
      // 
      // IndexationBox
      // 
      this.IndexationBox.AutoSize = true;
      this.IndexationBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.IndexationBox.ForeColor = Color.Silver;
      this.IndexationBox.Location = new Point(72, 6);
      this.IndexationBox.Name = "IndexationBox";
      this.IndexationBox.Size = new Size(15, 14);
      this.IndexationBox.TabIndex = 1;
      this.IndexationBox.UseVisualStyleBackColor = true;
      // 
      // wordBox
      // 
      this.wordBox.AutoSize = true;
      this.wordBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.wordBox.ForeColor = Color.Silver;
      this.wordBox.Location = new Point(32, 6);
      this.wordBox.Name = "wordBox";
      this.wordBox.Size = new Size(15, 14);
      this.wordBox.TabIndex = 3;
      this.wordBox.TextImageRelation = TextImageRelation.ImageBeforeText;
      this.wordBox.UseVisualStyleBackColor = true;
      // 
      // historicBox
      // 
      this.historicBox.AutoSize = true;
      this.historicBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.historicBox.ForeColor = Color.Silver;
      this.historicBox.Location = new Point(113, 6);
      this.historicBox.Name = "historicBox";
      this.historicBox.Size = new Size(15, 14);
      this.historicBox.TabIndex = 2;
      this.historicBox.UseVisualStyleBackColor = true;
      // 
      // appBox
      // 
      this.appBox.AutoSize = true;
      this.appBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.appBox.ForeColor = Color.Silver;
      this.appBox.Location = new Point(154, 6);
      this.appBox.Name = "appBox";
      this.appBox.Size = new Size(15, 14);
      this.appBox.TabIndex = 0;
      this.appBox.UseVisualStyleBackColor = true;
      // 
      // searchPanel
      // 
      this.searchPanel.BackColor = Color.Silver;
      this.searchPanel.Controls.Add(this.statusIcon);
      this.searchPanel.Controls.Add(this.magicWordBox);
      this.searchPanel.Location = new Point(12, 25);
      this.searchPanel.Name = "searchPanel";
      this.searchPanel.Size = new Size(350, 39);
      this.searchPanel.TabIndex = 7;
      // 
      // statusIcon
      // 
      this.statusIcon.Image = Properties.Resources.rond_icone_vert_32;
      this.statusIcon.Location = new Point(318, 2);
      this.statusIcon.Name = "statusIcon";
      this.statusIcon.Size = new Size(32, 32);
      this.statusIcon.SizeMode = PictureBoxSizeMode.AutoSize;
      this.statusIcon.TabIndex = 1;
      this.statusIcon.TabStop = false;
      // 
      // topPanel
      // 
      this.topPanel.BackColor = Color.DimGray;
      this.topPanel.Controls.Add(this.optionPanel);
      this.topPanel.Controls.Add(this.title);
      this.topPanel.Controls.Add(this.applicationIconBox);
      this.topPanel.Location = new Point(12, 2);
      this.topPanel.Name = "topPanel";
      this.topPanel.Size = new Size(350, 23);
      this.topPanel.TabIndex = 9;
      // 
      // title
      // 
      this.title.AutoSize = true;
      this.title.BackColor = Color.Transparent;
      this.title.Font = new Font("Gentium Basic", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.title.ForeColor = Color.Silver;
      this.title.Location = new Point(32, 4);
      this.title.Name = "title";
      this.title.Size = new Size(47, 17);
      this.title.TabIndex = 0;
      this.title.Text = "Q-Run";
      // 
      // searchBackgroundWorker
      // 
      this.searchBackgroundWorker.WorkerSupportsCancellation = true;
      // 
      // formContextMenuStrip
      // 
      this.formContextMenuStrip.Items.AddRange(new ToolStripItem[] {
        this.setupToolStripMenuItem,
        this.exitToolStripMenuItem,
        this.helpToolStripMenuItem});
      this.formContextMenuStrip.Name = "contextMenuStrip1";
      this.formContextMenuStrip.Size = new Size(105, 70);
      // 
      // exitToolStripMenuItem
      // 
      this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
      this.exitToolStripMenuItem.Size = new Size(104, 22);
      this.exitToolStripMenuItem.Text = "Exit";
      // 
      // setupToolStripMenuItem
      // 
      this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
      this.setupToolStripMenuItem.Size = new Size(104, 22);
      this.setupToolStripMenuItem.Text = "Setup";
      // 
      // helpToolStripMenuItem
      // 
      this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
      this.helpToolStripMenuItem.Size = new Size(104, 22);
      this.helpToolStripMenuItem.Text = "Help";
      // 
      // resultBox
      // 
      this.resultBox.AutoSize = true;
      this.resultBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.resultBox.BackColor = Color.Silver;
      this.resultBox.Location = new Point(12, 67);
      this.resultBox.MaxItemCount = 5;
      this.resultBox.Name = "resultBox";
      this.resultBox.Size = new Size(350, 233);
      this.resultBox.TabIndex = 8;
      this.resultBox.Visible = false;
      // 
      // QRun
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.BackColor = Color.LightPink;
      this.ClientSize = new Size(371, 312);
      this.ContextMenuStrip = this.formContextMenuStrip;
      this.Controls.Add(this.topPanel);
      this.Controls.Add(this.resultBox);
      this.Controls.Add(this.searchPanel);
      this.FormBorderStyle = FormBorderStyle.None;
      this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
      this.Name = "QRun";
      this.StartPosition = FormStartPosition.Manual;
      this.Text = "QuickRun";
      this.TopMost = true;
      this.TransparencyKey = Color.LightPink;
      this.Load += new EventHandler(this.OnQRunLoad);
      this.MouseDown += new MouseEventHandler(this.QuickRun_MouseDown);
      this.MouseMove += new MouseEventHandler(this.QuickRun_MouseMove);
      this.MouseUp += new MouseEventHandler(this.QuickRun_MouseUp);
      this.Resize += new EventHandler(this.OnQRunResize);
      ((ISupportInitialize)(this.applicationIconBox)).EndInit();
      this.optionPanel.ResumeLayout(false);
      this.optionPanel.PerformLayout();
      ((ISupportInitialize)(this.wordPictureBox)).EndInit();
      ((ISupportInitialize)(this.indexationPictureBox)).EndInit();
      ((ISupportInitialize)(this.historicPictureBox)).EndInit();
      ((ISupportInitialize)(this.applicationPictureBox)).EndInit();
      this.searchPanel.ResumeLayout(false);
      this.searchPanel.PerformLayout();
      ((ISupportInitialize)(this.statusIcon)).EndInit();
      this.topPanel.ResumeLayout(false);
      this.topPanel.PerformLayout();
      this.formContextMenuStrip.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Qrun is loaded , the associated presenter must be instanciated
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnQRunLoad(object sender, EventArgs e)
    {
      // The presenter is not kept in a field. Because it is created before Loaded is raised, any
      // handlers its constructor attaches to this view are in place when Loaded fires below.
      new QRunPresenter(this);
      
      if (Loaded != null)
      {
        Loaded(this, e);
      }

      // atribute for the QRun window
      TopMost = true;
      this.FormBorderStyle = FormBorderStyle.None;
      this.DoubleBuffered = true;

      this.SetStyle(ControlStyles.ResizeRedraw, true);

      magicWordBox.AutoSize = true;
      // This turns autocomplete off, overriding the SuggestAppend mode set in InitializeComponent.
      magicWordBox.AutoCompleteMode = AutoCompleteMode.None;
      magicWordBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
      magicWordBox.KeyDown += OnKeyDownHandler;

      // Every edit, including programmatic ones, sends the text and the options in the order word,
      // app, indexed files, history.
      magicWordBox.TextChanged += delegate(object o, EventArgs evt) {
        if (SearchedTextChanged != null)
        {
          SearchedTextChanged(this, new SearchArgs(magicWordBox.Text,
          wordBox.Checked, appBox.Checked, IndexationBox.Checked, historicBox.Checked));
        }
      };

      // The Exit menu item only raises Exited with the form position and the four options; closing
      // the application is left to whoever handles the event. Exit() raises the same arguments.
      this.exitToolStripMenuItem.Click += delegate(object o, EventArgs evt) {
        if (Exited != null)
        {
          Exited(this, new ExitArgs(this.Location.X, this.Location.Y, this.wordBox.Checked,
                                    this.appBox.Checked, this.IndexationBox.Checked, this.historicBox.Checked));
        }
      };

      this.setupToolStripMenuItem.Click += delegate(object o, EventArgs evt) {
        this.ShowSetup();
      };

      this.helpToolStripMenuItem.Click += delegate(object o, EventArgs evt) {
        this.ShowHelp();
      };

      this.setupForm = new SetupForm();

      // Forwarding the top strip's mouse events lets a drag start on it as well as on the form
      // background. The offset stays correct because MouseDown converts the point with the
      // sender's own PointToScreen.
      this.topPanel.MouseDown += this.QuickRun_MouseDown;
      this.topPanel.MouseUp += this.QuickRun_MouseUp;
      this.topPanel.MouseMove += this.QuickRun_MouseMove;

      this.quickNoteForm = new QNote();

      // Escape hides the window from any control in the option panel, which holds both the
      // checkboxes and the picture boxes.
      foreach (Control c in optionPanel.Controls)
      {
        c.KeyDown += new KeyEventHandler(this.OnOptionPanelControl_KeyDown);
      }
    }

    /// <summary>
    /// QuickRun resized: If this is done to release ... It means that it is minimzed -> hide form
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnQRunResize(object sender, EventArgs e)
    {
      // A minimized window is hidden instead; HandleHotKey sets the state back to Normal when it
      // shows the window again.
      if (FormWindowState.Minimized == this.WindowState )
      {
        this.Hide();
      }
    }



    /// <summary>
    /// On mouse left button down
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void QuickRun_MouseDown(object sender, MouseEventArgs e)
    {
      if (MouseButtons.Left == e.Button)
      {
        // The press point is converted to screen coordinates so the offset works for the form and
        // for topPanel alike. Example: the form is at (100,50) and the press is at screen
        // (130,60), giving an offset of (-30,-10); a later cursor at (200,80) then places the form
        // at (170,70).
        Point pressed = ((Control)sender).PointToScreen(e.Location);
        this.mouseOffSet = new Point(this.Location.X - pressed.X, this.Location.Y - pressed.Y);
        this.isMouseDown = true;
      }
    }

    /// <summary>
    /// On mouse left button move
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void QuickRun_MouseMove(object sender, MouseEventArgs e)
    {
      if (this.isMouseDown)
      {
        // This uses the screen cursor position rather than e.Location, which is relative to the
        // sender and shifts as the form moves.
        Point mousePos = Control.MousePosition;

        mousePos.Offset(this.mouseOffSet.X, this.mouseOffSet.Y);

        Location = mousePos;
      }
    }

    /// <summary>
    /// On mouse left button up
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void QuickRun_MouseUp(object sender, MouseEventArgs e)
    {
      if (MouseButtons.Left == e.Button)
      {
        this.isMouseDown = false;
      }
    }



    #endregion

    #region Event Handlers - Keyboard

    /// <summary>
    /// Override wndProc to be able to handle hotKet
    /// </summary>
    /// <param name="m"></param>
    protected override void WndProc(ref Message m)
    {
      // The hot-key message is handled and then still passed to base.WndProc, like every other
      // message.
      if (Constants.WM_HOTKEY_MSG_ID == m.Msg)
      {
        HandleHotKey();
      }

      base.WndProc(ref m);
    }

    /// <summary>
    /// Handle Hot Key
    /// </summary>
    private void HandleHotKey()
    {
      // Show, restore and Activate run first, because focus can only go to the text box once the
      // form is visible and active.
      this.Show();
      WindowState = FormWindowState.Normal;
      Activate();
      this.magicWordBox.Focus();
    }

    /// <summary>
    /// On Key down in option panel
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnOptionPanelControl_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyData == Keys.Escape)
      {
        this.Hide();
      }
    }

    /// <summary>
    /// Key Down in MagicWord , must handle enter key to acivate Menu and excute command
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnKeyDownHandler(object sender, KeyEventArgs e)
    {
      // These are separate checks on the exact KeyData, so a key with modifiers such as
      // Shift+Enter matches none of them. Enter raises MagicWordValidated only when it has a
      // subscriber.
      if (e.KeyData == Keys.Return && null != this.MagicWordValidated)
      {
        this.MagicWordValidated(this, new TextArgs(magicWordBox.Text));
      }

      if (e.KeyData == Keys.Escape)
      {
        this.Hide();
      }

      if (e.KeyData == Keys.Down)
      {
        // Down moves the keyboard focus from the text box into the result list.
        this.resultBox.Focus();
      }
    }

    #endregion

    #region Event Handlers - UI

    /// <summary>
    /// A search option status changed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnCheckedChanged(object sender, EventArgs e)
    {
      // The arguments are laid out the same way as those of SearchedTextChanged.
      SearchOptionChanged(this, new SearchArgs(magicWordBox.Text,
       wordBox.Checked, appBox.Checked, IndexationBox.Checked, historicBox.Checked));

    }

    /// <summary>
    /// A selection has been validated from ResultList
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnResultValidatedInResultList(object sender, EventArgs e)
    {
      // Only a MagicWord sender counts as a chosen result; anything else is ignored. Setting the
      // text fires TextChanged, which raises SearchedTextChanged with the chosen name.
      MagicWord word = sender as MagicWord;

      if (null != word)
      {
        this.magicWordBox.Text = word.Name;
        this.HideResults();
      }
    }

    /// <summary>
    /// Results are no more visibale
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnResultListVisibleChanged(object sender, EventArgs e)
    {
      // When the result list disappears, focus returns to the text box so typing can continue.
      if (false == this.resultBox.Visible)
      {
        this.magicWordBox.Focus();
      }
    }

    #endregion

   

    #region IIQRun view implementation

    /// <summary>
    /// Initialize design from configuration
    /// </summary>
    /// <param name="configuration"></param>
    public void InitializeFromConfiguration(Configuration configuration)
    {
      // Each Checked value is set before its handler is attached, so loading the configuration
      // raises no SearchOptionChanged. Calling this method twice would attach every handler twice.
      Location = new Point(configuration.PosX, configuration.PosY);
      appBox.Checked = configuration.FromInstalledApp;
      appBox.CheckedChanged += OnCheckedChanged;
      IndexationBox.Checked = configuration.FromIndexedFiles;
      IndexationBox.CheckedChanged += OnCheckedChanged;
      historicBox.Checked = configuration.FromHistoric;
      historicBox.CheckedChanged += OnCheckedChanged;
      wordBox.Checked = configuration.FromMagicWord;
      wordBox.CheckedChanged += OnCheckedChanged;

      this.resultBox.SelectionValidated += this.OnResultValidatedInResultList;
      this.resultBox.VisibleChanged += this.OnResultListVisibleChanged;
    }

    /// <summary>
    /// Displays that it's not possible to execute any process (empty magic word base ,...)
    /// </summary>
    public void CannotExecute ()
    {
      // Answering Yes opens the setup form on its manage tab; No does nothing.
      DialogResult result = MessageBox.Show("Show setup ?", "Process cannot be started", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

      if (DialogResult.Yes == result)
      {
        this.setupForm.ShowManageTab();
      }
    }

    /// <summary>
    /// Clear Result from MagicWord list
    /// </summary>
    public void ClearResult()
    {
      this.resultBox.Clear();
    }

    /// <summary>
    /// Hide the search results
    /// </summary>
    public void HideResults()
    {
      this.resultBox.Hide();
    }

    /// <summary>
    /// Show QRun Setup
    /// </summary>
    public void ShowSetup()
    {
      this.setupForm.ShowManageTab();
    }

    /// <summary>
    /// Display the magic word array
    /// </summary>
    /// <param name="items"></param>
    public void RenderElements(List<MagicWord> items)
    {
      this.resultBox.RenderElements(items);
    }

    /// <summary>
    /// Edit a magic word
    /// </summary>
    /// <param name="word"></param>
    public void AddOrEditMagicWord(MagicWord word)
    {
     
      this.setupForm.LoadMagicWord(word);
      this.setupForm.ShowManageTab();
    }

    /// <summary>
    /// Displays that command cannot bfe found
    /// </summary>
    public void CannotFindResult (string searchText)
    {
      // Answering Yes preloads a new MagicWord named after the unmatched text and shows the setup
      // form with Show rather than ShowManageTab.
      DialogResult result = MessageBox.Show("Magic Word doesn't exist ...", "Edit Magic Word", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

      if (DialogResult.Yes == result)
      {
        this.setupForm.LoadMagicWord(new MagicWord { Name = searchText });
        this.setupForm.Show();
      }
    }

    /// <summary>
    /// After execution , term searcg and hide form
    /// </summary>
    public void OnExecuted()
    {
      // Clearing the text fires TextChanged, so SearchedTextChanged is raised with an empty string
      // before the form hides.
      this.magicWordBox.Text= String.Empty;

      this.Hide();
    }

    /// <summary>
    /// Display help
    /// </summary>
    public void ShowHelp()
    {
      this.setupForm.ShowHelp();
    }

    public void Exit ()
    {
      if (null != Exited)
      {
        this.Exited(this, new ExitArgs(this.Location.X, this.Location.Y, this.wordBox.Checked,
                                       this.appBox.Checked, this.IndexationBox.Checked, this.historicBox.Checked));
      }
    }

    /// <summary>
    /// Signaling that searching is running
    /// </summary>
    public void OnSearching()
    {
      // The status icon is orange while a search runs, green after a search with results, and red
      // when nothing was found.
      this.statusIcon.Image = Properties.Resources.rond_icone_orange_32;
    }

    /// <summary>
    /// Search completed with success
    /// </summary>
    public void OnSearchCompleted()
    {
      this.statusIcon.Image = Properties.Resources.rond_icone_vert_32;
    }

    /// <summary>
    /// Search completed without success (0 result)
    /// </summary>
    public void OnNoResultFound()
    {
      this.statusIcon.Image = Properties.Resources.rond_icone_rouge_32;
    }

    /// <summary>
    /// These explicit interface members just forward to the form's own Hide and Show.
    /// </summary>
    void global::QRun.Views.IQRunView.Hide()
    {
      this.Hide();
    }

    void global::QRun.Views.IQRunView.Show()
    {
      this.Show();
    }

    #endregion
  }
}
