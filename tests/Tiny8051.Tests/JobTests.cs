/*
 * Opens the main window with given command-line arguments and does jobs on it as a user would:
 * menu clicks, dialog fields, mouse clicks and wheel turns. It then checks the processor's
 * memories and registers, the debugger and the status bar. Handlers passed in order to Open or
 * Answering answer each dialog that a job brings up. Wait keeps the message loop running so timed
 * refreshes take place. Each test closes the window in finally and deletes any temporary file.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Tiny8051.Controls;
using Xunit;
using static Tiny8051.Tests.UserInput;

namespace Tiny8051.Tests
{
    /// <summary>
    /// The jobs of the menus, dialogs and panels, done on the main window as a user does them.
    /// </summary>
    [Collection("Main window")]
    public class JobTests
    {
        /// <summary>
        /// Waits in wall-clock time and pumps the UI message queue with Application.DoEvents every
        /// 10 ms. This lets timer-driven refreshes run during the wait, which a plain Sleep would
        /// block.
        /// </summary>
        private static void Wait(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void LoadBinaryDialogPutsTheFileWhereItSaysAndRefusesAStartOutsideTheMemory()
        {
            // A temporary file with a unique name and bytes 01h to 05h is opened as a command-line
            // argument. The handler then fills the load dialog, where 40 is read as 40h.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bin");
            File.WriteAllBytes(file, new byte[] { 1, 2, 3, 4, 5 });
            Main main = null;
            try
            {
                main = Open(new string[] { file }, dialog =>
                {
                    Named<RadioButton>(dialog, "InternalRadio").Checked = true;
                    Type(dialog, "DestAddressBox", "40");
                    Press("Btn_Ok")(dialog);
                });
                // Reading from 3Fh to 45h shows the five bytes at 40h to 44h, with both neighbours
                // left at 0.
                Assert.Equal(new byte[] { 0, 1, 2, 3, 4, 5, 0 }, Bytes(main.Processor.IData, 0x3F, 7));
                main.Close();

                // Start 100h in the 256 bytes of internal memory: refused, and Cancel loads nothing.
                main = Open(new string[] { file }, dialog =>
                {
                    Named<RadioButton>(dialog, "InternalRadio").Checked = true;
                    Type(dialog, "DestAddressBox", "100");
                    Press("Btn_Ok")(dialog);
                }, Press("OK"), Press("Btn_Cancel"));
                Assert.Equal(new byte[5], Bytes(main.Processor.IData, 0x40, 5));
                main.Close();

                // Cancel with text that is no address closes at once and loads nothing.
                main = Open(new string[] { file }, dialog =>
                {
                    // Focus is in the box holding ZZ and only one handler is given, so Cancel must
                    // close the dialog without raising any message about the text.
                    Named<TextBox>(dialog, "DestAddressBox").Focus();
                    Named<TextBox>(dialog, "DestAddressBox").Text = "ZZ";
                    Press("Btn_Cancel")(dialog);
                });
                Assert.Equal(new byte[5], Bytes(main.Processor.Code, 0, 5));
            }
            finally
            {
                main.Close();
                File.Delete(file);
            }
        }

        /// <summary>
        /// Copies count bytes from start through the memory's indexer into an array, so a memory
        /// range can be compared with Assert.Equal.
        /// </summary>
        private static byte[] Bytes(Mcu8051.MemoryIndexer memory, int start, int count)
        {
            byte[] bytes = new byte[count];
            for (int i = 0; i < count; i++)
                bytes[i] = memory[start + i];
            return bytes;
        }

        [Fact]
        public void HexFileWithABadChecksumLeavesCodeMemoryAsItWas()
        {
            // A good record at 0000h, then a record whose checksum is wrong.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".hex");
            // The second record's bytes 02 00 02 00 24 37 sum to 5Fh, whose checksum would be A1h,
            // so A0h is one off.
            File.WriteAllText(file, ":02000000742565\n:020002002437A0\n:00000001FF\n");
            Main main = null;
            try
            {
                main = Open(new string[] { file }, Press("OK"));
                // Code[0] is still 0 although the first record was valid, so nothing of the file
                // is kept once a record fails. The OK handler answers the error message.
                Assert.Equal(0, main.Processor.Code[0]);
            }
            finally
            {
                main.Close();
                File.Delete(file);
            }
        }

        [Fact]
        public void ShowAddressAndShowNextStatementMoveTheDisassembler()
        {
            Main main = Open(new string[] { HexFile });
            try
            {
                Disassembler view = Find<Disassembler>(main)[0];
                // One step runs the 2-byte instruction at 0000h and leaves PC at 0002h for Show
                // Next Statement.
                main.Processor.Step();
                Answering(MenuItem(main, "Mnu_ShowAddress").PerformClick, dialog =>
                {
                    // 12G4 is no hexadecimal address. The next handlers answer its error message
                    // with OK and then enter 1234 in the dialog shown again.
                    Type(dialog, "AddressBox", "12G4");
                    Press("Btn_OK")(dialog);
                }, Press("OK"), dialog =>
                {
                    Type(dialog, "AddressBox", "1234");
                    Press("Btn_OK")(dialog);
                });
                Assert.Equal(0x1234, view.SelectedAddress);

                MenuItem(main, "Mnu_ShowNextStatement").PerformClick();
                Assert.Equal(0x0002, view.SelectedAddress);

                // The last byte holds an LJMP whose operands would lie past the end.
                main.Processor.Code[0xFFFF] = 0x02;
                // Showing FFFFh must still select that address rather than fail on the cut-off
                // instruction.
                Answering(MenuItem(main, "Mnu_ShowAddress").PerformClick, dialog =>
                {
                    Type(dialog, "AddressBox", "FFFF");
                    Press("Btn_OK")(dialog);
                });
                Assert.Equal(0xFFFF, view.SelectedAddress);

                // The listing takes an AJMP at 07FEh into the page of the next instruction.
                main.Processor.Code[0x7FE] = 0x01;
                main.Processor.Code[0x7FF] = 0x10;
                view.ShowAddress(0x7FE);
                // The private m_rows field is read by reflection. Row 0 is the row that
                // ShowAddress put at 07FEh.
                Disassembler.Row row = ((Disassembler.Row[])typeof(Disassembler)
                    .GetField("m_rows", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view))[0];
                // The next instruction starts at 0800h, so the target keeps that page and takes
                // low bits 010h: 0810h.
                Assert.Equal("ajmp 0810", row.Mnemonic);
                Assert.Equal(0x0810, row.Description.Arguments[0].Value);
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void TrackDebuggerMakesTheViewFollowThePCWhileRunning()
        {
            // The program ends in SJMP $ at 0013h.
            Main main = Open(new string[] { HexFile });
            try
            {
                Disassembler view = Find<Disassembler>(main)[0];
                MenuItem(main, "Mnu_StartWithoutDebugging").PerformClick();
                Wait(1000);
                Assert.Equal(0x0000, view.SelectedAddress);

                MenuItem(main, "Mnu_TrackDebugger").PerformClick();
                Wait(1000);
                // Without tracking, a second of free running left the selection at 0000h. With
                // Track Debugger on, the view reaches the loop at 0013h within a second.
                Assert.Equal(0x0013, view.SelectedAddress);
                MenuItem(main, "Mnu_Stop").PerformClick();
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void BreakpointsAreToggledAtTheSelectedLineAndAllDeleted()
        {
            Main main = Open(new string[] { HexFile });
            try
            {
                MenuItem(main, "Mnu_ToggleBreakpoint").PerformClick();
                // One breakpoint comes from the menu at the selected row and one directly at
                // 0013h, giving two.
                main.Debugger.ToggleBreakpoint(0x13);
                Assert.Equal(2, main.Debugger.Breakpoints.Count);

                MenuItem(main, "Mnu_DeleteAllBreakpoints").PerformClick();
                Assert.Empty(main.Debugger.Breakpoints);

                // Select the third row (rows of 16 below a header of 18), scroll one wheel notch:
                // the breakpoint goes where the selected row now points.
                ushort[] rows = { 0x00, 0x02, 0x04, 0x05, 0x07, 0x09, 0x0A, 0x0D, 0x0F, 0x12, 0x13 };
                Disassembler view = Find<Disassembler>(main)[0];
                // y = 18 + 2 * 16 + 8 = 58 is the middle of row index 2, address 04h.
                MouseClick(view, 30, 18 + 2 * 16 + 8);
                Wheel(view, -120);
                MenuItem(main, "Mnu_ToggleBreakpoint").PerformClick();
                // A wheel delta of -120 is one notch down, scrolling
                // SystemInformation.MouseWheelScrollLines rows. With 3 lines per notch, the
                // selected row shows rows[5], 09h.
                Assert.Equal(new object[] { rows[SystemInformation.MouseWheelScrollLines + 2] }, main.Debugger.Breakpoints.ToArray());
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void ResetClearsTheMemoriesAndRestartsOnlyOnYes()
        {
            Main main = Open(new string[] { HexFile });
            try
            {
                Mcu8051.Mcu8051 mcu = main.Processor;
                mcu.IData[0x30] = 0x11;
                mcu.XData[0x1234] = 0x22;
                mcu.Step();
                // Answering No changes nothing: code 74h, both test bytes, PC 2 and the one cycle
                // of the step all remain.
                Answering(MenuItem(main, "Mnu_MemoryReset").PerformClick, Press("No"));
                Assert.Equal(new int[] { 0x74, 0x11, 0x22, 2, 1 }, new int[] { mcu.Code[0], mcu.IData[0x30], mcu.XData[0x1234], mcu.PC, (int)mcu.Cycles });

                Answering(MenuItem(main, "Mnu_MemoryReset").PerformClick, Press("Yes"));
                // Yes clears code, internal and external memory and resets the processor, which
                // also puts SP back at 07h.
                Assert.Equal(new int[] { 0, 0, 0, 0, 0 }, new int[] { mcu.Code[0], mcu.IData[0x30], mcu.XData[0x1234], mcu.PC, (int)mcu.Cycles });
                Assert.Equal(0x07, mcu.SP);
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void FrequencyAndPrecisionReachTheDebuggerAndTheStatusBar()
        {
            Main main = Open(new string[] { HexFile });
            try
            {
                // One machine cycle; a processor frequency of 1 MHz is an oscillator of 12 MHz.
                main.Processor.Step();
                Answering(MenuItem(main, "Mnu_Frequency").PerformClick, dialog =>
                {
                    Named<ComboBox>(dialog, "SrcType").SelectedIndex = 1;
                    Named<NumericUpDown>(dialog, "FreqBox").Value = 1000000;
                    Press("Btn_Ok")(dialog);
                });
                Assert.Equal(12000000m, Math.Round(main.Debugger.Frequency, 6));
                Assert.Equal("Frequency: 1 MHz", StatusText(main, "Stat_Frequency"));
                // The step's one machine cycle at 1 MHz gives 1 us.
                Assert.Equal("Time: 1 us", StatusText(main, "Stat_Time"));

                // High precision starts on, so the first click turns it off and the second click
                // turns it on again.
                MenuItem(main, "Mnu_HighPrecision").PerformClick();
                Assert.False(main.Debugger.HighPrecision);
                Assert.Equal("Low precision", StatusText(main, "Stat_Precision"));
                MenuItem(main, "Mnu_HighPrecision").PerformClick();
                Assert.True(main.Debugger.HighPrecision);
                Assert.Equal("High precision", StatusText(main, "Stat_Precision"));
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void FillAndMoveChangeTheMemoriesTheirDialogsName()
        {
            Main main = Open(new string[] { HexFile });
            try
            {
                Mcu8051.Mcu8051 mcu = main.Processor;
                Answering(MenuItem(main, "Mnu_MemoryFill").PerformClick, dialog =>
                {
                    Named<RadioButton>(dialog, "InternalRadio").PerformClick();
                    Type(dialog, "Edt_Start", "10");
                    Type(dialog, "Edt_Size", "20");
                    Type(dialog, "Edt_Filler", "AA");
                    Press("Btn_Ok")(dialog);
                });
                // Start 10h and size 20h fill 10h to 2Fh. The bytes at 0Fh and 30h show the fill
                // stops at both ends.
                Assert.Equal(new byte[] { 0, 0xAA, 0xAA, 0 }, new byte[] { mcu.IData[0x0F], mcu.IData[0x10], mcu.IData[0x2F], mcu.IData[0x30] });

                // 20h bytes of code to internal F0h do not fit: Yes copies the 10h that do.
                Answering(MenuItem(main, "Mnu_MemoryMove").PerformClick, dialog =>
                {
                    Named<ComboBox>(dialog, "Cmb_Dest").SelectedIndex = 1;
                    Type(dialog, "Edt_DestAddr", "F0");
                    Type(dialog, "Edt_Size", "20");
                    Press("Btn_Ok")(dialog);
                }, Press("Yes"));
                Assert.Equal(Bytes(mcu.Code, 0, 0x10), Bytes(mcu.IData, 0xF0, 0x10));
                // B is the SFR at F0h, so the first copied code byte, 74h, lands in it.
                Assert.Equal(0x74, mcu.B);

                // Up by one inside the same memory: each byte is read before it is overwritten.
                Answering(MenuItem(main, "Mnu_MemoryMove").PerformClick, dialog =>
                {
                    Type(dialog, "Edt_DestAddr", "1");
                    Type(dialog, "Edt_Size", "4");
                    Press("Btn_Ok")(dialog);
                });
                // Code bytes 74 25 24 37 at 0 to 3 move to 1 to 4, and byte 5 keeps F5h. A forward
                // byte-by-byte copy would have left 74h in all of 1 to 4.
                Assert.Equal(new byte[] { 0x74, 0x74, 0x25, 0x24, 0x37, 0xF5 }, Bytes(mcu.Code, 0, 6));
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void EditingAValueInThePanelsWritesTheProcessor()
        {
            Main main = Open(new string[0]);
            try
            {
                Mcu8051.Mcu8051 mcu = main.Processor;
                SFRRegisters sfr = Find<SFRRegisters>(main)[0];
                // Rows of 18 pixels below a header of 16 and a margin of 3: ACC is row 1, DPTR row 3.
                Answering(() => DoubleClick(sfr, 20, 19 + 18 + 9), NewValue("5A"));
                Assert.Equal(0x5A, mcu.ACC);
                Answering(() => DoubleClick(sfr, 20, 19 + 3 * 18 + 9), NewValue("1234"));
                Assert.Equal(0x1234, mcu.DPTR);

                // R2 of the active bank 1; the bank row comes first.
                mcu.PSW = Mcu8051.PSW.RS0;
                // RS0 selects bank 1 at 08h. After the bank, R0 and R1 rows, row 3 is R2 at 08h +
                // 2 = 0Ah. The panel used is the RegistersPanel that is not an SFRRegisters.
                Answering(() => DoubleClick(Find<RegistersPanel>(main).Find(p => !(p is SFRRegisters)), 20, 19 + 3 * 18 + 9), NewValue("77"));
                Assert.Equal(0x77, mcu.IData[0x0A]);

                // Internal memory, address 10h: row 2 of 8 bytes, first byte after the address field.
                Memory memory = Find<Memory>(main)[0];
                Named<ComboBox>(memory, "Cmb_MemoryType").SelectedIndex = 1;
                // x = 58 + 3 + 4 lands in the first byte column. y = 16 + 2 * 18 + 9 is row 2,
                // which holds address 2 * 8 = 10h.
                Answering(() => DoubleClick(Named<Control>(memory, "Cmn_Data"), 58 + 3 + 4, 16 + 2 * 18 + 9), NewValue("C3"));
                Assert.Equal(0xC3, mcu.IData[0x10]);
            }
            finally
            {
                main.Close();
            }
        }

        /// <summary>
        /// Returns a dialog handler that types the text into Edt_New and presses OK, for the value
        /// dialogs opened by a double click.
        /// </summary>
        private static Action<Form> NewValue(string text)
        {
            return dialog =>
            {
                Type(dialog, "Edt_New", text);
                Press("Btn_OK")(dialog);
            };
        }

        [Fact]
        public void ExternalPinsSetTheProcessorsPinsAndFollowThem()
        {
            // 0000: SETB P3.2 (INT0)
            Main main = Open(new string[0]);
            try
            {
                Mcu8051.Mcu8051 mcu = main.Processor;
                mcu.Code[0] = 0xD2;
                mcu.Code[1] = 0xB2;
                ExternalPinsControl pins = Find<ExternalPinsControl>(main)[0];
                CheckBox int0 = Named<CheckBox>(pins, "Chk_INT0");
                Click(int0);
                Assert.False(mcu.INT0);
                Assert.Equal("Signal Low", Named<Label>(pins, "Lbl_INT0").Text);

                MenuItem(main, "Mnu_StepInto").PerformClick();
                Wait(500);
                // After the SETB runs and Wait lets the panel repaint, the box and label follow
                // the pin back to high.
                Assert.True(int0.Checked);
                Assert.Equal("Signal High", Named<Label>(pins, "Lbl_INT0").Text);

                // A pin the simulation set since the last repaint stays as it is.
                mcu.INT1 = false;
                Click(Named<CheckBox>(pins, "Chk_T0"));
                // Clicking T0 changes only T0, now low. INT1 keeps the false the simulation gave
                // it rather than the stale state of its box.
                Assert.False(mcu.INT1);
                Assert.False(mcu.T0);
            }
            finally
            {
                main.Close();
            }
        }
    }
}
