/*
 * Drives the main window as a user would, through the helpers of UserInput: Open builds and shows
 * Main with the given arguments, MenuItem and Find reach its menus and child controls, and each
 * test closes the window when done. The tests check four things: loading a hex file and running it
 * to a breakpoint, File > Exit ending the message loop, View menu items showing and hiding panels,
 * and the layout of the docked panels. The last two tests create dialogs directly, without the
 * main window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Tiny8051.Controls;
using Tiny8051.Dialogs;
using Xunit;
using static Tiny8051.Tests.UserInput;
using Mcu = Tiny8051.Mcu8051.Mcu8051;

namespace Tiny8051.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so the windows of these tests
    /// never exist at the same time.
    /// </summary>
    [Collection("Main window")]
    public class MainWindowTests
    {
        /// <summary>
        /// Converts to screen coordinates so that panels with different parents can be compared in
        /// one coordinate space.
        /// </summary>
        private static Rectangle OnScreen(Control c)
        {
            return c.RectangleToScreen(c.ClientRectangle);
        }

        [Fact]
        public void HexFileFromTheCommandLineLoadsAndRunsToABreakpoint()
        {
            // The hex file path is the only argument, as if given on the command line; the two
            // code bytes show that the file was loaded.
            Main main = Open(new string[] { HexFile });
            Assert.Equal(0x74, main.Processor.Code[0]);
            Assert.Equal(0x22, main.Processor.Code[0x22]);

            main.Debugger.ToggleBreakpoint(0x13);
            main.Debugger.RunWithDebugging();
            // Polls for up to ten seconds, pumping messages so the debugger can run and stop. If
            // the limit passes, the loop ends and the PC assertion below fails rather than hanging
            // the test.
            DateTime limit = DateTime.Now.AddSeconds(10);
            while (main.Processor.PC != 0x13 && DateTime.Now < limit)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Handles the messages left over from the stop before the window closes.
            Application.DoEvents();
            main.Close();

            // The processor object outlives the closed window, so its state can still be read
            // here.
            Mcu mcu = main.Processor;
            Assert.Equal(0x13, mcu.PC);
            Assert.Equal(0x62, mcu.IData[0x40]);
            Assert.Equal(0x0F, mcu.ACC);
            Assert.Equal(0, mcu.ActiveBank[2]);
            Assert.Equal(0x0F, mcu.XData[0x1234]);
            Assert.Equal(0x07, mcu.SP);
            Assert.Equal(45, mcu.Cycles);
        }

        [Fact]
        public void ExitFromTheMenuEndsTheProgramsMessageLoop()
        {
            // As Program.Main starts it, ten times: a tick of the closing debugger kept the loop alive in some exits.
            for (int run = 0; run < 10; run++)
            {
                // Each run has its own STA thread with its own message loop, as Windows Forms
                // needs. Application.Run returns only when that loop ends.
                Thread program = new Thread(() =>
                {
                    Main main = new Main(new string[] { HexFile });
                    System.Windows.Forms.Timer click = new System.Windows.Forms.Timer { Interval = 200 };
                    // Disposing the timer first makes the tick fire once; Activate brings the
                    // window forward before the Exit click.
                    click.Tick += (sender, e) => { click.Dispose(); main.Activate(); MenuItem(main, "Mnu_Exit").PerformClick(); };
                    click.Start();
                    Application.Run(main);
                });
                // A background thread keeps a loop that never ends from holding the test process
                // open.
                program.IsBackground = true;
                program.SetApartmentState(ApartmentState.STA);
                program.Start();
                // Join returns false after 10000 ms, which is what marks a run as still looping.
                Assert.True(program.Join(10000), "the program still runs after File > Exit");
            }
        }

        [Fact]
        public void ViewMenuHidesAndShowsPanelsAndItsCheckMarksFollow()
        {
            Main main = Open(new string[0]);
            try
            {
                ToolStripMenuItem item = MenuItem(main, "Mnu_SFRRegisters");
                SFRRegisters panel = Find<SFRRegisters>(main)[0];
                Assert.True(item.Checked && panel.Visible);
                item.PerformClick();
                Assert.False(item.Checked || panel.Visible);
                item.PerformClick();
                Assert.True(item.Checked && panel.Visible);

                // Memory 3 starts hidden and opens in a floating window; closing it hides it.
                item = MenuItem(main, "Mnu_Memory3");
                Assert.False(item.Checked);
                item.PerformClick();
                // The floating window is one of Main's owned forms and is found by its caption.
                Form floating = Array.Find(main.OwnedForms, f => f.Text == "Memory 3");
                Assert.True(item.Checked && floating.Visible);
                // The closed Form object is kept, so its Visible value can still be checked
                // afterwards.
                floating.Close();
                Assert.False(item.Checked || floating.Visible);
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void DockedPanelsSitBetweenTheBarsAndTheDisassembler()
        {
            Main main = Open(new string[0]);
            try
            {
                Rectangle menu = OnScreen(main.MainMenuStrip);
                Rectangle status = OnScreen(Find<StatusStrip>(main)[0]);
                Rectangle center = OnScreen(Find<Disassembler>(main)[0]);
                Rectangle sfr = OnScreen(Find<SFRRegisters>(main)[0]);
                Rectangle pins = OnScreen(Find<ExternalPinsControl>(main)[0]);
                List<Memory> memories = Find<Memory>(main);
                Rectangle memory1 = OnScreen(memories[0]);
                Rectangle memory2 = OnScreen(memories[1]);

                // The expected layout: SFR panel left of the disassembler, pins panel right of it,
                // both memory panels side by side below it and above the status bar.
                Assert.True(sfr.Top >= menu.Bottom && sfr.Right <= center.Left);
                Assert.True(pins.Left >= center.Right && pins.Bottom <= status.Top);
                Assert.True(memory1.Top >= center.Bottom && memory1.Bottom <= status.Top);
                Assert.True(memory2.Left >= memory1.Right && memory2.Top == memory1.Top);
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void AboutShowsTheVersionAndTheAboutText()
        {
            using (AboutDialog about = new AboutDialog())
            {
                Assert.Contains(Find<Label>(about), l => l.Text.EndsWith(" v0.7.4"));
                string text = Find<RichTextBox>(about)[0].Text;
                Assert.StartsWith("Tiny8051 simulator v0.7.4", text);
                Assert.Contains("Features:", text);
            }
        }

        [Fact]
        public void EachDialogOfTheMenusOpensWithItsIcon()
        {
            Mcu mcu = new Mcu();
            LoadBinaryDialog load = new LoadBinaryDialog();
            load.FileSize = 16;
            load.Processor = mcu;
            Form[] dialogs =
            {
                new ShowAddressDialog(), load, new FillMemoryDialog(), new MoveMemoryDialog(mcu),
                new FrequencyDialog(), new EditDataValueDialog(), new AboutDialog()
            };
            // None of the dialogs is shown, so each is disposed right after its icon check.
            foreach (Form dialog in dialogs)
            {
                Assert.NotNull(dialog.Icon);
                dialog.Dispose();
            }
        }
    }
}
