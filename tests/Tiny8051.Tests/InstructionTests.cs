using Tiny8051.Mcu8051;
using Xunit;
using Mcu = Tiny8051.Mcu8051.Mcu8051;

namespace Tiny8051.Tests
{
    public class InstructionTests
    {
        /// <summary>
        /// A processor with the code at 0000h after the given number of steps.
        /// </summary>
        internal static Mcu Run(int steps, params byte[] code)
        {
            Mcu mcu = new Mcu();
            DebugSession.Put(mcu, 0, code);
            for (int i = 0; i < steps; i++)
                mcu.Step();
            return mcu;
        }

        private static void Flags(Mcu mcu, bool cy, bool ac, bool ov)
        {
            Assert.Equal(cy, (mcu.PSW & PSW.CY) != 0);
            Assert.Equal(ac, (mcu.PSW & PSW.AC) != 0);
            Assert.Equal(ov, (mcu.PSW & PSW.OV) != 0);
        }

        [Fact]
        public void AddAndAddcSetCarryAuxiliaryCarryAndOverflow()
        {
            // MOV A, #7Fh; ADD A, #01h
            Mcu mcu = Run(2, 0x74, 0x7F, 0x24, 0x01);
            Assert.Equal(0x80, mcu.ACC);
            Flags(mcu, false, true, true);
            Assert.Equal(PSW.P, mcu.PSW & PSW.P);

            // MOV A, #0FFh; ADD A, #01h
            mcu = Run(2, 0x74, 0xFF, 0x24, 0x01);
            Assert.Equal(0x00, mcu.ACC);
            Flags(mcu, true, true, false);
            Assert.Equal((PSW)0, mcu.PSW & PSW.P);

            // SETB C; MOV A, #10h; MOV R3, #0Fh; ADDC A, R3
            mcu = Run(4, 0xD3, 0x74, 0x10, 0x7B, 0x0F, 0x3B);
            Assert.Equal(0x20, mcu.ACC);
            Flags(mcu, false, true, false);
        }

        [Fact]
        public void SubbBorrowsWithTheCarry()
        {
            // SETB C; MOV A, #80h; MOV 30h, #00h; SUBB A, 30h
            Mcu mcu = Run(4, 0xD3, 0x74, 0x80, 0x75, 0x30, 0x00, 0x95, 0x30);
            Assert.Equal(0x7F, mcu.ACC);
            Flags(mcu, false, true, true);

            // CLR A; SUBB A, #01h
            mcu = Run(2, 0xE4, 0x94, 0x01);
            Assert.Equal(0xFF, mcu.ACC);
            Flags(mcu, true, true, false);
        }

        [Fact]
        public void DaAdjustsBcdSums()
        {
            // MOV A, #25h; ADD A, #37h; DA A
            Mcu mcu = Run(3, 0x74, 0x25, 0x24, 0x37, 0xD4);
            Assert.Equal(0x62, mcu.ACC);
            Assert.Equal((PSW)0, mcu.PSW & PSW.CY);

            // MOV A, #99h; ADD A, #01h; DA A
            mcu = Run(3, 0x74, 0x99, 0x24, 0x01, 0xD4);
            Assert.Equal(0x00, mcu.ACC);
            Assert.Equal(PSW.CY, mcu.PSW & PSW.CY);

            // MOV A, #09h; ADD A, #09h; DA A (the low digit is adjusted for AC)
            mcu = Run(3, 0x74, 0x09, 0x24, 0x09, 0xD4);
            Assert.Equal(0x18, mcu.ACC);
        }

        [Fact]
        public void MulAndDivWorkOnAB()
        {
            // MOV A, #50h; MOV B, #0A0h; MUL AB
            Mcu mcu = Run(3, 0x74, 0x50, 0x75, 0xF0, 0xA0, 0xA4);
            Assert.Equal(0x00, mcu.ACC);
            Assert.Equal(0x32, mcu.B);
            Flags(mcu, false, false, true);

            // SETB C; MOV A, #0FBh; MOV B, #12h; DIV AB
            mcu = Run(4, 0xD3, 0x74, 0xFB, 0x75, 0xF0, 0x12, 0x84);
            Assert.Equal(13, mcu.ACC);
            Assert.Equal(17, mcu.B);
            Flags(mcu, false, false, false);

            // MOV A, #05h; DIV AB with B = 0
            mcu = Run(2, 0x74, 0x05, 0x84);
            Assert.Equal(0x05, mcu.ACC);
            Assert.Equal(PSW.OV, mcu.PSW & PSW.OV);
        }

        [Fact]
        public void ConditionalJumpsCjneDjnzAndJbc()
        {
            // MOV A, #10h; CJNE A, #20h, +3: jumps, CY set as A < 20h
            Mcu mcu = Run(2, 0x74, 0x10, 0xB4, 0x20, 0x03);
            Assert.Equal(0x08, mcu.PC);
            Assert.Equal(PSW.CY, mcu.PSW & PSW.CY);

            // MOV R1, #30h; MOV @R1, #05h; CJNE @R1, #05h, +3: falls through, CY clear
            mcu = Run(3, 0x79, 0x30, 0x77, 0x05, 0xB7, 0x05, 0x03);
            Assert.Equal(0x07, mcu.PC);
            Assert.Equal((PSW)0, mcu.PSW & PSW.CY);

            // MOV 40h, #03h; DJNZ 40h, $: three passes
            mcu = Run(4, 0x75, 0x40, 0x03, 0xD5, 0x40, 0xFD);
            Assert.Equal(0, mcu.IData[0x40]);
            Assert.Equal(0x06, mcu.PC);

            // SETB 21h.0 (bit 08h); JBC 08h, +2: jumps and clears the bit
            mcu = Run(2, 0xD2, 0x08, 0x10, 0x08, 0x02);
            Assert.Equal(0x07, mcu.PC);
            Assert.Equal(0, mcu.IData[0x21]);
        }

        [Fact]
        public void CallsAndReturnsUseTheStack()
        {
            // 0000: LCALL 0010h; 0010: PUSH ACC; POP B; RET
            Mcu mcu = Run(1, 0x12, 0x00, 0x10);
            Assert.Equal(0x10, mcu.PC);
            Assert.Equal(0x09, mcu.SP);
            Assert.Equal(0x03, mcu.IData[0x08]);
            Assert.Equal(0x00, mcu.IData[0x09]);

            DebugSession.Put(mcu, 0x10, 0xC0, 0xE0, 0xD0, 0xF0, 0x22);
            mcu.ACC = 0x5A;
            mcu.Step();
            Assert.Equal(0x0A, mcu.SP);
            Assert.Equal(0x5A, mcu.IData[0x0A]);
            mcu.Step();
            Assert.Equal(0x5A, mcu.B);
            mcu.Step();
            Assert.Equal(0x03, mcu.PC);
            Assert.Equal(0x07, mcu.SP);

            // PUSH SP stores SP after its increment.
            DebugSession.Put(mcu, 0x03, 0xC0, 0x81);
            mcu.Step();
            Assert.Equal(0x08, mcu.SP);
            Assert.Equal(0x08, mcu.IData[0x08]);
        }

        [Fact]
        public void AjmpAndAcallTakeThePageOfTheNextInstruction()
        {
            // 07FEh: AJMP 0010h of the next page; 0810h: ACALL 0020h (from 0812h)
            Mcu mcu = Run(0);
            DebugSession.Put(mcu, 0, 0x02, 0x07, 0xFE);
            DebugSession.Put(mcu, 0x7FE, 0x01, 0x10);
            DebugSession.Put(mcu, 0x810, 0x11, 0x20);
            mcu.Step();
            mcu.Step();
            Assert.Equal(0x0810, mcu.PC);
            mcu.Step();
            Assert.Equal(0x0820, mcu.PC);
            Assert.Equal(0x12, mcu.IData[0x08]);
            Assert.Equal(0x08, mcu.IData[0x09]);
        }

        [Fact]
        public void BitOperationsReachRamAndSfrBits()
        {
            // SETB 00h; CPL 7Fh; SETB ACC.7; MOV C, 7Fh; ANL C, /00h; MOV P1.0, C; ORL C, 00h; MOV P1.1, C
            Mcu mcu = Run(8, 0xD2, 0x00, 0xB2, 0x7F, 0xD2, 0xE7, 0xA2, 0x7F, 0xB0, 0x00,
                0x92, 0x90, 0x72, 0x00, 0x92, 0x91);
            Assert.Equal(0x01, mcu.IData[0x20]);
            Assert.Equal(0x80, mcu.IData[0x2F]);
            Assert.Equal(0x80, mcu.ACC);
            Assert.Equal(0xFE, mcu.P1);
            Assert.Equal(PSW.CY, mcu.PSW & PSW.CY);
        }

        [Fact]
        public void MovcReadsCodeAndMovxReachesExternalMemory()
        {
            // MOV A, #03h; MOVC A, @A+PC; NOP; NOP; DB 5Ah, 0A5h
            Mcu mcu = Run(2, 0x74, 0x03, 0x83, 0x00, 0x00, 0x5A, 0xA5);
            Assert.Equal(0xA5, mcu.ACC);

            // MOV DPTR, #0005h; MOV A, #01h; MOVC A, @A+DPTR
            mcu = Run(3, 0x90, 0x00, 0x05, 0x74, 0x01, 0x93, 0x77);
            Assert.Equal(0x77, mcu.ACC);

            // MOV P2, #12h; MOV R0, #34h; MOV A, #66h; MOVX @R0, A; MOV DPTR, #1234h; CLR A; MOVX A, @DPTR
            mcu = Run(7, 0x75, 0xA0, 0x12, 0x78, 0x34, 0x74, 0x66, 0xF2, 0x90, 0x12, 0x34, 0xE4, 0xE0);
            Assert.Equal(0x66, mcu.XData[0x1234]);
            Assert.Equal(0x66, mcu.ACC);
        }

        [Fact]
        public void RegisterBanksFollowRs1Rs0()
        {
            // SETB RS0; SETB RS1; MOV R7, #11h; CLR RS1; MOV R0, #22h
            Mcu mcu = Run(5, 0xD2, 0xD3, 0xD2, 0xD4, 0x7F, 0x11, 0xC2, 0xD4, 0x78, 0x22);
            Assert.Equal(0x11, mcu.IData[0x1F]);
            Assert.Equal(0x22, mcu.IData[0x08]);
            Assert.Equal(1, mcu.ActiveBankIndex);
            mcu.ActiveBank[1] = 0x33;
            Assert.Equal(0x33, mcu.IData[0x09]);
        }

        [Fact]
        public void EachInstructionAddsItsMachineCycles()
        {
            // NOP (1); MOV 30h, 31h (2); MUL AB (4); DJNZ R0, +0 (2); LJMP 0000h (2)
            Mcu mcu = Run(5, 0x00, 0x85, 0x31, 0x30, 0xA4, 0xD8, 0x00, 0x02, 0x00, 0x00);
            Assert.Equal(11, mcu.Cycles);
            Assert.Equal(0, mcu.PC);
        }
    }
}
