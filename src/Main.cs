/*
 * Hosts the 8051 simulator's main window. It creates one processor model and one debugger bound to
 * it, and builds docking panels around a central disassembler view. Menu and toolbar commands go
 * to the debugger, to the processor memories or to dialogs, and most of them end by calling
 * UpdateUI or UpdateStatus, which move the disassembler to the program counter and rewrite the
 * status bar. The debugger reports progress through its OnTick event, which is passed to the UI
 * thread with Invoke before any control is touched. Program images are read as Intel HEX or raw
 * binary, chosen by file extension. Activating, deactivating and resizing the window resume or
 * suspend the debugger.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Crownwood.Magic.Docking;
using Tiny8051.Controls;
using Tiny8051.Mcu8051;
using Tiny8051.Dialogs;

namespace Tiny8051
{
  
  #region Main Window

  /// <summary>
  /// Main window of application
  /// </summary>
  public class Main : System.Windows.Forms.Form
  {

    #region Forms Components
    
    /// <summary>
    /// Holds designer components for disposal; Dispose releases it only when disposing is true.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.MenuStrip MenuBar;
    private System.Windows.Forms.ToolStripMenuItem Mnu_FileGroup;
    private System.Windows.Forms.ToolStripMenuItem Mnu_Load;
    private System.Windows.Forms.ToolStripSeparator Mnu_FileSep01;
    private System.Windows.Forms.ToolStripMenuItem Mnu_Exit;
    private System.Windows.Forms.ToolStripMenuItem Mnu_DebugGroup;
    private System.Windows.Forms.ToolStripMenuItem Mnu_StartDebugging;
    private System.Windows.Forms.ToolStripMenuItem Mnu_StartWithoutDebugging;
    private System.Windows.Forms.ToolStripSeparator Mnu_DebugSep01;
    private System.Windows.Forms.ToolStripMenuItem Mnu_StepInto;
    private System.Windows.Forms.ToolStripMenuItem Mnu_StepOver;
    private System.Windows.Forms.ToolStripSeparator Mnu_DebugSep02;
    private System.Windows.Forms.ToolStripMenuItem Mnu_RunToCursor;
    private System.Windows.Forms.ToolStripSeparator Mnu_DebugSep03;
    private System.Windows.Forms.ToolStripMenuItem Mnu_ToggleBreakpoint;
    private System.Windows.Forms.ToolStripMenuItem Mnu_DeleteAllBreakpoints;
    private System.Windows.Forms.ToolStripMenuItem Mnu_MemoryGroup;
    private System.Windows.Forms.ToolStripMenuItem Mnu_MemoryFill;
    private System.Windows.Forms.ToolStripMenuItem Mnu_MemoryMove;
    private System.Windows.Forms.ToolStripMenuItem Mnu_HelpGroup;
    private System.Windows.Forms.ToolStripMenuItem Mnu_About;
    private System.Windows.Forms.StatusStrip StatusBar;
    private System.Windows.Forms.ToolStripStatusLabel Stat_PC;
    private System.Windows.Forms.ToolStripStatusLabel Stat_Cycles;
    private System.Windows.Forms.ToolStripStatusLabel Stat_Time;
    private System.Windows.Forms.ToolStripStatusLabel Stat_Frequency;
    private System.Windows.Forms.ToolStripStatusLabel Stat_Precision;
    private System.Windows.Forms.ToolStripStatusLabel Stat_Status;
    /// <summary>
    /// The filter lists HEX and BIN files, but LoadFile decides the format only from the extension,
    /// so any other extension is read as raw binary.
    /// </summary>
    private System.Windows.Forms.OpenFileDialog Dlg_OpenFile;
    private System.Windows.Forms.ToolStripMenuItem Mnu_ViewGroup;
    private System.Windows.Forms.ToolStripMenuItem Mnu_Settings;
    private System.Windows.Forms.ToolStripMenuItem Mnu_ProcessorGroup;
    private System.Windows.Forms.ToolStripSeparator Mnu_ProcessorSep01;
    private System.Windows.Forms.ToolStripSeparator Mnu_DebugSep04;
    private System.Windows.Forms.ToolStripMenuItem Mnu_Frequency;
    private System.Windows.Forms.ToolStripMenuItem Mnu_Memory;
    private System.Windows.Forms.ToolStripSeparator Mnu_ProcessorSep02;
    /// <summary>
    /// Has CheckOnClick set, so by the time OnToggleHighPrecision runs, Checked already holds the
    /// new setting, which is copied into the debugger.
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem Mnu_HighPrecision;
    private System.Windows.Forms.ToolStripSeparator Mnu_DebugSep05;
    private System.Windows.Forms.ToolStripMenuItem Mnu_ShowNextStatement;
    private System.Windows.Forms.ToolStripMenuItem Mnu_Restart;
    private System.Windows.Forms.ToolStripMenuItem Mnu_Stop;
    private System.Windows.Forms.ToolStripContainer ToolBarContainer;
    private System.Windows.Forms.ToolStripSeparator Mnu_ViewSep01;
    /// <summary>
    /// Checked state decides whether UpdateUI scrolls the disassembler to PC while the debugger is
    /// running; when stopped it always scrolls.
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem Mnu_TrackDebugger;
    private System.Windows.Forms.ToolStripSeparator Mnu_DebugSep06;
    private System.Windows.Forms.ToolStripMenuItem Mnu_SFRRegisters;
    private System.Windows.Forms.ToolStripSeparator Mnu_ViewSep02;
    private System.Windows.Forms.ToolStrip ToolBar;
    private System.Windows.Forms.ToolStripButton Btn_Load;
    private System.Windows.Forms.ToolStripButton Btn_StartWithoutDebugging;
    private System.Windows.Forms.ToolStripButton Btn_StartDebugging;
    private System.Windows.Forms.ToolStripButton Btn_Stop;
    private System.Windows.Forms.ToolStripButton Btn_Restart;
    private System.Windows.Forms.ToolStripButton Btn_ShowNextStatement;
    private System.Windows.Forms.ToolStripButton Btn_StepInto;
    private System.Windows.Forms.ToolStripButton Btn_StepOver;
    private System.Windows.Forms.ToolStripButton Btn_RunToCursor;
    private System.Windows.Forms.ToolStripButton Btn_StepOut;
    private System.Windows.Forms.ToolStripButton Btn_ToggleBreakpoint;
    private System.Windows.Forms.ToolStripButton Btn_DeleteAllBreakpoints;
    private System.Windows.Forms.ToolStripMenuItem Mnu_StepOut;
    private System.Windows.Forms.ToolStripMenuItem Mnu_ShowAddress;
    private System.Windows.Forms.ToolStripMenuItem Mnu_Memory1;
    private System.Windows.Forms.ToolStripMenuItem Mnu_Memory2;
    private System.Windows.Forms.ToolStripMenuItem Mnu_Memory3;
    private System.Windows.Forms.ToolStripMenuItem Mnu_Memory4;
    private System.Windows.Forms.ToolStripSeparator Mnu_ViewSep03;
    private System.Windows.Forms.ToolStripMenuItem Mnu_BankRegisters;
    private System.Windows.Forms.ToolStripMenuItem Mnu_MemoryReset;
    private System.Windows.Forms.ToolStripSeparator Mnu_ProcessorSep03;
    private System.Windows.Forms.ToolStripMenuItem Mnu_ExternalPins;
    private System.Windows.Forms.ToolStripSeparator ToolBarSep02;
    private System.Windows.Forms.ToolStripSeparator ToolBarSep03;
    private System.Windows.Forms.ToolStripSeparator ToolBarSep01;
    private System.Windows.Forms.ToolStripSeparator ToolBarSep04;
    private System.Windows.Forms.ToolStripSeparator Mnu_ViewSep04;
    #endregion // Forms Components

    #region Private Members

    /// <summary>
    /// Docking manger object
    /// </summary>
    DockingManager m_docking_manager;

    /// <summary>
    /// Processor simulation object
    /// </summary>
    Mcu8051.Mcu8051 m_processor;

    /// <summary>
    /// Debugger object
    /// </summary>
    Debugger m_debugger;

    /// <summary>
    /// Disassembler Panel
    /// </summary>
    Disassembler m_disassembler;

    /// <summary>
    /// SFR Registers Panel
    /// </summary>
    SFRRegisters m_sfr_registers_panel;

    /// <summary>
    /// Bank Registers Panel
    /// </summary>
    BankRegisters m_bank_registers_panel;

    /// <summary>
    /// External Pins Panel
    /// </summary>
    ExternalPinsControl m_pins_control_panel;

    /// <summary>
    /// Memory Panel 1
    /// </summary>
    Memory m_memory_1_panel;

    /// <summary>
    /// Memory Panel 2
    /// </summary>
    Memory m_memory_2_panel;

    /// <summary>
    /// Memory Panel 3
    /// </summary>
    Memory m_memory_3_panel;

    /// <summary>
    /// Memory Panel 4
    /// </summary>
    Memory m_memory_4_panel;

    #endregion // Members

    #region Public Properties

    /// <summary>
    /// Return processor object
    /// </summary>
    public Mcu8051.Mcu8051 Processor
    {
      // Returns the single processor instance created in the parameterless constructor; the field
      // is never reassigned afterwards.
      get { return m_processor; }
    }

    /// <summary>
    /// Return debugger object
    /// </summary>
    public Debugger Debugger
    {
      // Returns the single debugger instance created in the parameterless constructor, already
      // bound to Processor.
      get { return m_debugger; }
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="args">Argument passed to program</param>
    public Main(string[] args)
      : this()
    {
      // The parameterless constructor runs first, so the processor and panels exist before a file
      // given on the command line is loaded. A missing file is reported and the window opens.
      if (args.Length == 1)
      {
        // Load file
        try
        {
          // LoadFile throws only when the file is missing; parse and read errors are caught and
          // shown inside LoadHexFile and LoadBinFile.
          this.LoadFile(args[0]);
        }
        catch (Exception e)
        {
          // Shows the message without a caption, and the window still opens with empty memory.
          MessageBox.Show(e.Message);
        }
      }
      // With no arguments neither branch runs, so the window opens with nothing loaded.
      if (args.Length > 1)
      {
        // Shows error
        MessageBox.Show("Too many arguments!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

    }

    /// <summary>
    /// Constructor
    /// </summary>
    public Main()
    {
      //
      // Required for Windows Form Designer support
      //
      this.InitializeComponent();

      // Initialize processor
      m_processor = new Mcu8051.Mcu8051();

      // Create debugger
      m_debugger = new Debugger();

      // Set processor to debugger
      m_debugger.Processor = m_processor;

      // Set tick handler for debugger
      m_debugger.OnTick += new Debugger.OnTickEvent(OnTick);

      // Create docking manager
      m_docking_manager = new DockingManager(this, Crownwood.Magic.Common.VisualStyle.IDE);
      // The inner control is the area the docked panels surround, and the status bar stays outside
      // them, so panels dock between the toolbar area and the status strip.
      m_docking_manager.InnerControl = ToolBarContainer;
      m_docking_manager.OuterControl = StatusBar;
      // These handlers can fire while the constructor is still showing panels, before later panel
      // fields are assigned, which is why OnContentShownOrHidden tests each field for null.
      m_docking_manager.ContentShown += new DockingManager.ContentHandler(OnContentShown);
      m_docking_manager.ContentHidden += new DockingManager.ContentHandler(OnContentHidden);

      // Create SRF Registers panel
      m_sfr_registers_panel = new SFRRegisters("SFR Registers", m_processor, new Content(m_docking_manager));
      m_docking_manager.Contents.Add(m_sfr_registers_panel.Content);
      // DisplaySize sets the docked size; FloatingSize sets the size when the panel is torn off
      // into its own window.
      m_sfr_registers_panel.Content.DisplaySize = new Size(222, 142);
      m_sfr_registers_panel.Content.FloatingSize = new Size(232, 142);
      // Adding with a state places the panel on the left edge; ShowContent then makes it visible
      // and raises ContentShown, which checks its menu item.
      m_docking_manager.AddContentWithState(m_sfr_registers_panel.Content, State.DockLeft);
      m_docking_manager.ShowContent(m_sfr_registers_panel.Content);

      // Create Memory 1 panel
      m_memory_1_panel = new Memory("Memory 1", m_processor, new Content(m_docking_manager));
      m_docking_manager.Contents.Add(m_memory_1_panel.Content);
      // The returned WindowContent is kept so that Memory 2 can be put into the same zone as
      // Memory 1.
      WindowContent wc = m_docking_manager.AddContentWithState(m_memory_1_panel.Content, State.DockBottom);
      m_docking_manager.ShowContent(m_memory_1_panel.Content);
      m_memory_1_panel.Content.FloatingSize = new Size(328, 470);

      //Create Memory 2 panel
      m_memory_2_panel = new Memory("Memory 2", m_processor, new Content(m_docking_manager));
      m_docking_manager.Contents.Add(m_memory_2_panel.Content);
      // Index 1 places Memory 2 after Memory 1 inside Memory 1's bottom zone.
      m_docking_manager.AddContentToZone(m_memory_2_panel.Content, wc.ParentZone, 1);
      m_docking_manager.ShowContent(m_memory_2_panel.Content);
      m_memory_2_panel.Content.FloatingSize = new Size(328, 470);

      // Create Memory 3 panel
      m_memory_3_panel = new Memory("Memory 3", m_processor, new Content(m_docking_manager));
      // Memory 3 is registered with the manager but never added to a zone or shown, so it starts
      // hidden and its menu item unchecked until the user toggles it.
      m_docking_manager.Contents.Add(m_memory_3_panel.Content);
      m_memory_3_panel.Content.FloatingSize = new Size(328, 470);

      // Create Memory 4 panel
      m_memory_4_panel = new Memory("Memory 4", m_processor, new Content(m_docking_manager));
      // Like Memory 3, this panel starts hidden until View > Memory 4 shows it.
      m_docking_manager.Contents.Add(m_memory_4_panel.Content);
      m_memory_4_panel.Content.FloatingSize = new Size(328, 470);

      // Create Bank Registers panel
      m_bank_registers_panel = new BankRegisters("Bank Registers", m_processor, new Content(m_docking_manager));
      m_docking_manager.Contents.Add(m_bank_registers_panel.Content);
      m_bank_registers_panel.Content.DisplaySize = new Size(222, 142);
      m_bank_registers_panel.Content.FloatingSize = new Size(232, 142);
      // Docks on the right; the External Pins panel is later added to this same zone.
      m_docking_manager.AddContentWithState(m_bank_registers_panel.Content, State.DockRight);
      m_docking_manager.ShowContent(m_bank_registers_panel.Content);

      // Create External Pins panel
      m_pins_control_panel = new ExternalPinsControl("External Pins", m_processor, new Content(m_docking_manager));
      m_docking_manager.Contents.Add(m_pins_control_panel.Content);
      // Goes through the bank panel's WindowContent to reach its zone, so this needs the bank
      // panel to be docked already by the call just above.
      m_docking_manager.AddContentToZone(m_pins_control_panel.Content, m_bank_registers_panel.Content.ParentWindowContent.ParentZone, 1);
      m_docking_manager.ShowContent(m_pins_control_panel.Content);

      // Create disasembler panel
      this.ToolBarContainer.ContentPanel.SuspendLayout();
      // The disassembler receives this form; it fills the content panel of the toolbar container,
      // the inner control of the docking manager.
      m_disassembler = new Disassembler(this);
      m_disassembler.Dock = DockStyle.Fill;
      this.ToolBarContainer.ContentPanel.Controls.Add(m_disassembler);
      // ResumeLayout(false) adds the control without forcing an immediate layout pass; layout
      // happens on a later pass.
      this.ToolBarContainer.ContentPanel.ResumeLayout(false);

      // Set high precision flag in menu
      this.Mnu_HighPrecision.Checked = m_debugger.HighPrecision;

      // Update place of controls on screen
      UpdateUI();
    }

    // Show/Hide SFR Registers panel
    private void OnToggleSFRRegistersPanel(object sender, EventArgs e)
    {
      // CheckOnClick flips Checked before Click is raised, so Checked here is the state the user
      // asked for; the same holds for each toggle handler below.
      if (Mnu_SFRRegisters.Checked)
        m_docking_manager.ShowContent(m_sfr_registers_panel.Content);
      else
        m_docking_manager.HideContent(m_sfr_registers_panel.Content);
    }

    // Show/Hide Bank Registers panel
    private void OnToggleBankRegistersPanel(object sender, EventArgs e)
    {
      // Showing or hiding raises ContentShown or ContentHidden, which sets this same check mark
      // again to the same value.
      if (Mnu_BankRegisters.Checked)
        m_docking_manager.ShowContent(m_bank_registers_panel.Content);
      else
        m_docking_manager.HideContent(m_bank_registers_panel.Content);
    }

    // Show/Hide External Pins panel
    private void OnToggleExternalPinsPanel(object sender, EventArgs e)
    {
      // Same pattern as the other panel toggles: the menu check mark selects show or hide.
      if (Mnu_ExternalPins.Checked)
        m_docking_manager.ShowContent(m_pins_control_panel.Content);
      else
        m_docking_manager.HideContent(m_pins_control_panel.Content);
    }

    // Show/Hide Memory Panel 1
    private void OnToggleMemory1Panel(object sender, EventArgs e)
    {
      // Shows or hides Memory 1 from its menu check mark.
      if (Mnu_Memory1.Checked)
        m_docking_manager.ShowContent(m_memory_1_panel.Content);
      else
        m_docking_manager.HideContent(m_memory_1_panel.Content);
    }

    // Show/Hide Memory Panel 2
    private void OnToggleMemory2Panel(object sender, EventArgs e)
    {
      // Shows or hides Memory 2 from its menu check mark.
      if (Mnu_Memory2.Checked)
        m_docking_manager.ShowContent(m_memory_2_panel.Content);
      else
        m_docking_manager.HideContent(m_memory_2_panel.Content);
    }

    // Show/Hide Memory Panel 3
    private void OnToggleMemory3Panel(object sender, EventArgs e)
    {
      // Memory 3 starts hidden, so the first click checks the item and shows the panel.
      if (Mnu_Memory3.Checked)
        m_docking_manager.ShowContent(m_memory_3_panel.Content);
      else
        m_docking_manager.HideContent(m_memory_3_panel.Content);
    }

    // Show/Hide Memory Panel 4
    private void OnToggleMemory4Panel(object sender, EventArgs e)
    {
      // Memory 4 starts hidden, so the first click checks the item and shows the panel.
      if (Mnu_Memory4.Checked)
        m_docking_manager.ShowContent(m_memory_4_panel.Content);
      else
        m_docking_manager.HideContent(m_memory_4_panel.Content);
    }

    /// <summary>
    /// Called when content of docking manager is hidden
    /// </summary>
    /// <param name="c">Content</param>
    /// <param name="cea">Event data</param>
    private void OnContentHidden(Content c, EventArgs cea)
    {
      // Also runs when the user closes a panel from the docking UI, so the View menu check mark
      // stays in step with what is visible.
      OnContentShownOrHidden(c, false);
    }

    // Called when content of docking manager is displayed
    private void OnContentShown(Content c, EventArgs cea)
    {
      // Runs for each ShowContent call, including those made in the constructor.
      OnContentShownOrHidden(c, true);
    }
    /// <summary>
    /// Called when content of docking manager is changed
    /// </summary>
    /// <param name="c">Content</param>
    /// <param name="shown">Flag that indicate if shown (true) or hidden (false)</param>
    private void OnContentShownOrHidden(Content c, bool shown)
    {
      // Each test compares the content by reference with one panel; a content that matches no
      // panel changes nothing.
      if (m_sfr_registers_panel != null && c == m_sfr_registers_panel.Content)
        this.Mnu_SFRRegisters.Checked = shown;

      if (m_bank_registers_panel != null && c == m_bank_registers_panel.Content)
        this.Mnu_BankRegisters.Checked = shown;

      if (m_pins_control_panel != null && c == m_pins_control_panel.Content)
        this.Mnu_ExternalPins.Checked = shown;

      // During construction only the panels assigned so far pass the null check, so events for one
      // panel cannot touch another's item.
      if (m_memory_1_panel != null && c == m_memory_1_panel.Content)
        this.Mnu_Memory1.Checked = shown;

      if (m_memory_2_panel != null && c == m_memory_2_panel.Content)
        this.Mnu_Memory2.Checked = shown;

      if (m_memory_3_panel != null && c == m_memory_3_panel.Content)
        this.Mnu_Memory3.Checked = shown;

      if (m_memory_4_panel != null && c == m_memory_4_panel.Content)
        this.Mnu_Memory4.Checked = shown;
    }

    #endregion

    #region Event Handlers
    //
    // Event handlers
    //

    /// <summary>
    /// Update status bar
    /// </summary>
    private void UpdateStatus()
    {
      // Suspending layout while six labels change lets the strip lay out once, at
      // ResumeLayout(true).
      StatusBar.SuspendLayout();

      // The switch has no default, so any other debugger state leaves the previous status text in
      // place.
      switch (m_debugger.State)
      {
        case Debugger.DebugerState.Stop:
          Stat_Status.Text = "Stopped";
          break;
        case Debugger.DebugerState.RunWithBreakpoints:
          Stat_Status.Text = "Running";
          break;
        case Debugger.DebugerState.RunWithoutBreakpoints:
          Stat_Status.Text = "Running without debug";
          break;
      }

      // X4 gives four uppercase hex digits, e.g. PC 0x1A shows as "PC: 001A".
      Stat_PC.Text = "PC: " + m_processor.PC.ToString("X4");
      Stat_Cycles.Text = "Cycles: " + m_processor.Cycles;

      Stat_Time.Text = "Time: ";

      // Cycles are divided by the frequency over 12, in decimal arithmetic, then converted to
      // double seconds. Example: 500 cycles at a frequency of 12,000,000 gives 500 / 1,000,000 =
      // 0.0005 s.
      double time = (double)(m_processor.Cycles / (m_debugger.Frequency / 12m));

      // Unit choice: under 0.0001 s shows microseconds, under 0.1 s milliseconds, otherwise
      // seconds. The 0.0005 s example falls in the middle band and shows "0.5 ms".
      if (time < 0.0001)
      {
        Stat_Time.Text += (time / 0.000001).ToString("0.##") + " us";
      }
      else if (time < 0.1)
      {
        Stat_Time.Text += (time / 0.001).ToString("0.##") + " ms";
      }
      else
      {
        Stat_Time.Text += time.ToString("0.##") + " s";
      }


      Stat_Frequency.Text = "Frequency: ";

      // The shown value is the debugger frequency divided by 12, not the raw frequency. Example:
      // 12,000,000 gives 1,000,000.
      decimal freq = m_debugger.Frequency / 12.0m;

      // Units are picked by thresholds, each 1000 times the next unit's step: 1,000,000 is above
      // 100,000 but not above 100,000,000, so it shows "1 MHz". The "0.##" format drops trailing
      // zeros and keeps at most two decimals.
      if (freq > 100000000)
      {
        Stat_Frequency.Text += (freq / 1000000000).ToString("0.##") + " GHz";
      }
      else if (freq > 100000)
      {
        Stat_Frequency.Text += (freq / 1000000).ToString("0.##") + " MHz";
      }
      else if (freq > 100)
      {
        Stat_Frequency.Text += (freq / 1000).ToString("0.##") + " kHz";
      }
      else if (freq > 0.1m)
      {
        Stat_Frequency.Text += freq.ToString("0.##") + " Hz";
      }
      else if (freq > 0.0001m)
      {
        Stat_Frequency.Text += (freq / 0.001m).ToString("0.##") + " mHz";
      }
      else
      {
        Stat_Frequency.Text += (freq / 0.000001m).ToString("0.##") + " uHz";
      }

      // Reflects the debugger's setting, not the menu check mark, though the two are kept equal by
      // the constructor and OnToggleHighPrecision.
      Stat_Precision.Text = (m_debugger.HighPrecision ? "High " : "Low ") + "precision";
      StatusBar.ResumeLayout(true);
    }

    /// <summary>
    /// Shows the next statements
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event data</param>
    public void OnShowNextStatement(object sender, EventArgs e)
    {
      // The disassembler decides where the next statement is; this form only refreshes the status
      // bar afterwards.
      m_disassembler.ShowNextStatement();
      UpdateStatus();
    }

    /// <summary>
    /// Shows window for enter address to display
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event data</param>
    private void OnShowAddress(object sender, EventArgs e)
    {
      // The dialog is prefilled with the selected disassembler address, or 0 when SelectedAddress
      // is negative, which here means nothing is selected.
      ShowAddressDialog dlg = new ShowAddressDialog();

      if (m_disassembler.SelectedAddress >= 0)
        dlg.Address = (ushort)m_disassembler.SelectedAddress;
      else
        dlg.Address = 0;

      // Only OK moves the view; cancel still disposes the dialog and refreshes the status.
      if (dlg.ShowDialog(this) == DialogResult.OK)
      {
        m_disassembler.ShowAddress(dlg.Address);
      }
      dlg.Dispose();
      UpdateStatus();
    }

    /// <summary>
    /// Exits program
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event data</param>
    private void OnExit(object sender, EventArgs e)
    {
      // Closing raises FormClosed, which runs OnClosed and closes the debugger.
      this.Close();
    }

    /// <summary>
    /// Loads file (Hex or Bin)
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event data</param>
    private void OnLoad(object sender, EventArgs e)
    {
      // Cancelling the file dialog leaves memory untouched.
      if (Dlg_OpenFile.ShowDialog(this) != DialogResult.OK)
        return;
      // Unlike the command-line path, this call is not wrapped in a try, so an exception from the
      // missing-file check is not caught in this method.
      LoadFile(Dlg_OpenFile.FileName);
    }
    /// <summary>
    /// Loads file (Hex or Bin) by name
    /// </summary>
    /// <param name="filename">File name</param>
    private void LoadFile(string filename)
    {
      // Checked here and again inside each loader; this first check is the only one that throws
      // out of LoadFile.
      if (!File.Exists(filename))
        throw new Exception("File not exists!");

      // The extension is upper-cased, so ".hex" and ".Hex" both count as HEX; any other extension,
      // or none, is read as raw binary through a dialog.
      string ext = Path.GetExtension(filename).ToUpper();
      switch (ext)
      {
        case ".HEX":
          LoadHexFile(filename);
          break;
        default:
          LoadBinFile(filename);
          break;
      }
      // Runs even when loading failed or was cancelled, since the loaders report errors themselves
      // and return normally.
      UpdateUI();
    }

    /// <summary>
    /// Switches high precision on/off
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event data</param>
    private void OnToggleHighPrecision(object sender, EventArgs e)
    {
      // The debugger takes the new value from the menu check mark, which CheckOnClick has already
      // flipped.
      m_debugger.HighPrecision = Mnu_HighPrecision.Checked;
      UpdateStatus();
    }

    /// <summary>
    /// Displays window for changing frequency of processor
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event data</param>
    private void OnFrequencyChange(object sender, EventArgs e)
    {
      FrequencyDialog dlg = new FrequencyDialog();
      // The dialog opens with the current frequency; only OK writes its value back to the
      // debugger.
      dlg.Frequency = m_debugger.Frequency;
      if (dlg.ShowDialog(this) == DialogResult.OK)
      {
        m_debugger.Frequency = dlg.Frequency;
      }
      dlg.Dispose();
      // Refreshes the status bar so the frequency and time labels use the new value.
      UpdateStatus();
    }

    /// <summary>
    /// Called wheen UI is painted
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event data</param>
    private void OnPaint(object sender, PaintEventArgs e)
    {
      // Rewrites the status bar on every repaint of the form, including the one forced by Refresh
      // in UpdateUI.
      UpdateStatus();
    }

    /// <summary>
    /// Run one instruction with going into calls
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event data</param>
    private void OnStepInto(object sender, EventArgs e)
    {
      // This handler and the two step handlers below update no view themselves.
      m_debugger.StepInto();
    }

    /// <summary>
    /// Run one instruction but execut whole call function
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event data</param>
    private void OnStepOver(object sender, EventArgs e)
    {
      m_debugger.StepOver();
    }

    /// <summary>
    /// Run all instructions to the end of current function
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event data</param>
    private void OnStepOut(object sender, EventArgs e)
    {
      m_debugger.StepOut();
    }

    /// <summary>
    /// Restarts processor
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event data</param>
    private void OnRestart(object sender, EventArgs e)
    {
      // After the restart the disassembler jumps to the new PC and the status bar is rewritten
      // with the new cycle count.
      m_debugger.Restart();
      m_disassembler.ShowAddress(m_processor.PC);
      UpdateStatus();
    }

    // Closing Window - Stop debugger
    private void OnClosed(object sender, FormClosedEventArgs e)
    {
      // Runs after the form has closed, so the debugger is closed last, once the window is gone.
      m_debugger.Close();
    }

    /// <summary>
    /// Runs processor with debugging
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event data</param>
    private void OnStartWithDebugging(object sender, EventArgs e)
    {
      // Starts a run in the debugger; progress then reaches the UI through OnTick.
      m_debugger.RunWithDebugging();
    }

    // Run whithout debugging
    private void OnStartWithoutDebugging(object sender, EventArgs e)
    {
      m_debugger.RunWithoutDebugging();
    }

    /// <summary>
    /// Stop debugger
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event data</param>
    private void OnStop(object sender, EventArgs e)
    {
      // Once stopped, the view jumps to the PC where execution ended and the status shows the
      // state the debugger now reports.
      m_debugger.Stop();
      m_disassembler.ShowAddress(m_processor.PC);
      UpdateStatus();
    }

    /// <summary>
    /// Toggles breakpoint on current address
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event data</param>
    public void OnToggleBreakpoint(object sender, EventArgs e)
    {
      // With no address selected no breakpoint changes, but the view and status are still
      // refreshed.
      if (m_disassembler.IsAddressSelected)
        m_debugger.ToggleBreakpoint((ushort)m_disassembler.SelectedAddress);
      // Redraws the disassembler so breakpoint marks match the debugger's list.
      m_disassembler.UpdateView();
      UpdateStatus();
    }

    /// <summary>
    /// Deletes all breakpoints
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event data</param>
    public void OnDeleteAllBreakpoints(object sender, EventArgs e)
    {
      // Clears every breakpoint in the debugger, then redraws so the marks vanish.
      m_debugger.DeleteAllBreakpoints();
      m_disassembler.UpdateView();
      UpdateStatus();
    }

    /// <summary>
    /// Runs to current address (or up to the breakpoint)
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event data</param>
    public void OnRunToCursor(object sender, EventArgs e)
    {
      // Does nothing without a selected address; SelectedAddress is cast to ushort only after this
      // check.
      if (m_disassembler.IsAddressSelected)
        m_debugger.RunToAddress((ushort)m_disassembler.SelectedAddress);
    }

    /// <summary>
    /// Window is not active
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event data</param>
    private void OnSuspendDebugger(object sender, EventArgs e)
    {
      // Wired to Deactivate and ResizeBegin, so the debugger is suspended while another window is
      // active or while this one is being resized.
      m_debugger.Suspend = true;
    }

    /// <summary>
    /// Window is active
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event data</param>
    private void OnResumeDebugger(object sender, EventArgs e)
    {
      // Wired to Activated and ResizeEnd, the counterparts of the events that suspend.
      m_debugger.Suspend = false;
    }

    /// <summary>
    /// Tick method used for updating user interface
    /// because processor works in diferent thread
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="state">Current state of debugger</param>
    public void OnTick(object sender, Debugger.DebugerState state)
    {
      // Invoke runs UpdateUI on the UI thread and blocks the calling thread until it returns, so
      // the processor state is not changed by that thread while it is drawn.
      this.Invoke(new MethodInvoker(UpdateUI));
    }

    /// <summary>
    /// Conflicts with work with different thread
    /// </summary>
    public void UpdateUI()
    {
      // While running, the view follows PC only if Track Debugger is checked, so the user can look
      // elsewhere; in any other state it always jumps to PC.
      if ((m_debugger.State == Debugger.DebugerState.RunWithBreakpoints) ||
          (m_debugger.State == Debugger.DebugerState.RunWithoutBreakpoints))
      {
        if (Mnu_TrackDebugger.Checked)
          m_disassembler.ShowAddress(m_processor.PC);
      }
      else
        m_disassembler.ShowAddress(m_processor.PC);

      // Processes pending window messages before the view and status are redrawn.
      Application.DoEvents();

      m_disassembler.UpdateView();
      UpdateStatus();


      // Refresh repaints the form, and the Paint handler rewrites the status bar again.
      this.Refresh();
    }
    /// <summary>
    /// Loads hex file
    /// </summary>
    /// <param name="filename">File name</param>
    private void LoadHexFile(string filename)
    {
      // Declared outside the try so the finally block can close it on any path.
      StreamReader sr = null;
      try
      {
        if (!File.Exists(filename))
          throw new Exception("File not exists!");
        sr = new StreamReader(filename);

        // The image is built in a buffer sized to code memory and copied to the processor only
        // after the whole file parses, so a bad file leaves code memory unchanged; bytes no record
        // sets are written as zero.
        byte[] code = new byte[m_processor.Code.Size];
        int checksum = 0;
        while (!sr.EndOfStream)
        {
          string line = sr.ReadLine();
          // Every line must start with a colon; an empty line or any other first character aborts
          // the load.
          if (line.Length == 0 || line[0] != ':')
            throw new Exception("Invalid file format!");
          // Only this exact end record stops reading; any other record with a nonzero type hits
          // the record-type error below.
          if (line.CompareTo(":00000001FF") == 0)
            break;
          line = line.Remove(0, 1);
          // Number of bytes
          checksum = 0;
          byte count = Convert.ToByte(line.Substring(0, 2), 16);
          line = line.Remove(0, 2);
          checksum += count;
          // Address
          ushort addr = Convert.ToUInt16(line.Substring(0, 4), 16);
          line = line.Remove(0, 4);
          checksum += (addr >> 8) & 0x0ff;
          checksum += (addr & 0x0ff);
          // Record Type
          byte recType = Convert.ToByte(line.Substring(0, 2), 16);
          line = line.Remove(0, 2);
          checksum += recType;
          if (recType != 0)
            throw new Exception("Unhanded record type!\nOnly data record is supported.");
          // Data
          byte[] data = new byte[256];
          for (int i = 0; i < count; i++)
          {
            data[i] = Convert.ToByte(line.Substring(0, 2), 16);
            line = line.Remove(0, 2);
            checksum += data[i];
          }
          // Two's complement of the low byte of the sum. Example: count 01, address 0000, type 00,
          // data FF sums to 256; 256 % 256 is 0 and (256 - 0) & 0xFF is 0, so the record must end
          // in 00.
          checksum = (256 - (checksum % 256)) & 0x0ff;
          // Checksum
          if (checksum != Convert.ToByte(line.Substring(0, 2), 16))
            throw new Exception("Invalid checksum!");
          // Store data
          for (int i = 0; i < count; i++)
            code[(ushort)(addr + i)] = data[i];
        }
        // Closed here on success; the finally block closes it again on every path, including
        // exceptions.
        sr.Close();

        for (int i = 0; i < code.Length; i++)
          m_processor.Code[i] = code[i];

      }
      catch (Exception e)
      {
        // Errors from conversion, Substring or the checks above are shown here and not rethrown,
        // so LoadFile carries on to UpdateUI.
        MessageBox.Show(e.Message);
      }
      finally
      {
        if (sr != null)
          sr.Close();
      }
    }

    /// <summary>
    /// Loads binary file
    /// </summary>
    /// <param name="filename">File name</param>
    private void LoadBinFile(string filename)
    {
      BinaryReader br = null;
      LoadBinaryDialog dlg = null;
      try
      {
        if (!File.Exists(filename))
          throw new Exception("File not exists!");

        // The BinaryReader wraps this stream, and closing the reader also closes the stream.
        FileStream fs = File.Open(filename, FileMode.Open, FileAccess.Read);
        br = new BinaryReader(fs);

        dlg = new LoadBinaryDialog();
        // The dialog is given the file size and the processor; from them it returns the
        // destination memory and start address.
        dlg.FileSize = (int)fs.Length;
        dlg.Processor = m_processor;

        // On cancel the reader is closed and nothing is written; the finally block still disposes
        // the dialog.
        if (dlg.ShowDialog(this) != DialogResult.OK)
        {
          br.Close();
          return;
        }

        // The end address is clipped to the memory size, and bytes beyond it are left unread.
        // Example: start 0x100 with a 300-byte file writes 0x100 to 0x22B; if memory is only 0x200
        // bytes, writing stops at 0x1FF.
        uint size = dlg.DestAddress + (uint)fs.Length;
        if (size > dlg.DestMemory.Size)
          size = (uint)(dlg.DestMemory.Size);
        // Reads one byte per address from DestAddress up to the clipped end.
        for (uint i = dlg.DestAddress; i < size; i++)
          dlg.DestMemory[(int)i] = br.ReadByte();
        br.Close();
      }
      catch (Exception e)
      {
        // Read errors are shown and not rethrown; bytes already written before the error stay in
        // memory.
        MessageBox.Show(e.Message);
      }
      finally
      {
        if (br != null)
          br.Close();
        if (dlg != null)
          dlg.Dispose();
      }
    }

    /// <summary>
    /// Reset processor
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event data</param>
    private void OnResetProcessor(object sender, EventArgs e)
    {
      // Only an explicit Yes goes on; No or closing the box leaves memory untouched.
      if (MessageBox.Show("Are you sure?", "Reset Operation", MessageBoxButtons.YesNo) != DialogResult.Yes)
        return;

      // Code, internal data and external data memory are each zeroed across their full Size.
      for (int i = 0; i < m_processor.Code.Size; i++)
        m_processor.Code[i] = 0;

      for (int i = 0; i < m_processor.IData.Size; i++)
        m_processor.IData[i] = 0;

      for (int i = 0; i < m_processor.XData.Size; i++)
        m_processor.XData[i] = 0;

      // Restarting after the wipe moves the view to the new PC and refreshes the status bar
      // through OnRestart.
      OnRestart(sender, e);

    }

    /// <summary>
    /// Fill block of memory
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event data</param>
    private void OnFillMemory(object sender, EventArgs e)
    {
      FillMemoryDialog dlg = new FillMemoryDialog();

      if (dlg.ShowDialog(this) == DialogResult.OK)
      {
        // Get memory
        MemoryIndexer dest;
        // Picks the memory named by the dialog; every memory exposes the same indexer, so the fill
        // loop below works for all three.
        switch (dlg.MemoryType)
        {
          case MemoryType.Code:
            dest = m_processor.Code;
            break;
          case MemoryType.IData:
            dest = m_processor.IData;
            break;
          case MemoryType.XData:
            dest = m_processor.XData;
            break;
          default:
            throw new Exception("Invalid memory type!");
        }

        // Fill memory
        for (int i = dlg.Start; i < dlg.Start + dlg.FillSize; i++)
        {
          // The byte cast keeps only the low 8 bits of Filler.
          dest[i] = (byte)dlg.Filler;
        }
      }
      dlg.Dispose();
      // Refreshes the UI even when the dialog was cancelled.
      UpdateUI();
    }

    /// <summary>
    /// Shows dialog with moving memory
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event data</param>
    private void OnMoveMemory(object sender, EventArgs e)
    {
      // The dialog gets the processor and does the move itself; this form only refreshes
      // afterwards, whatever the dialog result.
      MoveMemoryDialog dlg = new MoveMemoryDialog(m_processor);
      dlg.ShowDialog(this);
      dlg.Dispose();
      UpdateUI();
    }

    /// <summary>
    /// Shows dialog with about info
    /// </summary>
    /// <param name="sender">Sender of event</param>
    /// <param name="e">Event data</param>
    private void OnAboutDialog(object sender, EventArgs e)
    {
      AboutDialog dlg = new AboutDialog();
      dlg.ShowDialog(this);
      dlg.Dispose();
      // Repaints the form once the modal dialog has closed.
      this.Refresh();
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Only the designer container is disposed here; the base class disposes the form's own
      // controls.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
      this.Mnu_FileSep01 = new System.Windows.Forms.ToolStripSeparator();
      this.Mnu_DebugSep01 = new System.Windows.Forms.ToolStripSeparator();
      this.Mnu_DebugSep02 = new System.Windows.Forms.ToolStripSeparator();
      this.Mnu_DebugSep03 = new System.Windows.Forms.ToolStripSeparator();
      this.Mnu_ProcessorSep01 = new System.Windows.Forms.ToolStripSeparator();
      this.Mnu_ProcessorSep02 = new System.Windows.Forms.ToolStripSeparator();
      this.Mnu_DebugSep04 = new System.Windows.Forms.ToolStripSeparator();
      this.Mnu_DebugSep05 = new System.Windows.Forms.ToolStripSeparator();
      this.MenuBar = new System.Windows.Forms.MenuStrip();
      this.Mnu_FileGroup = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_Load = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_Exit = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_ViewGroup = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_ShowAddress = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_ShowNextStatement = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_SFRRegisters = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_BankRegisters = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_ExternalPins = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_Memory1 = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_Memory2 = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_Memory3 = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_Memory4 = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_Settings = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_DebugGroup = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_StartDebugging = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_StartWithoutDebugging = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_Stop = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_StepInto = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_StepOver = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_StepOut = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_RunToCursor = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_Restart = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_TrackDebugger = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_DebugSep06 = new System.Windows.Forms.ToolStripSeparator();
      this.Mnu_ToggleBreakpoint = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_DeleteAllBreakpoints = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_ProcessorGroup = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_MemoryReset = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_Frequency = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_Memory = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_ProcessorSep03 = new System.Windows.Forms.ToolStripSeparator();
      this.Mnu_HighPrecision = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_MemoryGroup = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_MemoryFill = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_MemoryMove = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_HelpGroup = new System.Windows.Forms.ToolStripMenuItem();
      this.Mnu_About = new System.Windows.Forms.ToolStripMenuItem();
      this.StatusBar = new System.Windows.Forms.StatusStrip();
      this.Stat_Status = new System.Windows.Forms.ToolStripStatusLabel();
      this.Stat_PC = new System.Windows.Forms.ToolStripStatusLabel();
      this.Stat_Cycles = new System.Windows.Forms.ToolStripStatusLabel();
      this.Stat_Time = new System.Windows.Forms.ToolStripStatusLabel();
      this.Stat_Precision = new System.Windows.Forms.ToolStripStatusLabel();
      this.Stat_Frequency = new System.Windows.Forms.ToolStripStatusLabel();
      this.Dlg_OpenFile = new System.Windows.Forms.OpenFileDialog();
      this.ToolBarContainer = new System.Windows.Forms.ToolStripContainer();
      this.ToolBar = new System.Windows.Forms.ToolStrip();
      this.Btn_Load = new System.Windows.Forms.ToolStripButton();
      this.Btn_StartWithoutDebugging = new System.Windows.Forms.ToolStripButton();
      this.Btn_StartDebugging = new System.Windows.Forms.ToolStripButton();
      this.Btn_Stop = new System.Windows.Forms.ToolStripButton();
      this.Btn_Restart = new System.Windows.Forms.ToolStripButton();
      this.Btn_ShowNextStatement = new System.Windows.Forms.ToolStripButton();
      this.Btn_StepInto = new System.Windows.Forms.ToolStripButton();
      this.Btn_StepOver = new System.Windows.Forms.ToolStripButton();
      this.Btn_RunToCursor = new System.Windows.Forms.ToolStripButton();
      this.Btn_StepOut = new System.Windows.Forms.ToolStripButton();
      this.Btn_ToggleBreakpoint = new System.Windows.Forms.ToolStripButton();
      this.Btn_DeleteAllBreakpoints = new System.Windows.Forms.ToolStripButton();
      this.Mnu_ViewSep01 = new System.Windows.Forms.ToolStripSeparator();
      this.Mnu_ViewSep02 = new System.Windows.Forms.ToolStripSeparator();
      this.Mnu_ViewSep03 = new System.Windows.Forms.ToolStripSeparator();
      this.ToolBarSep02 = new System.Windows.Forms.ToolStripSeparator();
      this.ToolBarSep03 = new System.Windows.Forms.ToolStripSeparator();
      this.ToolBarSep01 = new System.Windows.Forms.ToolStripSeparator();
      this.ToolBarSep04 = new System.Windows.Forms.ToolStripSeparator();
      this.Mnu_ViewSep04 = new System.Windows.Forms.ToolStripSeparator();
      this.MenuBar.SuspendLayout();
      this.StatusBar.SuspendLayout();
      this.ToolBarContainer.TopToolStripPanel.SuspendLayout();
      this.ToolBarContainer.SuspendLayout();
      this.ToolBar.SuspendLayout();
      this.SuspendLayout();
      // 
      // Mnu_FileSep01
      // 
      this.Mnu_FileSep01.Name = "Mnu_FileSep01";
      this.Mnu_FileSep01.Size = new System.Drawing.Size(146, 6);
      // 
      // Mnu_DebugSep01
      // 
      this.Mnu_DebugSep01.Name = "Mnu_DebugSep01";
      this.Mnu_DebugSep01.Size = new System.Drawing.Size(264, 6);
      // 
      // Mnu_DebugSep02
      // 
      this.Mnu_DebugSep02.Name = "Mnu_DebugSep02";
      this.Mnu_DebugSep02.Size = new System.Drawing.Size(264, 6);
      // 
      // Mnu_DebugSep03
      // 
      this.Mnu_DebugSep03.Name = "Mnu_DebugSep03";
      this.Mnu_DebugSep03.Size = new System.Drawing.Size(264, 6);
      // 
      // Mnu_ProcessorSep01
      // 
      this.Mnu_ProcessorSep01.Name = "Mnu_ProcessorSep01";
      this.Mnu_ProcessorSep01.Size = new System.Drawing.Size(167, 6);
      // 
      // Mnu_ProcessorSep02
      // 
      this.Mnu_ProcessorSep02.Name = "Mnu_ProcessorSep02";
      this.Mnu_ProcessorSep02.Size = new System.Drawing.Size(167, 6);
      // 
      // Mnu_DebugSep04
      // 
      this.Mnu_DebugSep04.Name = "Mnu_DebugSep04";
      this.Mnu_DebugSep04.Size = new System.Drawing.Size(264, 6);
      // 
      // Mnu_DebugSep05
      // 
      this.Mnu_DebugSep05.Name = "Mnu_DebugSep05";
      this.Mnu_DebugSep05.Size = new System.Drawing.Size(264, 6);
      // 
      // MenuBar
      // 
      this.MenuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Mnu_FileGroup,
            this.Mnu_ViewGroup,
            this.Mnu_DebugGroup,
            this.Mnu_ProcessorGroup,
            this.Mnu_MemoryGroup,
            this.Mnu_HelpGroup});
      this.MenuBar.Location = new System.Drawing.Point(0, 0);
      this.MenuBar.Name = "MenuBar";
      this.MenuBar.Size = new System.Drawing.Size(896, 24);
      this.MenuBar.TabIndex = 0;
      this.MenuBar.Text = "Menu";
      // 
      // Mnu_FileGroup
      // 
      this.Mnu_FileGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Mnu_Load,
            this.Mnu_FileSep01,
            this.Mnu_Exit});
      this.Mnu_FileGroup.Name = "Mnu_FileGroup";
      this.Mnu_FileGroup.Size = new System.Drawing.Size(37, 20);
      this.Mnu_FileGroup.Text = "&File";
      // 
      // Mnu_Load
      // 
      this.Mnu_Load.Image = global::Tiny8051.Properties.Resources.icon_load;
      this.Mnu_Load.Name = "Mnu_Load";
      this.Mnu_Load.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
      this.Mnu_Load.Size = new System.Drawing.Size(149, 22);
      this.Mnu_Load.Text = "&Load...";
      this.Mnu_Load.Click += new System.EventHandler(this.OnLoad);
      // 
      // Mnu_Exit
      // 
      this.Mnu_Exit.Name = "Mnu_Exit";
      this.Mnu_Exit.Size = new System.Drawing.Size(149, 22);
      this.Mnu_Exit.Text = "E&xit";
      this.Mnu_Exit.Click += new System.EventHandler(this.OnExit);
      // 
      // Mnu_ViewGroup
      // 
      this.Mnu_ViewGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Mnu_ShowAddress,
            this.Mnu_ShowNextStatement,
            this.Mnu_ViewSep01,
            this.Mnu_SFRRegisters,
            this.Mnu_BankRegisters,
            this.Mnu_ViewSep04,
            this.Mnu_ExternalPins,
            this.Mnu_ViewSep02,
            this.Mnu_Memory1,
            this.Mnu_Memory2,
            this.Mnu_Memory3,
            this.Mnu_Memory4,
            this.Mnu_ViewSep03,
            this.Mnu_Settings});
      this.Mnu_ViewGroup.Name = "Mnu_ViewGroup";
      this.Mnu_ViewGroup.Size = new System.Drawing.Size(44, 20);
      this.Mnu_ViewGroup.Text = "&View";
      // 
      // Mnu_ShowAddress
      // 
      this.Mnu_ShowAddress.Name = "Mnu_ShowAddress";
      this.Mnu_ShowAddress.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
      this.Mnu_ShowAddress.Size = new System.Drawing.Size(271, 22);
      this.Mnu_ShowAddress.Text = "Show &Address...";
      this.Mnu_ShowAddress.Click += new System.EventHandler(this.OnShowAddress);
      // 
      // Mnu_ShowNextStatement
      // 
      this.Mnu_ShowNextStatement.Image = global::Tiny8051.Properties.Resources.icon_show_point;
      this.Mnu_ShowNextStatement.Name = "Mnu_ShowNextStatement";
      this.Mnu_ShowNextStatement.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                  | System.Windows.Forms.Keys.F10)));
      this.Mnu_ShowNextStatement.Size = new System.Drawing.Size(271, 22);
      this.Mnu_ShowNextStatement.Text = "Show &Next Statement";
      this.Mnu_ShowNextStatement.Click += new System.EventHandler(this.OnShowNextStatement);
      // 
      // Mnu_SFRRegisters
      // 
      this.Mnu_SFRRegisters.CheckOnClick = true;
      this.Mnu_SFRRegisters.Image = global::Tiny8051.Properties.Resources.icon_sfr_registers_panel;
      this.Mnu_SFRRegisters.Name = "Mnu_SFRRegisters";
      this.Mnu_SFRRegisters.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.G)));
      this.Mnu_SFRRegisters.Size = new System.Drawing.Size(271, 22);
      this.Mnu_SFRRegisters.Text = "&SFR Registers";
      this.Mnu_SFRRegisters.Click += new System.EventHandler(this.OnToggleSFRRegistersPanel);
      // 
      // Mnu_BankRegisters
      // 
      this.Mnu_BankRegisters.CheckOnClick = true;
      this.Mnu_BankRegisters.Image = global::Tiny8051.Properties.Resources.icon_registers_panel;
      this.Mnu_BankRegisters.Name = "Mnu_BankRegisters";
      this.Mnu_BankRegisters.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                  | System.Windows.Forms.Keys.B)));
      this.Mnu_BankRegisters.Size = new System.Drawing.Size(271, 22);
      this.Mnu_BankRegisters.Text = "&Bank Registers";
      this.Mnu_BankRegisters.Click += new System.EventHandler(this.OnToggleBankRegistersPanel);
      // 
      // Mnu_ExternalPins
      // 
      this.Mnu_ExternalPins.CheckOnClick = true;
      this.Mnu_ExternalPins.Image = ((System.Drawing.Image)(resources.GetObject("Mnu_ExternalPins.Image")));
      this.Mnu_ExternalPins.Name = "Mnu_ExternalPins";
      this.Mnu_ExternalPins.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                  | System.Windows.Forms.Keys.E)));
      this.Mnu_ExternalPins.Size = new System.Drawing.Size(271, 22);
      this.Mnu_ExternalPins.Text = "&External Pins";
      this.Mnu_ExternalPins.Click += new System.EventHandler(this.OnToggleExternalPinsPanel);
      // 
      // Mnu_Memory1
      // 
      this.Mnu_Memory1.CheckOnClick = true;
      this.Mnu_Memory1.Image = global::Tiny8051.Properties.Resources.icon_memory_panel;
      this.Mnu_Memory1.Name = "Mnu_Memory1";
      this.Mnu_Memory1.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                  | System.Windows.Forms.Keys.D1)));
      this.Mnu_Memory1.Size = new System.Drawing.Size(271, 22);
      this.Mnu_Memory1.Text = "Memory &1";
      this.Mnu_Memory1.Click += new System.EventHandler(this.OnToggleMemory1Panel);
      // 
      // Mnu_Memory2
      // 
      this.Mnu_Memory2.CheckOnClick = true;
      this.Mnu_Memory2.Image = global::Tiny8051.Properties.Resources.icon_memory_panel;
      this.Mnu_Memory2.Name = "Mnu_Memory2";
      this.Mnu_Memory2.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                  | System.Windows.Forms.Keys.D2)));
      this.Mnu_Memory2.Size = new System.Drawing.Size(271, 22);
      this.Mnu_Memory2.Text = "Memory &2";
      this.Mnu_Memory2.Click += new System.EventHandler(this.OnToggleMemory2Panel);
      // 
      // Mnu_Memory3
      // 
      this.Mnu_Memory3.CheckOnClick = true;
      this.Mnu_Memory3.Image = global::Tiny8051.Properties.Resources.icon_memory_panel;
      this.Mnu_Memory3.Name = "Mnu_Memory3";
      this.Mnu_Memory3.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                  | System.Windows.Forms.Keys.D3)));
      this.Mnu_Memory3.Size = new System.Drawing.Size(271, 22);
      this.Mnu_Memory3.Text = "Memory &3";
      this.Mnu_Memory3.Click += new System.EventHandler(this.OnToggleMemory3Panel);
      // 
      // Mnu_Memory4
      // 
      this.Mnu_Memory4.CheckOnClick = true;
      this.Mnu_Memory4.Image = global::Tiny8051.Properties.Resources.icon_memory_panel;
      this.Mnu_Memory4.Name = "Mnu_Memory4";
      this.Mnu_Memory4.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                  | System.Windows.Forms.Keys.D4)));
      this.Mnu_Memory4.Size = new System.Drawing.Size(271, 22);
      this.Mnu_Memory4.Text = "Memory &4";
      this.Mnu_Memory4.Click += new System.EventHandler(this.OnToggleMemory4Panel);
      // 
      // Mnu_Settings
      // 
      this.Mnu_Settings.Enabled = false;
      this.Mnu_Settings.Image = global::Tiny8051.Properties.Resources.icon_properies;
      this.Mnu_Settings.Name = "Mnu_Settings";
      this.Mnu_Settings.ShortcutKeys = System.Windows.Forms.Keys.F4;
      this.Mnu_Settings.Size = new System.Drawing.Size(271, 22);
      this.Mnu_Settings.Text = "&Settings...";
      // 
      // Mnu_DebugGroup
      // 
      this.Mnu_DebugGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Mnu_StartDebugging,
            this.Mnu_StartWithoutDebugging,
            this.Mnu_DebugSep01,
            this.Mnu_Stop,
            this.Mnu_DebugSep02,
            this.Mnu_StepInto,
            this.Mnu_StepOver,
            this.Mnu_StepOut,
            this.Mnu_DebugSep03,
            this.Mnu_RunToCursor,
            this.Mnu_DebugSep04,
            this.Mnu_Restart,
            this.Mnu_DebugSep05,
            this.Mnu_TrackDebugger,
            this.Mnu_DebugSep06,
            this.Mnu_ToggleBreakpoint,
            this.Mnu_DeleteAllBreakpoints});
      this.Mnu_DebugGroup.Name = "Mnu_DebugGroup";
      this.Mnu_DebugGroup.Size = new System.Drawing.Size(54, 20);
      this.Mnu_DebugGroup.Text = "&Debug";
      // 
      // Mnu_StartDebugging
      // 
      this.Mnu_StartDebugging.Image = global::Tiny8051.Properties.Resources.icon_start;
      this.Mnu_StartDebugging.Name = "Mnu_StartDebugging";
      this.Mnu_StartDebugging.ShortcutKeys = System.Windows.Forms.Keys.F5;
      this.Mnu_StartDebugging.Size = new System.Drawing.Size(267, 22);
      this.Mnu_StartDebugging.Text = "&Start Debugging";
      this.Mnu_StartDebugging.Click += new System.EventHandler(this.OnStartWithDebugging);
      // 
      // Mnu_StartWithoutDebugging
      // 
      this.Mnu_StartWithoutDebugging.Image = global::Tiny8051.Properties.Resources.icon_run;
      this.Mnu_StartWithoutDebugging.Name = "Mnu_StartWithoutDebugging";
      this.Mnu_StartWithoutDebugging.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Control)));
      this.Mnu_StartWithoutDebugging.Size = new System.Drawing.Size(267, 22);
      this.Mnu_StartWithoutDebugging.Text = "Start Wit&hout Debugging";
      this.Mnu_StartWithoutDebugging.Click += new System.EventHandler(this.OnStartWithoutDebugging);
      // 
      // Mnu_Stop
      // 
      this.Mnu_Stop.Image = global::Tiny8051.Properties.Resources.icon_stop;
      this.Mnu_Stop.Name = "Mnu_Stop";
      this.Mnu_Stop.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Shift)));
      this.Mnu_Stop.Size = new System.Drawing.Size(267, 22);
      this.Mnu_Stop.Text = "S&top";
      this.Mnu_Stop.Click += new System.EventHandler(this.OnStop);
      // 
      // Mnu_StepInto
      // 
      this.Mnu_StepInto.Image = global::Tiny8051.Properties.Resources.icon_step_into;
      this.Mnu_StepInto.Name = "Mnu_StepInto";
      this.Mnu_StepInto.ShortcutKeys = System.Windows.Forms.Keys.F11;
      this.Mnu_StepInto.Size = new System.Drawing.Size(267, 22);
      this.Mnu_StepInto.Text = "Step &Into";
      this.Mnu_StepInto.Click += new System.EventHandler(this.OnStepInto);
      // 
      // Mnu_StepOver
      // 
      this.Mnu_StepOver.Image = global::Tiny8051.Properties.Resources.icon_step_over;
      this.Mnu_StepOver.Name = "Mnu_StepOver";
      this.Mnu_StepOver.ShortcutKeys = System.Windows.Forms.Keys.F10;
      this.Mnu_StepOver.Size = new System.Drawing.Size(267, 22);
      this.Mnu_StepOver.Text = "Step &Over";
      this.Mnu_StepOver.Click += new System.EventHandler(this.OnStepOver);
      // 
      // Mnu_StepOut
      // 
      this.Mnu_StepOut.Image = global::Tiny8051.Properties.Resources.icon_step_out;
      this.Mnu_StepOut.Name = "Mnu_StepOut";
      this.Mnu_StepOut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F11 | System.Windows.Forms.Keys.Shift)));
      this.Mnu_StepOut.Size = new System.Drawing.Size(267, 22);
      this.Mnu_StepOut.Text = "Step Out";
      this.Mnu_StepOut.Click += new System.EventHandler(this.OnStepOut);
      // 
      // Mnu_RunToCursor
      // 
      this.Mnu_RunToCursor.Image = global::Tiny8051.Properties.Resources.icon_run_to_cursor;
      this.Mnu_RunToCursor.Name = "Mnu_RunToCursor";
      this.Mnu_RunToCursor.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F10 | System.Windows.Forms.Keys.Control)));
      this.Mnu_RunToCursor.Size = new System.Drawing.Size(267, 22);
      this.Mnu_RunToCursor.Text = "Run To &Cursor";
      this.Mnu_RunToCursor.Click += new System.EventHandler(this.OnRunToCursor);
      // 
      // Mnu_Restart
      // 
      this.Mnu_Restart.Image = global::Tiny8051.Properties.Resources.icon_restart;
      this.Mnu_Restart.Name = "Mnu_Restart";
      this.Mnu_Restart.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.Mnu_Restart.Size = new System.Drawing.Size(267, 22);
      this.Mnu_Restart.Text = "&Restart";
      this.Mnu_Restart.Click += new System.EventHandler(this.OnRestart);
      // 
      // Mnu_TrackDebugger
      // 
      this.Mnu_TrackDebugger.CheckOnClick = true;
      this.Mnu_TrackDebugger.Name = "Mnu_TrackDebugger";
      this.Mnu_TrackDebugger.ShortcutKeys = System.Windows.Forms.Keys.F8;
      this.Mnu_TrackDebugger.Size = new System.Drawing.Size(267, 22);
      this.Mnu_TrackDebugger.Text = "&Track Debugger";
      // 
      // Mnu_DebugSep06
      // 
      this.Mnu_DebugSep06.Name = "Mnu_DebugSep06";
      this.Mnu_DebugSep06.Size = new System.Drawing.Size(264, 6);
      // 
      // Mnu_ToggleBreakpoint
      // 
      this.Mnu_ToggleBreakpoint.Image = global::Tiny8051.Properties.Resources.icon_hand_breakpoint;
      this.Mnu_ToggleBreakpoint.Name = "Mnu_ToggleBreakpoint";
      this.Mnu_ToggleBreakpoint.ShortcutKeys = System.Windows.Forms.Keys.F9;
      this.Mnu_ToggleBreakpoint.Size = new System.Drawing.Size(267, 22);
      this.Mnu_ToggleBreakpoint.Text = "To&ggle Breakpoint";
      this.Mnu_ToggleBreakpoint.Click += new System.EventHandler(this.OnToggleBreakpoint);
      // 
      // Mnu_DeleteAllBreakpoints
      // 
      this.Mnu_DeleteAllBreakpoints.Image = global::Tiny8051.Properties.Resources.icon_delete_all_breakpoints;
      this.Mnu_DeleteAllBreakpoints.Name = "Mnu_DeleteAllBreakpoints";
      this.Mnu_DeleteAllBreakpoints.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.Mnu_DeleteAllBreakpoints.Size = new System.Drawing.Size(267, 22);
      this.Mnu_DeleteAllBreakpoints.Text = "&Delete All Breakpoints";
      this.Mnu_DeleteAllBreakpoints.Click += new System.EventHandler(this.OnDeleteAllBreakpoints);
      // 
      // Mnu_ProcessorGroup
      // 
      this.Mnu_ProcessorGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Mnu_MemoryReset,
            this.Mnu_ProcessorSep01,
            this.Mnu_Frequency,
            this.Mnu_ProcessorSep02,
            this.Mnu_Memory,
            this.Mnu_ProcessorSep03,
            this.Mnu_HighPrecision});
      this.Mnu_ProcessorGroup.Name = "Mnu_ProcessorGroup";
      this.Mnu_ProcessorGroup.Size = new System.Drawing.Size(70, 20);
      this.Mnu_ProcessorGroup.Text = "&Processor";
      // 
      // Mnu_MemoryReset
      // 
      this.Mnu_MemoryReset.Name = "Mnu_MemoryReset";
      this.Mnu_MemoryReset.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)));
      this.Mnu_MemoryReset.Size = new System.Drawing.Size(170, 22);
      this.Mnu_MemoryReset.Text = "&Reset";
      this.Mnu_MemoryReset.Click += new System.EventHandler(this.OnResetProcessor);
      // 
      // Mnu_Frequency
      // 
      this.Mnu_Frequency.Name = "Mnu_Frequency";
      this.Mnu_Frequency.ShortcutKeys = System.Windows.Forms.Keys.F2;
      this.Mnu_Frequency.Size = new System.Drawing.Size(170, 22);
      this.Mnu_Frequency.Text = "&Frequency...";
      this.Mnu_Frequency.Click += new System.EventHandler(this.OnFrequencyChange);
      // 
      // Mnu_Memory
      // 
      this.Mnu_Memory.Enabled = false;
      this.Mnu_Memory.Name = "Mnu_Memory";
      this.Mnu_Memory.ShortcutKeys = System.Windows.Forms.Keys.F3;
      this.Mnu_Memory.Size = new System.Drawing.Size(170, 22);
      this.Mnu_Memory.Text = "&Memory...";
      // 
      // Mnu_ProcessorSep03
      // 
      this.Mnu_ProcessorSep03.Name = "Mnu_ProcessorSep03";
      this.Mnu_ProcessorSep03.Size = new System.Drawing.Size(167, 6);
      // 
      // Mnu_HighPrecision
      // 
      this.Mnu_HighPrecision.CheckOnClick = true;
      this.Mnu_HighPrecision.Name = "Mnu_HighPrecision";
      this.Mnu_HighPrecision.ShortcutKeys = System.Windows.Forms.Keys.F6;
      this.Mnu_HighPrecision.Size = new System.Drawing.Size(170, 22);
      this.Mnu_HighPrecision.Text = "&High precision";
      this.Mnu_HighPrecision.Click += new System.EventHandler(this.OnToggleHighPrecision);
      // 
      // Mnu_MemoryGroup
      // 
      this.Mnu_MemoryGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Mnu_MemoryFill,
            this.Mnu_MemoryMove});
      this.Mnu_MemoryGroup.Name = "Mnu_MemoryGroup";
      this.Mnu_MemoryGroup.Size = new System.Drawing.Size(64, 20);
      this.Mnu_MemoryGroup.Text = "&Memory";
      // 
      // Mnu_MemoryFill
      // 
      this.Mnu_MemoryFill.Name = "Mnu_MemoryFill";
      this.Mnu_MemoryFill.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control)));
      this.Mnu_MemoryFill.Size = new System.Drawing.Size(158, 22);
      this.Mnu_MemoryFill.Text = "&Fill...";
      this.Mnu_MemoryFill.Click += new System.EventHandler(this.OnFillMemory);
      // 
      // Mnu_MemoryMove
      // 
      this.Mnu_MemoryMove.Name = "Mnu_MemoryMove";
      this.Mnu_MemoryMove.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control)));
      this.Mnu_MemoryMove.Size = new System.Drawing.Size(158, 22);
      this.Mnu_MemoryMove.Text = "&Move...";
      this.Mnu_MemoryMove.Click += new System.EventHandler(this.OnMoveMemory);
      // 
      // Mnu_HelpGroup
      // 
      this.Mnu_HelpGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Mnu_About});
      this.Mnu_HelpGroup.Name = "Mnu_HelpGroup";
      this.Mnu_HelpGroup.Size = new System.Drawing.Size(44, 20);
      this.Mnu_HelpGroup.Text = "&Help";
      // 
      // Mnu_About
      // 
      this.Mnu_About.Name = "Mnu_About";
      this.Mnu_About.Size = new System.Drawing.Size(116, 22);
      this.Mnu_About.Text = "&About...";
      this.Mnu_About.Click += new System.EventHandler(this.OnAboutDialog);
      // 
      // StatusBar
      // 
      this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Stat_Status,
            this.Stat_PC,
            this.Stat_Cycles,
            this.Stat_Time,
            this.Stat_Precision,
            this.Stat_Frequency});
      this.StatusBar.Location = new System.Drawing.Point(0, 624);
      this.StatusBar.Name = "StatusBar";
      this.StatusBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
      this.StatusBar.Size = new System.Drawing.Size(896, 22);
      this.StatusBar.TabIndex = 1;
      this.StatusBar.Text = "Status";
      // 
      // Stat_Status
      // 
      this.Stat_Status.Name = "Stat_Status";
      this.Stat_Status.Size = new System.Drawing.Size(429, 17);
      this.Stat_Status.Spring = true;
      this.Stat_Status.Text = "Status";
      this.Stat_Status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // Stat_PC
      // 
      this.Stat_PC.AutoSize = false;
      this.Stat_PC.Name = "Stat_PC";
      this.Stat_PC.Size = new System.Drawing.Size(70, 17);
      this.Stat_PC.Text = "PC: 0";
      this.Stat_PC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // Stat_Cycles
      // 
      this.Stat_Cycles.AutoSize = false;
      this.Stat_Cycles.Name = "Stat_Cycles";
      this.Stat_Cycles.Size = new System.Drawing.Size(157, 17);
      this.Stat_Cycles.Text = "Cycles: 0";
      this.Stat_Cycles.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // Stat_Time
      // 
      this.Stat_Time.AutoSize = false;
      this.Stat_Time.Name = "Stat_Time";
      this.Stat_Time.Size = new System.Drawing.Size(132, 17);
      this.Stat_Time.Text = "TIme: 0 ms";
      this.Stat_Time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // Stat_Precision
      // 
      this.Stat_Precision.AutoSize = false;
      this.Stat_Precision.Margin = new System.Windows.Forms.Padding(0, 3, 8, 2);
      this.Stat_Precision.Name = "Stat_Precision";
      this.Stat_Precision.Size = new System.Drawing.Size(113, 17);
      this.Stat_Precision.Text = "High precision";
      // 
      // Stat_Frequency
      // 
      this.Stat_Frequency.Name = "Stat_Frequency";
      this.Stat_Frequency.Size = new System.Drawing.Size(91, 17);
      this.Stat_Frequency.Text = "Frequency: 0 Hz";
      // 
      // Dlg_OpenFile
      // 
      this.Dlg_OpenFile.Filter = "All known files|*.hex;*.bin|Intel Hex Files (*.hex)|*.hex|Binary files (*.bin)|*.bin|All files|*.*";
      // 
      // ToolBarContainer
      // 
      // 
      // ToolBarContainer.BottomToolStripPanel
      // 
      this.ToolBarContainer.BottomToolStripPanelVisible = false;
      this.ToolBarContainer.ContentPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
      this.ToolBarContainer.ContentPanel.Size = new System.Drawing.Size(896, 575);
      this.ToolBarContainer.Dock = System.Windows.Forms.DockStyle.Fill;
      // 
      // ToolBarContainer.LeftToolStripPanel
      // 
      this.ToolBarContainer.LeftToolStripPanelVisible = false;
      this.ToolBarContainer.Location = new System.Drawing.Point(0, 24);
      this.ToolBarContainer.Name = "ToolBarContainer";
      // 
      // ToolBarContainer.RightToolStripPanel
      // 
      this.ToolBarContainer.RightToolStripPanelVisible = false;
      this.ToolBarContainer.Size = new System.Drawing.Size(896, 600);
      this.ToolBarContainer.TabIndex = 2;
      this.ToolBarContainer.Text = "ToolBarContainer";
      // 
      // ToolBarContainer.TopToolStripPanel
      // 
      this.ToolBarContainer.TopToolStripPanel.Controls.Add(this.ToolBar);
      // 
      // ToolBar
      // 
      this.ToolBar.Dock = System.Windows.Forms.DockStyle.None;
      this.ToolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.ToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Btn_Load,
            this.ToolBarSep01,
            this.Btn_StartWithoutDebugging,
            this.ToolBarSep02,
            this.Btn_StartDebugging,
            this.Btn_Stop,
            this.Btn_Restart,
            this.ToolBarSep03,
            this.Btn_ShowNextStatement,
            this.Btn_StepInto,
            this.Btn_StepOver,
            this.Btn_RunToCursor,
            this.Btn_StepOut,
            this.ToolBarSep04,
            this.Btn_ToggleBreakpoint,
            this.Btn_DeleteAllBreakpoints});
      this.ToolBar.Location = new System.Drawing.Point(3, 0);
      this.ToolBar.Name = "ToolBar";
      this.ToolBar.Size = new System.Drawing.Size(303, 25);
      this.ToolBar.TabIndex = 0;
      // 
      // Btn_Load
      // 
      this.Btn_Load.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.Btn_Load.Image = global::Tiny8051.Properties.Resources.icon_load;
      this.Btn_Load.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.Btn_Load.Name = "Btn_Load";
      this.Btn_Load.Size = new System.Drawing.Size(23, 22);
      this.Btn_Load.Text = "&Load...";
      this.Btn_Load.Click += new System.EventHandler(this.OnLoad);
      // 
      // Btn_StartWithoutDebugging
      // 
      this.Btn_StartWithoutDebugging.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.Btn_StartWithoutDebugging.Image = global::Tiny8051.Properties.Resources.icon_run;
      this.Btn_StartWithoutDebugging.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.Btn_StartWithoutDebugging.Name = "Btn_StartWithoutDebugging";
      this.Btn_StartWithoutDebugging.Size = new System.Drawing.Size(23, 22);
      this.Btn_StartWithoutDebugging.Text = "Start Wit&hout Debugging";
      this.Btn_StartWithoutDebugging.Click += new System.EventHandler(this.OnStartWithoutDebugging);
      // 
      // Btn_StartDebugging
      // 
      this.Btn_StartDebugging.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.Btn_StartDebugging.Image = global::Tiny8051.Properties.Resources.icon_start;
      this.Btn_StartDebugging.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.Btn_StartDebugging.Name = "Btn_StartDebugging";
      this.Btn_StartDebugging.Size = new System.Drawing.Size(23, 22);
      this.Btn_StartDebugging.Text = "&Start Debugging";
      this.Btn_StartDebugging.Click += new System.EventHandler(this.OnStartWithDebugging);
      // 
      // Btn_Stop
      // 
      this.Btn_Stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.Btn_Stop.Image = global::Tiny8051.Properties.Resources.icon_stop;
      this.Btn_Stop.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.Btn_Stop.Name = "Btn_Stop";
      this.Btn_Stop.Size = new System.Drawing.Size(23, 22);
      this.Btn_Stop.Text = "S&top";
      this.Btn_Stop.Click += new System.EventHandler(this.OnStop);
      // 
      // Btn_Restart
      // 
      this.Btn_Restart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.Btn_Restart.Image = global::Tiny8051.Properties.Resources.icon_restart;
      this.Btn_Restart.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.Btn_Restart.Name = "Btn_Restart";
      this.Btn_Restart.Size = new System.Drawing.Size(23, 22);
      this.Btn_Restart.Text = "&Restart";
      this.Btn_Restart.Click += new System.EventHandler(this.OnRestart);
      // 
      // Btn_ShowNextStatement
      // 
      this.Btn_ShowNextStatement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.Btn_ShowNextStatement.Image = global::Tiny8051.Properties.Resources.icon_show_point;
      this.Btn_ShowNextStatement.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.Btn_ShowNextStatement.Name = "Btn_ShowNextStatement";
      this.Btn_ShowNextStatement.Size = new System.Drawing.Size(23, 22);
      this.Btn_ShowNextStatement.Text = "Show &Next Statement";
      this.Btn_ShowNextStatement.Click += new System.EventHandler(this.OnShowNextStatement);
      // 
      // Btn_StepInto
      // 
      this.Btn_StepInto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.Btn_StepInto.Image = global::Tiny8051.Properties.Resources.icon_step_into;
      this.Btn_StepInto.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.Btn_StepInto.Name = "Btn_StepInto";
      this.Btn_StepInto.Size = new System.Drawing.Size(23, 22);
      this.Btn_StepInto.Text = "Step &Into";
      this.Btn_StepInto.Click += new System.EventHandler(this.OnStepInto);
      // 
      // Btn_StepOver
      // 
      this.Btn_StepOver.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.Btn_StepOver.Image = global::Tiny8051.Properties.Resources.icon_step_over;
      this.Btn_StepOver.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.Btn_StepOver.Name = "Btn_StepOver";
      this.Btn_StepOver.Size = new System.Drawing.Size(23, 22);
      this.Btn_StepOver.Text = "Step &Over";
      this.Btn_StepOver.Click += new System.EventHandler(this.OnStepOver);
      // 
      // Btn_RunToCursor
      // 
      this.Btn_RunToCursor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.Btn_RunToCursor.Image = global::Tiny8051.Properties.Resources.icon_run_to_cursor;
      this.Btn_RunToCursor.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.Btn_RunToCursor.Name = "Btn_RunToCursor";
      this.Btn_RunToCursor.Size = new System.Drawing.Size(23, 22);
      this.Btn_RunToCursor.Text = "Run To &Cursor";
      this.Btn_RunToCursor.Click += new System.EventHandler(this.OnRunToCursor);
      // 
      // Btn_StepOut
      // 
      this.Btn_StepOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.Btn_StepOut.Image = global::Tiny8051.Properties.Resources.icon_step_out;
      this.Btn_StepOut.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.Btn_StepOut.Name = "Btn_StepOut";
      this.Btn_StepOut.Size = new System.Drawing.Size(23, 22);
      this.Btn_StepOut.Text = "Step Ou&t";
      this.Btn_StepOut.Click += new System.EventHandler(this.OnStepOut);
      // 
      // Btn_ToggleBreakpoint
      // 
      this.Btn_ToggleBreakpoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.Btn_ToggleBreakpoint.Image = global::Tiny8051.Properties.Resources.icon_hand_breakpoint;
      this.Btn_ToggleBreakpoint.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.Btn_ToggleBreakpoint.Name = "Btn_ToggleBreakpoint";
      this.Btn_ToggleBreakpoint.Size = new System.Drawing.Size(23, 22);
      this.Btn_ToggleBreakpoint.Text = "To&ggle Breakpoint";
      this.Btn_ToggleBreakpoint.Click += new System.EventHandler(this.OnToggleBreakpoint);
      // 
      // Btn_DeleteAllBreakpoints
      // 
      this.Btn_DeleteAllBreakpoints.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.Btn_DeleteAllBreakpoints.Image = global::Tiny8051.Properties.Resources.icon_delete_all_breakpoints;
      this.Btn_DeleteAllBreakpoints.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.Btn_DeleteAllBreakpoints.Name = "Btn_DeleteAllBreakpoints";
      this.Btn_DeleteAllBreakpoints.Size = new System.Drawing.Size(23, 22);
      this.Btn_DeleteAllBreakpoints.Text = "&Delete All Breakpoints";
      this.Btn_DeleteAllBreakpoints.Click += new System.EventHandler(this.OnDeleteAllBreakpoints);
      // 
      // Mnu_ViewSep01
      // 
      this.Mnu_ViewSep01.Name = "Mnu_ViewSep01";
      this.Mnu_ViewSep01.Size = new System.Drawing.Size(268, 6);
      // 
      // Mnu_ViewSep02
      // 
      this.Mnu_ViewSep02.Name = "Mnu_ViewSep02";
      this.Mnu_ViewSep02.Size = new System.Drawing.Size(268, 6);
      // 
      // Mnu_ViewSep03
      // 
      this.Mnu_ViewSep03.Name = "Mnu_ViewSep03";
      this.Mnu_ViewSep03.Size = new System.Drawing.Size(268, 6);
      // 
      // ToolBarSep02
      // 
      this.ToolBarSep02.Name = "ToolBarSep02";
      this.ToolBarSep02.Size = new System.Drawing.Size(6, 25);
      // 
      // ToolBarSep03
      // 
      this.ToolBarSep03.Name = "ToolBarSep03";
      this.ToolBarSep03.Size = new System.Drawing.Size(6, 25);
      // 
      // ToolBarSep01
      // 
      this.ToolBarSep01.Name = "ToolBarSep01";
      this.ToolBarSep01.Size = new System.Drawing.Size(6, 25);
      // 
      // ToolBarSep04
      // 
      this.ToolBarSep04.Name = "ToolBarSep04";
      this.ToolBarSep04.Size = new System.Drawing.Size(6, 25);
      // 
      // Mnu_ViewSep04
      // 
      this.Mnu_ViewSep04.Name = "Mnu_ViewSep04";
      this.Mnu_ViewSep04.Size = new System.Drawing.Size(268, 6);
      // 
      // Main
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(896, 646);
      this.Controls.Add(this.ToolBarContainer);
      this.Controls.Add(this.StatusBar);
      this.Controls.Add(this.MenuBar);
      this.DoubleBuffered = true;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.MenuBar;
      this.Name = "Main";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Tiny 8051 Microcontroller Simulator";
      this.Deactivate += new System.EventHandler(this.OnSuspendDebugger);
      this.ResizeBegin += new System.EventHandler(this.OnSuspendDebugger);
      this.Activated += new System.EventHandler(this.OnResumeDebugger);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosed);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
      this.ResizeEnd += new System.EventHandler(this.OnResumeDebugger);
      this.MenuBar.ResumeLayout(false);
      this.MenuBar.PerformLayout();
      this.StatusBar.ResumeLayout(false);
      this.StatusBar.PerformLayout();
      this.ToolBarContainer.TopToolStripPanel.ResumeLayout(false);
      this.ToolBarContainer.TopToolStripPanel.PerformLayout();
      this.ToolBarContainer.ResumeLayout(false);
      this.ToolBarContainer.PerformLayout();
      this.ToolBar.ResumeLayout(false);
      this.ToolBar.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion // Windows Forms Designer generated code
    #endregion

  }

  #endregion // Main Window class
  
}
