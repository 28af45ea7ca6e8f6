using Tiny8051.Mcu8051;
using Xunit;
using Mcu = Tiny8051.Mcu8051.Mcu8051;

namespace Tiny8051.Tests
{
    /// <summary>
    /// Timers, counters, the external pins and the interrupt system, on code of NOPs unless a
    /// test puts other code.
    /// </summary>
    public class InterruptTests
    {
        private static Mcu Nops(TMOD tmod, TCON tcon)
        {
            Mcu mcu = new Mcu();
            mcu.TMOD = tmod;
            mcu.TCON = tcon;
            return mcu;
        }

        [Fact]
        public void TimerModesOverflowAndReload()
        {
            // Mode 1: 16 bits
            Mcu mcu = Nops(TMOD.T0_M0, TCON.TR0);
            mcu.TH0 = 0xFF;
            mcu.TL0 = 0xFE;
            mcu.Step();
            Assert.Equal((TCON)0, mcu.TCON & TCON.TF0);
            mcu.Step();
            Assert.Equal(0, mcu.TH0 | mcu.TL0);
            Assert.Equal(TCON.TF0, mcu.TCON & TCON.TF0);

            // Mode 0: 13 bits, the upper three bits of TL kept
            mcu = Nops(0, TCON.TR0);
            mcu.TH0 = 0xFF;
            mcu.TL0 = 0xFF;
            mcu.Step();
            Assert.Equal(0x00, mcu.TH0);
            Assert.Equal(0xE0, mcu.TL0);
            Assert.Equal(TCON.TF0, mcu.TCON & TCON.TF0);

            // Mode 2: TL1 reloaded from TH1
            mcu = Nops(TMOD.T1_M1, TCON.TR1);
            mcu.TH1 = 0xF0;
            mcu.TL1 = 0xFF;
            mcu.Step();
            Assert.Equal(0xF0, mcu.TL1);
            Assert.Equal(TCON.TF1, mcu.TCON & TCON.TF1);

            // Mode 3: TL0 with TR0 and TF0, TH0 with TR1 and TF1, timer 1 held
            mcu = Nops(TMOD.T0_M0 | TMOD.T0_M1 | TMOD.T1_M0 | TMOD.T1_M1, TCON.TR0 | TCON.TR1);
            mcu.TL0 = mcu.TH0 = mcu.TL1 = 0xFF;
            mcu.Step();
            Assert.Equal(0, mcu.TL0 | mcu.TH0);
            Assert.Equal(0xFF, mcu.TL1);
            Assert.Equal(TCON.TF0 | TCON.TF1, mcu.TCON & (TCON.TF0 | TCON.TF1));
        }

        [Fact]
        public void CountersCountFallingEdgesAndGateWaitsForIntPin()
        {
            Mcu mcu = Nops(TMOD.T0_CT | TMOD.T0_M0 | TMOD.T1_M0 | TMOD.T1_GATE, TCON.TR0 | TCON.TR1);
            mcu.T0 = false;
            mcu.Step();
            mcu.T0 = true;
            mcu.Step();
            mcu.Step();
            Assert.Equal(1, mcu.TL0);
            Assert.Equal(3, mcu.TL1);

            mcu.INT1 = false;
            mcu.Step();
            Assert.Equal(3, mcu.TL1);
        }

        [Fact]
        public void ExternalInterruptsOnEdgeAndLevel()
        {
            // Edge: IE0 set by the falling edge, cleared on vectoring; RETI at 0003h returns
            Mcu mcu = Nops(0, TCON.IT0);
            DebugSession.Put(mcu, 0x03, 0x32);
            mcu.IE = IE.EA | IE.EX0;
            mcu.INT0 = false;
            mcu.Step();
            Assert.Equal(0x03, mcu.PC);
            Assert.True(mcu.InInterrupt);
            Assert.Equal((TCON)0, mcu.TCON & TCON.IE0);
            mcu.Step();
            Assert.Equal(0x01, mcu.PC);
            Assert.False(mcu.InInterrupt);
            mcu.Step();
            Assert.Equal(0x02, mcu.PC);

            // Level: IE1 follows the low pin and is not cleared on vectoring
            mcu = Nops(0, 0);
            DebugSession.Put(mcu, 0x13, 0x32);
            mcu.IE = IE.EA | IE.EX1;
            mcu.INT1 = false;
            mcu.Step();
            Assert.Equal(0x13, mcu.PC);
            Assert.Equal(TCON.IE1, mcu.TCON & TCON.IE1);
            mcu.Step();
            // After RETI one instruction runs before the still-low pin is served again.
            Assert.Equal(0x01, mcu.PC);
            mcu.Step();
            Assert.Equal(0x13, mcu.PC);
            mcu.INT1 = true;
            mcu.Step();
            mcu.Step();
            Assert.Equal((TCON)0, mcu.TCON & TCON.IE1);
            Assert.Equal(0x03, mcu.PC);
        }

        [Fact]
        public void PrioritiesNestAndRetiEndsTheHighestLevel()
        {
            // 000Bh (timer 0, low): NOP, RETI; 0003h (INT0, high): RETI; 0013h (INT1, low): RETI
            Mcu mcu = Nops(0, TCON.TF0 | TCON.IT0 | TCON.IT1);
            DebugSession.Put(mcu, 0x0B, 0x00, 0x00, 0x32);
            DebugSession.Put(mcu, 0x03, 0x32);
            DebugSession.Put(mcu, 0x13, 0x32);
            mcu.IE = IE.EA | IE.ET0 | IE.EX0 | IE.EX1;
            mcu.IP = IP.PX0;
            mcu.Step();
            Assert.Equal(0x0B, mcu.PC);
            Assert.Equal((TCON)0, mcu.TCON & TCON.TF0);

            // A low request waits; a high one nests.
            mcu.INT1 = false;
            mcu.Step();
            Assert.Equal(0x0C, mcu.PC);
            mcu.INT0 = false;
            mcu.Step();
            Assert.Equal(0x03, mcu.PC);

            // RETI of the high level returns into the low handler, where INT1 still waits.
            mcu.Step();
            Assert.Equal(0x0D, mcu.PC);
            Assert.True(mcu.InInterrupt);
            mcu.Step();
            Assert.Equal(0x01, mcu.PC);
            mcu.Step();
            Assert.Equal(0x13, mcu.PC);
        }

        [Fact]
        public void WriteToSbufSetsTiAndItsInterruptLeavesTiSet()
        {
            // MOV SBUF, #41h; 0023h: RETI
            Mcu mcu = Nops(0, 0);
            DebugSession.Put(mcu, 0, 0x75, 0x99, 0x41);
            DebugSession.Put(mcu, 0x23, 0x32);
            mcu.IE = IE.EA | IE.ES;
            mcu.Step();
            Assert.Equal(0x23, mcu.PC);
            Assert.Equal(SCON.TI, mcu.SCON & SCON.TI);
            Assert.Equal(0x41, mcu.SBUF);
        }
    }
}
