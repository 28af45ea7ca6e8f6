using System;

namespace Tiny8051.Mcu8051
{
	/// <summary>
	/// The simulated 8051: code, internal and external memories, the SFRs, which live in internal
	/// memory 80h-FFh, the instruction set, the timers/counters, the external pins INT0, INT1, T0
	/// and T1 (port 3 bits 2-5) and the two-level interrupt system.
	/// </summary>
	public class Mcu8051
	{
		private byte[] m_code = new byte[0x10000];
		private byte[] m_idata = new byte[0x100];
		private byte[] m_xdata = new byte[0x10000];

		private MemoryIndexer m_code_indexer;
		private MemoryIndexer m_idata_indexer;
		private MemoryIndexer m_xdata_indexer;

		private ushort m_pc;
		private long m_cycles;

		/// <summary>
		/// Bit 0 is set while a low priority interrupt is in service, bit 1 for a high one.
		/// </summary>
		private int m_in_service;

		/// <summary>
		/// P3 as the last step saw it, so falling edges of the pins are found.
		/// </summary>
		private byte m_last_p3;

		/// <summary>
		/// Set by RETI and by writes to IE or IP: no interrupt is vectored after that instruction.
		/// </summary>
		private bool m_hold_interrupts;

		/// <summary>
		/// Machine cycles of each opcode, one row of 16 per high nibble.
		/// </summary>
		private static readonly string m_cycle_table =
			"1221111111111111" + "2221111111111111" + "2221111111111111" + "2221111111111111" +
			"2212111111111111" + "2212111111111111" + "2212111111111111" + "2222121111111111" +
			"2222422222222222" + "2222111111111111" + "2212412222222222" + "2211222222222222" +
			"2211111111111111" + "2211121122222222" + "2222111111111111" + "2222111111111111";

		/// <summary>
		/// Interrupt sources in polling order: IE0, TF0, IE1, TF1, RI or TI. Source i has the
		/// enable bit 1 &lt;&lt; i in IE, the priority bit 1 &lt;&lt; i in IP and the vector
		/// 03h + 8 * i; its request is the mask below in TCON, or in SCON for the serial port.
		/// </summary>
		private static readonly byte[] m_request_mask = { 0x02, 0x20, 0x08, 0x80, 0x03 };

		public Mcu8051()
		{
			m_code_indexer = new MemoryIndexer(m_code, 0, m_code.Length);
			m_idata_indexer = new MemoryIndexer(m_idata, 0, m_idata.Length);
			m_xdata_indexer = new MemoryIndexer(m_xdata, 0, m_xdata.Length);
			Reset();
		}

		#region Properties
		public MemoryIndexer Code { get { return m_code_indexer; } }
		public MemoryIndexer IData { get { return m_idata_indexer; } }
		public MemoryIndexer XData { get { return m_xdata_indexer; } }

		public ushort PC { get { return m_pc; } }
		public long Cycles { get { return m_cycles; } }
		public bool InInterrupt { get { return m_in_service != 0; } }

		public byte ACC { get { return m_idata[(int)SFR.ACC]; } set { m_idata[(int)SFR.ACC] = value; UpdateParity(); } }
		public byte B { get { return m_idata[(int)SFR.B]; } set { m_idata[(int)SFR.B] = value; } }
		public byte DPL { get { return m_idata[(int)SFR.DPL]; } set { m_idata[(int)SFR.DPL] = value; } }
		public byte DPH { get { return m_idata[(int)SFR.DPH]; } set { m_idata[(int)SFR.DPH] = value; } }
		public byte SP { get { return m_idata[(int)SFR.SP]; } set { m_idata[(int)SFR.SP] = value; } }
		public byte P0 { get { return m_idata[(int)SFR.P0]; } set { m_idata[(int)SFR.P0] = value; } }
		public byte P1 { get { return m_idata[(int)SFR.P1]; } set { m_idata[(int)SFR.P1] = value; } }
		public byte P2 { get { return m_idata[(int)SFR.P2]; } set { m_idata[(int)SFR.P2] = value; } }
		public byte P3 { get { return m_idata[(int)SFR.P3]; } set { m_idata[(int)SFR.P3] = value; } }
		public byte SBUF { get { return m_idata[(int)SFR.SBUF]; } set { m_idata[(int)SFR.SBUF] = value; } }
		public byte TH0 { get { return m_idata[(int)SFR.TH0]; } set { m_idata[(int)SFR.TH0] = value; } }
		public byte TL0 { get { return m_idata[(int)SFR.TL0]; } set { m_idata[(int)SFR.TL0] = value; } }
		public byte TH1 { get { return m_idata[(int)SFR.TH1]; } set { m_idata[(int)SFR.TH1] = value; } }
		public byte TL1 { get { return m_idata[(int)SFR.TL1]; } set { m_idata[(int)SFR.TL1] = value; } }

		public ushort DPTR
		{
			get { return (ushort)((DPH << 8) | DPL); }
			set { DPH = (byte)(value >> 8); DPL = (byte)value; }
		}

		public PSW PSW { get { return (PSW)m_idata[(int)SFR.PSW]; } set { m_idata[(int)SFR.PSW] = (byte)value; UpdateParity(); } }
		public IE IE { get { return (IE)m_idata[(int)SFR.IE]; } set { m_idata[(int)SFR.IE] = (byte)value; } }
		public IP IP { get { return (IP)m_idata[(int)SFR.IP]; } set { m_idata[(int)SFR.IP] = (byte)value; } }
		public PCON PCON { get { return (PCON)m_idata[(int)SFR.PCON]; } set { m_idata[(int)SFR.PCON] = (byte)value; } }
		public SCON SCON { get { return (SCON)m_idata[(int)SFR.SCON]; } set { m_idata[(int)SFR.SCON] = (byte)value; } }
		public TCON TCON { get { return (TCON)m_idata[(int)SFR.TCON]; } set { m_idata[(int)SFR.TCON] = (byte)value; } }
		public TMOD TMOD { get { return (TMOD)m_idata[(int)SFR.TMOD]; } set { m_idata[(int)SFR.TMOD] = (byte)value; } }

		/// <summary>
		/// The register bank chosen by RS1:RS0 in PSW, 0 to 3.
		/// </summary>
		public int ActiveBankIndex { get { return (m_idata[(int)SFR.PSW] >> 3) & 3; } }

		/// <summary>
		/// R0-R7 of the active bank, the 8 bytes at 8 * ActiveBankIndex in internal memory.
		/// </summary>
		public MemoryIndexer ActiveBank { get { return new MemoryIndexer(m_idata, ActiveBankIndex * 8, 8); } }

		public bool INT0 { get { return GetPin(0x04); } set { SetPin(0x04, value); } }
		public bool INT1 { get { return GetPin(0x08); } set { SetPin(0x08, value); } }
		public bool T0 { get { return GetPin(0x10); } set { SetPin(0x10, value); } }
		public bool T1 { get { return GetPin(0x20); } set { SetPin(0x20, value); } }
		#endregion

		#region Control
		/// <summary>
		/// PC 0, SFRs to their reset values, no cycles and no interrupt in service; the memories
		/// keep their contents.
		/// </summary>
		public void Reset()
		{
			foreach (SFR sfr in Enum.GetValues(typeof(SFR)))
				m_idata[(int)sfr] = 0;
			SP = 0x07;
			P0 = P1 = P2 = P3 = 0xFF;
			m_pc = 0;
			m_cycles = 0;
			m_in_service = 0;
			m_last_p3 = 0xFF;
			m_hold_interrupts = false;
		}

		/// <summary>
		/// Executes the instruction at PC, runs the timers for its machine cycles and then
		/// vectors to a pending interrupt that may be served.
		/// </summary>
		public void Step()
		{
			SamplePins();
			byte opcode = Fetch();
			m_hold_interrupts = false;
			Execute(opcode);
			UpdateParity();
			Run(m_cycle_table[opcode] - '0');
			if (!m_hold_interrupts)
				ServiceInterrupt();
		}
		#endregion

		#region Instructions
		private void Execute(byte op)
		{
			int lo = op & 0x0F;
			int row = op >> 4;
			switch (op)
			{
				case 0x00: // NOP
				case 0xA5: // reserved
					break;
				case 0x02: // LJMP addr16
				{
					int address = Fetch() << 8;
					m_pc = (ushort)(address | Fetch());
					break;
				}
				case 0x12: // LCALL addr16
				{
					int address = Fetch() << 8;
					address |= Fetch();
					PushPC();
					m_pc = (ushort)address;
					break;
				}
				case 0x22: // RET
				case 0x32: // RETI
					m_pc = (ushort)(PopByte() << 8);
					m_pc |= PopByte();
					if (op == 0x32)
					{
						// RETI ends the highest level in service.
						m_in_service = (m_in_service & 2) != 0 ? m_in_service & 1 : 0;
						m_hold_interrupts = true;
					}
					break;
				case 0x03: // RR A
					ACC = (byte)((ACC >> 1) | (ACC << 7));
					break;
				case 0x13: // RRC A
				{
					int a = ACC;
					ACC = (byte)((a >> 1) | (Flag(PSW.CY) ? 0x80 : 0));
					SetFlag(PSW.CY, (a & 1) != 0);
					break;
				}
				case 0x23: // RL A
					ACC = (byte)((ACC << 1) | (ACC >> 7));
					break;
				case 0x33: // RLC A
				{
					int a = ACC;
					ACC = (byte)((a << 1) | (Flag(PSW.CY) ? 1 : 0));
					SetFlag(PSW.CY, (a & 0x80) != 0);
					break;
				}
				case 0x10: // JBC bit, rel
				case 0x20: // JB bit, rel
				case 0x30: // JNB bit, rel
				{
					byte bit = Fetch();
					bool set = GetBit(bit);
					if (op == 0x10 && set)
						SetBit(bit, false);
					JumpIf(op == 0x30 ? !set : set);
					break;
				}
				case 0x40: JumpIf(Flag(PSW.CY)); break;  // JC rel
				case 0x50: JumpIf(!Flag(PSW.CY)); break; // JNC rel
				case 0x60: JumpIf(ACC == 0); break;      // JZ rel
				case 0x70: JumpIf(ACC != 0); break;      // JNZ rel
				case 0x80: JumpIf(true); break;          // SJMP rel
				case 0x42: case 0x52: case 0x62: // ORL/ANL/XRL direct, A
				case 0x43: case 0x53: case 0x63: // ORL/ANL/XRL direct, #data
				{
					int address = Fetch();
					byte value = lo == 2 ? ACC : Fetch();
					Write(address, Logic(row, m_idata[address], value));
					break;
				}
				case 0x72: case 0xA0: // ORL C, bit; ORL C, /bit
				case 0x82: case 0xB0: // ANL C, bit; ANL C, /bit
				{
					bool bit = GetBit(Fetch()) ^ (op == 0xA0 || op == 0xB0);
					bool orl = op == 0x72 || op == 0xA0;
					SetFlag(PSW.CY, orl ? Flag(PSW.CY) | bit : Flag(PSW.CY) & bit);
					break;
				}
				case 0x92: SetBit(Fetch(), Flag(PSW.CY)); break;   // MOV bit, C
				case 0xA2: SetFlag(PSW.CY, GetBit(Fetch())); break; // MOV C, bit
				case 0xB2: // CPL bit
				{
					byte bit = Fetch();
					SetBit(bit, !GetBit(bit));
					break;
				}
				case 0xC2: SetBit(Fetch(), false); break; // CLR bit
				case 0xD2: SetBit(Fetch(), true); break;  // SETB bit
				case 0xB3: SetFlag(PSW.CY, !Flag(PSW.CY)); break; // CPL C
				case 0xC3: SetFlag(PSW.CY, false); break; // CLR C
				case 0xD3: SetFlag(PSW.CY, true); break;  // SETB C
				case 0x73: // JMP @A+DPTR
					m_pc = (ushort)(ACC + DPTR);
					break;
				case 0x83: // MOVC A, @A+PC, from the PC after this instruction
					ACC = m_code[(ushort)(m_pc + ACC)];
					break;
				case 0x93: // MOVC A, @A+DPTR
					ACC = m_code[(ushort)(DPTR + ACC)];
					break;
				case 0x90: // MOV DPTR, #data16
					DPH = Fetch();
					DPL = Fetch();
					break;
				case 0xA3: // INC DPTR
					DPTR = (ushort)(DPTR + 1);
					break;
				case 0x84: // DIV AB
					SetFlag(PSW.CY, false);
					SetFlag(PSW.OV, B == 0);
					if (B != 0)
					{
						byte quotient = (byte)(ACC / B);
						B = (byte)(ACC % B);
						ACC = quotient;
					}
					break;
				case 0xA4: // MUL AB
				{
					int product = ACC * B;
					ACC = (byte)product;
					B = (byte)(product >> 8);
					SetFlag(PSW.CY, false);
					SetFlag(PSW.OV, product > 0xFF);
					break;
				}
				case 0xC4: // SWAP A
					ACC = (byte)((ACC << 4) | (ACC >> 4));
					break;
				case 0xD4: // DA A
				{
					int a = ACC;
					bool carry = Flag(PSW.CY);
					if ((a & 0x0F) > 9 || Flag(PSW.AC))
						a += 0x06;
					if (a > 0xFF)
						carry = true;
					a &= 0xFF;
					if ((a & 0xF0) > 0x90 || carry)
						a += 0x60;
					if (a > 0xFF)
						carry = true;
					ACC = (byte)a;
					SetFlag(PSW.CY, carry);
					break;
				}
				case 0xE4: ACC = 0; break;                  // CLR A
				case 0xF4: ACC = (byte)~ACC; break;         // CPL A
				case 0xC0: // PUSH direct: the operand is read after SP is incremented
				{
					byte direct = Fetch();
					SP++;
					m_idata[SP] = m_idata[direct];
					break;
				}
				case 0xD0: Write(Fetch(), PopByte()); break;  // POP direct
				case 0xE0: ACC = m_xdata[DPTR]; break;      // MOVX A, @DPTR
				case 0xF0: m_xdata[DPTR] = ACC; break;      // MOVX @DPTR, A
				case 0xE2: case 0xE3: // MOVX A, @Ri, with P2 as the high byte
					ACC = m_xdata[(P2 << 8) | m_idata[RegisterAddress(op & 1)]];
					break;
				case 0xF2: case 0xF3: // MOVX @Ri, A
					m_xdata[(P2 << 8) | m_idata[RegisterAddress(op & 1)]] = ACC;
					break;
				default:
					if (lo == 1)
					{
						// AJMP and ACALL: eleven address bits within the 2 KiB page of the PC
						// after the instruction.
						int address = ((op & 0xE0) << 3) | Fetch();
						if ((op & 0x10) != 0)
							PushPC();
						m_pc = (ushort)((m_pc & 0xF800) | address);
					}
					else
					{
						ExecuteColumn(op, row, lo);
					}
					break;
			}
		}

		/// <summary>
		/// Columns 4-F of a row share one operation on #data or A (4), direct (5), @R0, @R1 (6, 7)
		/// or R0-R7 (8-F).
		/// </summary>
		private void ExecuteColumn(byte op, int row, int lo)
		{
			switch (row)
			{
				case 0x0: // INC
				case 0x1: // DEC
				{
					int address = lo == 4 ? (int)SFR.ACC : Location(op);
					Write(address, (byte)(m_idata[address] + (row == 0 ? 1 : -1)));
					break;
				}
				case 0x2: Add(Operand(op), false); break;          // ADD A, src
				case 0x3: Add(Operand(op), Flag(PSW.CY)); break;   // ADDC A, src
				case 0x4: // ORL A, src
				case 0x5: // ANL A, src
				case 0x6: // XRL A, src
					ACC = Logic(row, ACC, Operand(op));
					break;
				case 0x7: // MOV dest, #data
				{
					int address = lo == 4 ? (int)SFR.ACC : Location(op);
					Write(address, Fetch());
					break;
				}
				case 0x8: // MOV direct, src; MOV direct, direct takes the source first
				{
					int source = Location(op);
					Write(Fetch(), m_idata[source]);
					break;
				}
				case 0x9: Subtract(Operand(op)); break;           // SUBB A, src
				case 0xA: // MOV dest, direct
				{
					int address = Location(op);
					Write(address, m_idata[Fetch()]);
					break;
				}
				case 0xB: // CJNE dest, src, rel
				{
					int left, right;
					if (lo < 6)
					{
						left = ACC;
						right = Operand(op);
					}
					else
					{
						left = m_idata[Location(op)];
						right = Fetch();
					}
					SetFlag(PSW.CY, left < right);
					JumpIf(left != right);
					break;
				}
				case 0xC: // XCH A, src
				{
					int address = Location(op);
					byte value = m_idata[address];
					Write(address, ACC);
					ACC = value;
					break;
				}
				case 0xD:
				{
					int address = Location(op);
					if (lo == 6 || lo == 7)
					{
						// XCHD A, @Ri
						byte value = m_idata[address];
						Write(address, (byte)((value & 0xF0) | (ACC & 0x0F)));
						ACC = (byte)((ACC & 0xF0) | (value & 0x0F));
					}
					else
					{
						// DJNZ direct/Rn, rel
						byte value = (byte)(m_idata[address] - 1);
						Write(address, value);
						JumpIf(value != 0);
					}
					break;
				}
				case 0xE: ACC = m_idata[Location(op)]; break; // MOV A, src
				case 0xF: Write(Location(op), ACC); break;    // MOV dest, A
			}
		}

		private byte Fetch()
		{
			return m_code[m_pc++];
		}

		private void JumpIf(bool condition)
		{
			sbyte offset = (sbyte)Fetch();
			if (condition)
				m_pc = (ushort)(m_pc + offset);
		}

		private int RegisterAddress(int n)
		{
			return ActiveBankIndex * 8 + n;
		}

		/// <summary>
		/// The internal memory address of the operand in column 5 (direct, fetched), 6-7 (@Ri) or
		/// 8-F (Rn).
		/// </summary>
		private int Location(byte op)
		{
			int lo = op & 0x0F;
			if (lo == 5)
				return Fetch();
			if (lo < 8)
				return m_idata[RegisterAddress(op & 1)];
			return RegisterAddress(op & 7);
		}

		/// <summary>
		/// The source operand of column 4 (#data) to F.
		/// </summary>
		private byte Operand(byte op)
		{
			if ((op & 0x0F) == 4)
				return Fetch();
			return m_idata[Location(op)];
		}

		/// <summary>
		/// An instruction's write to internal memory or an SFR.
		/// </summary>
		private void Write(int address, byte value)
		{
			m_idata[address] = value;
			// No serial line is attached: a byte written to SBUF is sent at once.
			if (address == (int)SFR.SBUF)
				m_idata[(int)SFR.SCON] |= (byte)SCON.TI;
			if (address == (int)SFR.IE || address == (int)SFR.IP)
				m_hold_interrupts = true;
		}

		private static byte Logic(int row, byte left, byte right)
		{
			if (row == 0x4)
				return (byte)(left | right);
			if (row == 0x5)
				return (byte)(left & right);
			return (byte)(left ^ right);
		}

		private void Add(byte value, bool carry)
		{
			int a = ACC;
			int c = carry ? 1 : 0;
			int result = a + value + c;
			SetFlag(PSW.CY, result > 0xFF);
			SetFlag(PSW.AC, (a & 0x0F) + (value & 0x0F) + c > 0x0F);
			SetFlag(PSW.OV, ((a ^ result) & (value ^ result) & 0x80) != 0);
			ACC = (byte)result;
		}

		private void Subtract(byte value)
		{
			int a = ACC;
			int c = Flag(PSW.CY) ? 1 : 0;
			int result = a - value - c;
			SetFlag(PSW.CY, result < 0);
			SetFlag(PSW.AC, (a & 0x0F) - (value & 0x0F) - c < 0);
			SetFlag(PSW.OV, ((a ^ value) & (a ^ result) & 0x80) != 0);
			ACC = (byte)result;
		}

		/// <summary>
		/// Bit addresses 00h-7Fh are in internal memory 20h-2Fh, 80h-FFh in the SFRs whose
		/// address is a multiple of 8.
		/// </summary>
		private static int BitByte(byte bit)
		{
			return bit < 0x80 ? 0x20 + (bit >> 3) : bit & 0xF8;
		}

		private bool GetBit(byte bit)
		{
			return (m_idata[BitByte(bit)] & (1 << (bit & 7))) != 0;
		}

		private void SetBit(byte bit, bool value)
		{
			int address = BitByte(bit);
			int mask = 1 << (bit & 7);
			Write(address, (byte)(value ? m_idata[address] | mask : m_idata[address] & ~mask));
		}

		private bool Flag(PSW flag)
		{
			return (m_idata[(int)SFR.PSW] & (byte)flag) != 0;
		}

		private void SetFlag(PSW flag, bool value)
		{
			if (value)
				m_idata[(int)SFR.PSW] |= (byte)flag;
			else
				m_idata[(int)SFR.PSW] &= (byte)~(byte)flag;
		}

		private void UpdateParity()
		{
			int a = m_idata[(int)SFR.ACC];
			a ^= a >> 4;
			a ^= a >> 2;
			a ^= a >> 1;
			SetFlag(PSW.P, (a & 1) != 0);
		}

		private void PushByte(byte value)
		{
			SP++;
			m_idata[SP] = value;
		}

		private byte PopByte()
		{
			return m_idata[SP--];
		}

		/// <summary>
		/// Pushes the PC as calls do, low byte first.
		/// </summary>
		private void PushPC()
		{
			PushByte((byte)m_pc);
			PushByte((byte)(m_pc >> 8));
		}
		#endregion

		#region Pins, timers and interrupts
		private bool GetPin(int mask)
		{
			return (m_idata[(int)SFR.P3] & mask) != 0;
		}

		private void SetPin(int mask, bool high)
		{
			if (high)
				m_idata[(int)SFR.P3] |= (byte)mask;
			else
				m_idata[(int)SFR.P3] &= (byte)~mask;
		}

		/// <summary>
		/// Looks at the pins changed since the last step: INTx sets IEx on a falling edge (ITx
		/// set) or while it is low (ITx clear); a counter counts falling edges of its Tx pin.
		/// </summary>
		private void SamplePins()
		{
			byte p3 = m_idata[(int)SFR.P3];
			int falling = m_last_p3 & ~p3;
			m_last_p3 = p3;
			for (int t = 0; t < 2; t++)
			{
				byte request = (byte)((int)TCON.IE0 << (2 * t));
				if ((m_idata[(int)SFR.TCON] & ((int)TCON.IT0 << (2 * t))) == 0)
				{
					if ((p3 & (0x04 << t)) == 0)
						m_idata[(int)SFR.TCON] |= request;
					else
						m_idata[(int)SFR.TCON] &= (byte)~request;
				}
				else if ((falling & (0x04 << t)) != 0)
				{
					m_idata[(int)SFR.TCON] |= request;
				}

				if (IsCounter(t) && IsRunning(t) && (falling & (0x10 << t)) != 0)
					Count(t);
			}
		}

		private int TimerMode(int t)
		{
			return (m_idata[(int)SFR.TMOD] >> (4 * t)) & 3;
		}

		private bool IsCounter(int t)
		{
			return (m_idata[(int)SFR.TMOD] & ((int)TMOD.T0_CT << (4 * t))) != 0;
		}

		/// <summary>
		/// A timer runs while TRx is set and, with GATE set, only while INTx is high. With timer 0
		/// in mode 3, TR1 belongs to TH0 and timer 1 runs by itself.
		/// </summary>
		private bool IsRunning(int t)
		{
			bool on = (t == 1 && TimerMode(0) == 3) ||
				(m_idata[(int)SFR.TCON] & ((int)TCON.TR0 << (2 * t))) != 0;
			bool gate = (m_idata[(int)SFR.TMOD] & ((int)TMOD.T0_GATE << (4 * t))) != 0;
			return on && (!gate || (m_idata[(int)SFR.P3] & (0x04 << t)) != 0);
		}

		/// <summary>
		/// Adds one count to timer t in its mode; an overflow sets TFx.
		/// </summary>
		private void Count(int t)
		{
			int tl = (int)SFR.TL0 + t;
			int th = (int)SFR.TH0 + t;
			bool overflow;
			switch (TimerMode(t))
			{
				case 0: // 13 bits: the low five bits of TL below the eight of TH
				{
					int value = ((m_idata[th] << 5) | (m_idata[tl] & 0x1F)) + 1;
					m_idata[tl] = (byte)((m_idata[tl] & 0xE0) | (value & 0x1F));
					m_idata[th] = (byte)(value >> 5);
					overflow = value > 0x1FFF;
					break;
				}
				case 1: // 16 bits
				{
					int value = ((m_idata[th] << 8) | m_idata[tl]) + 1;
					m_idata[tl] = (byte)value;
					m_idata[th] = (byte)(value >> 8);
					overflow = value > 0xFFFF;
					break;
				}
				case 2: // 8 bits in TL, reloaded from TH
					overflow = ++m_idata[tl] == 0;
					if (overflow)
						m_idata[tl] = m_idata[th];
					break;
				default: // mode 3: timer 0 counts in TL0 alone, timer 1 is held
					if (t == 1)
						return;
					overflow = ++m_idata[tl] == 0;
					break;
			}
			if (overflow && !(t == 1 && TimerMode(0) == 3))
				m_idata[(int)SFR.TCON] |= (byte)((int)TCON.TF0 << (2 * t));
		}

		/// <summary>
		/// Adds machine cycles and counts them in the timers that are not counters.
		/// </summary>
		private void Run(int cycles)
		{
			m_cycles += cycles;
			for (int n = 0; n < cycles; n++)
			{
				for (int t = 0; t < 2; t++)
				{
					if (!IsCounter(t) && IsRunning(t))
						Count(t);
				}
				// In mode 3, TH0 is a timer of its own, run by TR1 and overflowing into TF1.
				if (TimerMode(0) == 3 && (m_idata[(int)SFR.TCON] & (byte)TCON.TR1) != 0 &&
					++m_idata[(int)SFR.TH0] == 0)
					m_idata[(int)SFR.TCON] |= (byte)TCON.TF1;
			}
		}

		/// <summary>
		/// Vectors to the first pending, enabled request of the highest priority that no
		/// interrupt of its level or higher in service holds back.
		/// </summary>
		private void ServiceInterrupt()
		{
			byte ie = m_idata[(int)SFR.IE];
			byte ip = m_idata[(int)SFR.IP];
			if ((ie & (byte)IE.EA) == 0)
				return;
			for (int level = 1; level >= 0; level--)
			{
				if ((m_in_service >> level) != 0)
					continue;
				for (int i = 0; i < m_request_mask.Length; i++)
				{
					int register = i < 4 ? (int)SFR.TCON : (int)SFR.SCON;
					if ((ie & (1 << i)) == 0 || ((ip >> i) & 1) != level ||
						(m_idata[register] & m_request_mask[i]) == 0)
						continue;
					// TF0, TF1 and an edge-triggered IE0 or IE1 (IT0 is bit 0, IT1 bit 2) are
					// cleared on vectoring; RI and TI are not.
					if (i < 4 && ((i & 1) != 0 || (m_idata[(int)SFR.TCON] & (1 << i)) != 0))
						m_idata[(int)SFR.TCON] &= (byte)~m_request_mask[i];
					PushPC();
					m_pc = (ushort)(0x03 + 8 * i);
					m_in_service |= 1 << level;
					Run(2);
					return;
				}
			}
		}
		#endregion
	}
}
