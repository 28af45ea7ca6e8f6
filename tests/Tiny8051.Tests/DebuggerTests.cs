/*
 * Checks a Debugger driving an 8051 processor. Each test builds a DebugSession from code bytes at
 * 0000h and adds routines with DebugSession.Put. It issues stepping or running commands, mostly
 * through the session's Do, then reads PC, SP, ACC, registers and Cycles. CallWithTimerInterrupts
 * gives one Step Out test and one Step Over test a program whose timer handler fires inside the
 * called routine. Tests that run freely wait with Thread.Sleep before reading the processor.
 */
using System.Threading;
using Tiny8051.Mcu8051;
using Xunit;

namespace Tiny8051.Tests
{
    public class DebuggerTests
    {
        [Fact]
        public void StepIntoEntersTheCalledRoutine()
        {
            // 0000: LCALL 0010h
            using (DebugSession s = new DebugSession(0x12, 0x00, 0x10))
            {
                s.Do(d => d.StepInto());
                Assert.Equal(0x10, s.Mcu.PC);
                // LCALL pushes the two bytes of return address 0003h, so SP rises from its reset
                // value 07h to 09h.
                Assert.Equal(0x09, s.Mcu.SP);
            }
        }

        [Fact]
        public void StepOverOfAcallAt71hRunsTheRoutineToItsReturn()
        {
            // 0000: ACALL 0310h; 0310: MOV A, #55h; RET
            using (DebugSession s = new DebugSession(0x71, 0x10))
            {
                // ACALL 71h 10h reaches 0310h because the opcode's top three bits, 011, give
                // address bits 10 to 8 within the 2K page.
                DebugSession.Put(s.Mcu, 0x310, 0x74, 0x55, 0x22);
                s.Do(d => d.StepOver());
                // Step Over stops after the 2-byte ACALL at 0002h. It does so only once RET has
                // brought SP back to 07h.
                Assert.Equal(0x02, s.Mcu.PC);
                Assert.Equal(0x55, s.Mcu.ACC);
                Assert.Equal(0x07, s.Mcu.SP);
            }
        }

        [Fact]
        public void StepOutRunsPastNestedCallsToTheReturnOfTheCurrentRoutine()
        {
            // 0000: LCALL 0010h; 0010: LCALL 0020h; INC A; RET; 0020: MOV A, #02h; RET
            using (DebugSession s = new DebugSession(0x12, 0x00, 0x10))
            {
                DebugSession.Put(s.Mcu, 0x10, 0x12, 0x00, 0x20, 0x04, 0x22);
                DebugSession.Put(s.Mcu, 0x20, 0x74, 0x02, 0x22);
                s.Do(d => d.StepInto());
                s.Do(d => d.StepOut());
                // ACC 03h proves two things: the nested routine at 0020h set 02h, and INC A then
                // ran. So Step Out passed the inner RET and stopped at the outer routine's return
                // address 0003h.
                Assert.Equal(0x03, s.Mcu.PC);
                Assert.Equal(0x03, s.Mcu.ACC);
            }

            // A timer interrupt that fires in the routine runs to its RETI, which is not the
            // routine's return.
            using (DebugSession s = CallWithTimerInterrupts())
            {
                s.Do(d => d.StepInto());
                s.Do(d => d.StepOut());
                Assert.Equal(0x03, s.Mcu.PC);
                // The handler at 000Bh increments R7, so at least two interrupts ran inside the
                // routine without ending the Step Out.
                Assert.True(s.Mcu.ActiveBank[7] >= 2);
            }
        }

        [Fact]
        public void RunStopsAtABreakpointAndRunToCursorAtTheCursor()
        {
            // 0000: INC A x4; SJMP 0000h
            using (DebugSession s = new DebugSession(0x04, 0x04, 0x04, 0x04, 0x80, 0xFA))
            {
                // Toggling 2 twice removes it again, so only the breakpoint at 3 remains.
                s.Debugger.ToggleBreakpoint(3);
                s.Debugger.ToggleBreakpoint(2);
                s.Debugger.ToggleBreakpoint(2);
                s.Do(d => d.RunWithDebugging());
                // INC A ran at 0, 1 and 2 before the stop at 3.
                Assert.Equal(0x03, s.Mcu.PC);
                Assert.Equal(0x03, s.Mcu.ACC);

                s.Debugger.DeleteAllBreakpoints();
                s.Do(d => d.RunToAddress(1));
                Assert.Equal(0x01, s.Mcu.PC);
                // From 3, INC A makes ACC 4 and SJMP returns to 0. INC A there makes 5, and the
                // run stops at address 1.
                Assert.Equal(0x05, s.Mcu.ACC);
            }
        }

        [Fact]
        public void RestartResetsTheProcessorAndKeepsMemory()
        {
            // 0000: MOV 30h, #77h; PUSH 30h
            using (DebugSession s = new DebugSession(0x75, 0x30, 0x77, 0xC0, 0x30))
            {
                s.Do(d => d.StepInto());
                s.Do(d => d.StepInto());
                s.Do(d => d.Restart());
                Assert.Equal(0, s.Mcu.PC);
                // PUSH had raised SP to 08h. Restart brings back the reset SP and P3, while
                // IData[30h] and code keep their bytes.
                Assert.Equal(0x07, s.Mcu.SP);
                Assert.Equal(0xFF, s.Mcu.P3);
                Assert.Equal(0, s.Mcu.Cycles);
                Assert.Equal(0x77, s.Mcu.IData[0x30]);
                Assert.Equal(0x75, s.Mcu.Code[0]);
            }

            // While running: the processor stays reset. 0000: INC A; SJMP 0000h
            using (DebugSession s = new DebugSession(0x04, 0x80, 0xFD))
            {
                s.Debugger.RunWithoutDebugging();
                Thread.Sleep(300);
                s.Do(d => d.Restart());
                Thread.Sleep(300);
                Assert.Equal(0, s.Mcu.PC);
                // Cycles is still 0 after another 300 ms, so the loop did not resume after
                // Restart.
                Assert.Equal(0, s.Mcu.Cycles);
            }
        }

        [Fact]
        public void RunWithoutDebuggingRefreshesWhileRunningUntilStopped()
        {
            // 0000: MOV R0, #02h; SJMP 0000h, with a breakpoint that is ignored
            using (DebugSession s = new DebugSession(0x78, 0x02, 0x80, 0xFC))
            {
                s.Debugger.ToggleBreakpoint(2);
                s.Debugger.RunWithoutDebugging();
                Thread.Sleep(1200);
                s.Debugger.Stop();
                Thread.Sleep(300);
                // Cycles is sampled once Stop has taken effect and compared 300 ms later, so any
                // further execution would show. The breakpoint at the SJMP did not stop the run,
                // as more than 100000 cycles prove.
                long cycles = s.Mcu.Cycles;
                Thread.Sleep(300);

                Assert.Equal(Debugger.DebugerState.Stop, s.Debugger.State);
                Assert.Equal(cycles, s.Mcu.Cycles);
                Assert.True(cycles > 100000);
                lock (s.Ticks)
                    Assert.True(s.Ticks.FindAll(t => t == Debugger.DebugerState.RunWithoutBreakpoints).Count >= 2,
                        "no periodic notification while running");
            }
        }

        /// <summary>
        /// 0000: LCALL 0050h; 000B: INC R7; RETI; 0050: MOV R0, #20; DJNZ R0, $; RET, with timer 0
        /// interrupting every 16 cycles.
        /// </summary>
        private static DebugSession CallWithTimerInterrupts()
        {
            DebugSession s = new DebugSession(0x12, 0x00, 0x50);
            DebugSession.Put(s.Mcu, 0x0B, 0x0F, 0x32);
            DebugSession.Put(s.Mcu, 0x50, 0x78, 0x14, 0xD8, 0xFE, 0x22);
            // T0_M1 selects mode 2, so TL0 reloads F0h from TH0 and overflows after 100h - F0h =
            // 16 counts. The routine's 20 passes of 2-cycle DJNZ give several overflows.
            s.Mcu.TMOD = TMOD.T0_M1;
            s.Mcu.TH0 = s.Mcu.TL0 = 0xF0;
            s.Mcu.IE = IE.EA | IE.ET0;
            s.Mcu.TCON = TCON.TR0;
            return s;
        }

        [Fact]
        public void StepOverOfACallRunsTheTimerInterruptsThatFireDuringIt()
        {
            using (DebugSession s = CallWithTimerInterrupts())
            {
                s.Do(d => d.StepOver());
                Assert.Equal(0x03, s.Mcu.PC);
                Assert.False(s.Mcu.InInterrupt);
                Assert.True(s.Mcu.ActiveBank[7] >= 2);
                // SP back at 07h means the call and every interrupt popped their return addresses.
                Assert.Equal(0x07, s.Mcu.SP);
            }
        }
    }
}
