/*
 * Turns 8051 machine code into assembler text using three tables, each indexed by the opcode byte:
 * a mnemonic prefix, a flag word whose low two bits count the operand bytes, and up to three
 * operand kinds. SimpleDeassemble works from the raw bytes and an address alone. It appends
 * operand text chosen by the layout bits of the flag word, then lowercases the line. Deassemble
 * reads the bytes itself from the Mcu8051 code memory, sized by GetOpcodeSize, and returns an
 * InstructionDescription holding a token, the flags and one ArgumentDescription per used operand
 * slot. Some of those argument values are live register contents read from the mcu during the
 * call. GetHex, GetDir and GetBit share the number formatting, with addresses of 80h and up named
 * through the two SFR tables.
 */
using System;

namespace Tiny8051.Mcu8051
{
	/// <summary>
	/// This is static class to deassemble 8051 code
	/// </summary>
	internal class Dasm8051		
	{
		/// <summary>
		/// Returns table of flags for all 8051 opcodes
		/// </summary>
		public static OpcodeFlags[] Flags
		{
			get
			{
				// Returns the field's own array, not a copy, so a write into it changes what
				// GetOpcodeSize, SimpleDeassemble and Deassemble see afterwards.
				return m_option_table;
			}
		}
		
		/// <summary>
		/// Returns size of 8051 instruction given by first byte value
		/// </summary>
		/// <param name="opcode"></param>
		/// <returns></returns>
		public static byte GetOpcodeSize(byte opcode)
		{
			// The low two bits of the opcode's flag word count the bytes that follow the opcode,
			// so the size is 1 to 4; a flag value whose low bits are 10b gives 1 + 2 = 3. The
			// table has an entry for each of the 256 byte values, so any opcode byte is a valid
			// index.
			return (byte)(1 + ((int)m_option_table[opcode] & 3));
		}
	
		/// <summary>
		/// This method generates simple asm mnemonics for input 8051 instruction.
		/// This method is used to generate InstructionDescription.Token
		/// </summary>
		/// <param name="address"></param>
		/// <param name="code"></param>
		/// <returns></returns>
		public static string SimpleDeassemble(ushort address, byte[] code)
		{
			// Starts from the opcode's mnemonic prefix. Entries that take an operand byte end in a
			// space, '#', '/' or ', ', so the text built below can be appended directly, as in
			// 'add a, #' followed by '30h'. The code array must hold at least GetOpcodeSize bytes,
			// because the cases below index code[1] and code[2] without checking.
			System.Text.StringBuilder sb = new System.Text.StringBuilder(m_mnemonic_table[code[0]]);
			// The flag word is masked with OptionsMask before matching, so a case is taken only
			// when the masked value equals that case's constant exactly. A masked value that
			// equals no case falls to default and prints the mnemonic alone.
			switch (m_option_table[code[0]] & OpcodeFlags.OptionsMask)
			{
				case OpcodeFlags.Immediate3:
					// A 16-bit operand stored high byte first: bytes 12h, 34h print as '1234',
					// four hex digits with no 'h' suffix, unlike the GetHex form Deassemble uses
					// for the same operand.
					sb.AppendFormat("{0:X4}", (ushort)(code[1] << 8 | code[2]));
					break;
				case OpcodeFlags.Immediate2:
					// One operand byte formatted by GetHex: 5 stays '5' and C8h becomes '0C8h'
					// before lowercasing.
					sb.Append(GetHex(code[1]));
					break;
				case OpcodeFlags.Direct2:
					// The direct address is byte 1; at 80h and up it prints as an SFR name such as
					// 'P1' or as hex text for unnamed addresses.
					sb.Append(GetDir(code[1]));
					// Opcodes with low nibble 2 that reach this case, and F5h, write the
					// accumulator into the direct address, so ', a' is added as the source after
					// the destination: 42h 30h prints 'orl 30h, a'.
					if ((code[0] & 0x0F) == 0x02 || code[0] == 0xF5)
					{
						sb.Append(", a");
					}
					else if ((code[0] & 0xF0) == 0x80)
					{
						if (code[0] < 0x88)
						{
							// Opcodes 86h and 87h, MOV direct,@Ri, take opcode bit 0 as the
							// register index, so 87h 40h prints 'mov 40h, @r1'.
							sb.AppendFormat(", @r{0:d}", code[0] & 0x01);
						}
						else
						{
							// Opcodes 88h to 8Fh carry the register number in their low three
							// bits: 8Dh 25h gives 'mov 25h, R5', which the final ToLower turns
							// into 'mov 25h, r5'.
							sb.AppendFormat(", R{0:d}", code[0] & 0x07);
						}
					}
					break;
				case OpcodeFlags.Direct3:
					// MOV direct,direct stores the source in byte 1 and the destination in byte 2,
					// so byte 2 is printed first: 85h 30h 40h prints 'mov 40h, 30h'.
					sb.Append(GetDir(code[2]));
					sb.Append(", ");
					sb.Append(GetDir(code[1]));
					break;
				case OpcodeFlags.DirectImmediate3:
					// Direct address from byte 1, then the immediate from byte 2: 75h 90h FFh
					// prints 'mov P1, #0FFh', which lowercases to 'mov p1, #0ffh'.
					sb.Append(GetDir(code[1]));
					sb.Append(", #");
					sb.Append(GetHex(code[2]));
					break;
				case OpcodeFlags.Bit2:
					// The bit address is byte 1. Among the Bit2 entries, opcode 92h (MOV bit,C) is
					// the only one whose carry operand comes after the bit, so ', c' is added
					// here. The others either already have 'c, ' or 'c, /' in the mnemonic, or
					// take the bit alone, like clr, setb and cpl.
					sb.Append(GetBit(code[1]));
					if (code[0] == 0x92)
					{
						sb.Append(", c");
					}
					break;
				case OpcodeFlags.Relative2:
					// The offset is signed and counts from the address after this two-byte
					// instruction: at 0100h an offset byte FEh (-2) gives 0100h, a jump to itself.
					// The ushort cast wraps results outside 0 to FFFFh, so 0000h with offset 80h
					// (-128) gives 2 - 128 = -126, printed as FF82.
					sb.AppendFormat("{0:X4}", (ushort)(address + 2 + (sbyte)code[1]));
					break;
				case OpcodeFlags.RelativeImediate3:
					// Byte 1 is the compared constant and byte 2 the offset, counted from the
					// address after all three bytes. At 0200h, bytes B4h 0Dh FCh print 'cjne a,
					// #0dh, 01ff', because 0200h + 3 - 4 = 01FFh.
					sb.Append(GetHex(code[1]));
					sb.AppendFormat(", {0:X4}", (ushort)(address + 3 + (sbyte)code[2]));
					break;
				case OpcodeFlags.RelativeDirect3:
					// Same relative rule with a direct address in byte 1; the offset in byte 2
					// still counts from address + 3.
					sb.Append(GetDir(code[1]));
					sb.AppendFormat(", {0:X4}", (ushort)(address + 3 + (sbyte)code[2]));
					break;
				case OpcodeFlags.RelativeBit3:
					// Bit address in byte 1, offset in byte 2: 20h 0Bh 05h at 0300h prints 'jb
					// 21h.3, 0308', since 0300h + 3 + 5 = 0308h.
					sb.Append(GetBit(code[1]));
					sb.AppendFormat(", {0:X4}", (ushort)(address + 3 + (sbyte)code[2]));
					break;
				case OpcodeFlags.ShortRelative2:
					// ajmp and acall carry an 11-bit address. Opcode bits 7..5 become address bits
					// 10..8, and the operand byte gives bits 7..0. Opcode 0x21 with operand 0x34
					// gives (0x20 << 3) | 0x34 = 0x0134. The upper five bits come from the address
					// of the next instruction, so at 0800h the same code gives 0934h.
					sb.AppendFormat("{0:X4}", (ushort)(((address + 2) & 0xF800) | ((code[0] & 0xE0) << 3) | code[1]));
					break;
				// Opcodes with no operand layout, such as 'inc r3' or 'nop ', are complete in the
				// table and come back as they stand, trailing space included.
				default:
					break;
			}
			// Lowercases the whole line, SFR names and hex digits included, so 'ACC' prints as
			// 'acc' and '0A0h' as '0a0h'.
			return sb.ToString().ToLower();
		}

		/// <summary>
		/// This method perform all 8051 assembler fuctions like calculating addresses, immediate constants etc.
		/// </summary>
		/// <param name="address"></param>
		/// <param name="mcu"></param>
		/// <returns></returns>
		public static InstructionDescription Deassemble(ushort address, Mcu8051 mcu)
		{
			// A new description is built on each call; nothing is cached between calls.
			InstructionDescription instruction = new InstructionDescription();

			// CALCULATE INSTRUCTION CODE
			byte[] code = new byte[GetOpcodeSize(mcu.Code[address % mcu.Code.Size])];
			// Copies GetOpcodeSize bytes starting at the opcode, each index taken modulo the code
			// memory size, so an instruction near the end wraps to the start. With a size of
			// 1000h, a three-byte instruction at 0FFFh reads 0FFFh, 0000h and 0001h.
			for (int i = 0; i < code.Length; i++)
			{
				code[i] = mcu.Code[(address + i) % mcu.Code.Size];
			}
			// The argument cases below read this same array, and the RelativeAddress case reads it
			// back through instruction.Code.
			instruction.Code = code;

			// ASSIGN BASIC VALUES
			instruction.Address = address;
			// The token is the mnemonic word up to the first space, lowercased, such as 'cjne'
			// from 'cjne a, #'. This needs a space in the table entry; operand-less entries such
			// as 'nop ' and 'ret ' get one from their trailing space. Without a space, IndexOf
			// returns -1 and Substring throws.
			instruction.Token = m_mnemonic_table[code[0]].Substring(0, m_mnemonic_table[code[0]].IndexOf(' ')).ToLower();
			// Keeps the full flag word with all its bits; nothing is masked here, unlike the
			// switch in SimpleDeassemble.
			instruction.Flags = m_option_table[code[0]];

			// The argument count is the position of the last slot in the opcode's row that is not
			// None, checked from the third slot down. The CJNE rows give 3, JC gives 1, and NOP,
			// RET and RETI give 0.
			int NumArguments = 0;
			//DETERMINE NUMBER OF ARGUMENTS
			if (m_arguments_usage[code[0], 2] != ArgumentUsage.None)
			{
				NumArguments = 3;
			}
			else if (m_arguments_usage[code[0], 1] != ArgumentUsage.None)
			{
				NumArguments = 2;
			}
			else if (m_arguments_usage[code[0], 0] != ArgumentUsage.None)
			{
				NumArguments = 1;
			}

			//ASSIGN ARGUMENTS
			instruction.Arguments = new ArgumentDescription[NumArguments];
			// Operand-less opcodes leave Arguments as an empty array, not null.
			if (NumArguments > 0)
			{
				// Slot i of the opcode's row decides how argument i is filled. Slots follow the
				// printed operand order, and each case sets a display name, a memory space, an
				// addressing kind and a value.
				for (int i = 0; i < NumArguments; i++)
				{
					ArgumentDescription arg = new ArgumentDescription();
					// The argument is placed in the array before it is filled; the cases below
					// write into that same object.
					instruction.Arguments[i] = arg;
					switch (m_arguments_usage[code[0], i])
					{
						case ArgumentUsage.CarryFlag:
							arg.Name = "C";
							arg.MemoryType = MemoryType.IData;
							arg.AdressingType = AdressingType.BitAddressing;
							// The carry is described as bit address D7h, which is entry 57h of
							// m_sfr_bit_names, named 'CY'.
							arg.Value = 0xD7;
							break;
						case ArgumentUsage.Accumulator:
							arg.Name = "A";
							arg.MemoryType = MemoryType.IData;
							arg.AdressingType = AdressingType.DirectAddressing;
							// E0h is the accumulator's direct address, the 'ACC' entry at index
							// 60h of m_sfr_names.
							arg.Value = 0xE0;
							break;
						case ArgumentUsage.AccumulatorWithB:
							// MUL AB and DIV AB have AccumulatorWithB in both slots. The first
							// slot becomes the printed 'AB' operand at E0h; the second becomes an
							// argument with an empty name at F0h, the 'B' entry of m_sfr_names,
							// flagged IsFakeArgument.
							if (i == 0)
							{
								arg.Name = "AB";
								arg.MemoryType = MemoryType.IData;
								arg.AdressingType = AdressingType.DirectAddressing;
								arg.Value = 0xE0;
							}
							else
							{
								arg.Name = "";
								arg.MemoryType = MemoryType.IData;
								arg.AdressingType = AdressingType.DirectAddressing;
								arg.Value = 0xF0;
								arg.IsFakeArgument = true;
							}
							break;
						case ArgumentUsage.BankRegister:
							// Value is the register number from the opcode's low three bits, not
							// the register's contents: E4h? no, ECh (MOV A,R4) gives 4 and the
							// name 'R4'.
							arg.Value = (ushort)(code[0] & 0x07);
							arg.Name = "R" + arg.Value;
							arg.MemoryType = MemoryType.IData;
							arg.AdressingType = AdressingType.DirectAddressing;
							break;
						case ArgumentUsage.DPTRRegister:
							// Value is the mcu's DPTR at the time of the call, not a number from
							// the instruction bytes, so the same bytes described later can give
							// another value.
							arg.Value = mcu.DPTR;
							arg.Name = "DPTR";
							arg.MemoryType = MemoryType.IData;
							arg.AdressingType = AdressingType.DirectAddressing;
							break;
						case ArgumentUsage.BitAddress:
							// Bit addresses 00h to 7Fh lie in internal RAM bytes 20h to 2Fh, eight
							// bits per byte: bit 0Bh is in byte 20h + (0Bh >> 3) = 21h at position
							// 0Bh & 7 = 3, named '21h.3'.
							if (code[1] < 0x80)
							{
								arg.Name = String.Format("{0:X2}h.{1:d}", (code[1] >> 3) + 0x20, code[1] & 0x07);
							}
							else
							{
								// Bit addresses 80h and up are looked up by their offset from 80h,
								// so D7h reads entry 57h, 'CY'.
								arg.Name = m_sfr_bit_names[code[1] & 0x7F];
							}
							arg.MemoryType = MemoryType.IData;
							arg.AdressingType = AdressingType.BitAddressing;
							// Value keeps the raw bit address from byte 1, not the byte address
							// shown in the name.
							arg.Value = code[1];
							break;
						case ArgumentUsage.BitAddressInverse:
							if (code[1] < 0x80)
							{
								// Same naming with a leading '/' for the inverted operand of ORL
								// C,/bit and ANL C,/bit; Value is the plain bit address and
								// carries no mark of the inversion.
								arg.Name = String.Format("/{0:X2}h.{1:d}", (code[1] >> 3) + 0x20, code[1] & 0x07);
							}
							else
							{
								arg.Name = "/" + m_sfr_bit_names[code[1] & 0x7F];
							}
							arg.MemoryType = MemoryType.IData;
							arg.AdressingType = AdressingType.BitAddressing;
							arg.Value = code[1];
							break;
						case ArgumentUsage.ShortAddress:
							arg.MemoryType = MemoryType.Code;
							arg.AdressingType = AdressingType.ImmediateAddressing;
							// This is the same 11-bit build as in SimpleDeassemble: opcode bits
							// 7..5 shifted up to bits 10..8, ORed with the operand byte and the
							// 2 KB page of the next instruction. Opcode 0xE1 with operand 0x10 at
							// 0000h gives 0x0710. The << binds tighter than |, so no extra
							// brackets are needed.
							arg.Value = (ushort)(code[1] | (code[0] & 0xE0) << 3 | ((address + 2) & 0xF800));
							// The name is the computed target in four hex digits with no suffix,
							// matching the style SimpleDeassemble prints for jumps.
							arg.Name = arg.Value.ToString("X4");
							break;
						case ArgumentUsage.LongAddress:
							arg.MemoryType = MemoryType.Code;
							arg.AdressingType = AdressingType.ImmediateAddressing;
							// High byte first: LJMP bytes 02h 12h 34h give target 1234h, named
							// '1234' with four digits and no suffix.
							arg.Value = (ushort)(code[1] << 8 | code[2]);
							arg.Name = arg.Value.ToString("X4");
							break;
						case ArgumentUsage.SmallImmediateData:
							// When the flags contain every DirectImmediate3 bit, as for MOV
							// direct,#data (75h), the data is byte 2 because byte 1 holds the
							// direct address. Other immediates, such as ADD A,#data or CJNE's
							// compared constant, are in byte 1.
							if ((m_option_table[code[0]] & OpcodeFlags.DirectImmediate3) == OpcodeFlags.DirectImmediate3)
							{
								arg.Value = code[2];
							}
							else
							{
								arg.Value = code[1];
							}
							// The immediate lives in the instruction bytes, so it is marked as
							// code memory with immediate addressing.
							arg.MemoryType = MemoryType.Code;
							arg.AdressingType = AdressingType.ImmediateAddressing;
							// GetHex prints values below 10 in decimal, so names such as '#5' and
							// '#0C8h' both occur.
							arg.Name = "#" + GetHex(arg.Value);
							break;
						case ArgumentUsage.LargeImmediateData:
							// The 16-bit constant of MOV DPTR,#data, high byte first: 90h A0h 00h
							// gives A000h, which GetHex names '#0A000h'.
							arg.Value = (ushort)(code[1] << 8 | code[2]);
							arg.MemoryType = MemoryType.Code;
							arg.AdressingType = AdressingType.ImmediateAddressing;
							arg.Name = "#" + GetHex(arg.Value);
							break;
						case ArgumentUsage.RelativeAddress:
							// When the opcode's flags share any bit with TwoBytes, the offset is
							// byte 1 counted from address + 2; otherwise it is byte 2 counted from
							// address + 3. Offset F0h (-16) at 0040h gives 0040h + 2 - 16 = 0032h
							// in the first form; offset 05h at 0300h gives 0308h in the second.
							// Both wrap through the ushort cast.
							if ((m_option_table[instruction.Code[0]] & OpcodeFlags.TwoBytes) != 0)
							{
								arg.Value = (ushort)(address + 2 + (sbyte)instruction.Code[1]);
							}
							else
							{
								arg.Value = (ushort)(address + 3 + (sbyte)instruction.Code[2]);
							}
							arg.MemoryType = MemoryType.Code;
							arg.AdressingType = AdressingType.RelativeAddressing;
							// The name is the absolute target in four hex digits without suffix,
							// as SimpleDeassemble prints it.
							arg.Name = arg.Value.ToString("X4");
							break;
						case ArgumentUsage.DirectAddress:
							// An exact Direct3 flag word, as for MOV direct,direct (85h), puts
							// direct operands in both slots. Slot 0 reads byte 2 and slot 1 reads
							// byte 1 because the encoding stores the source first: 85h 30h 40h
							// gives destination 40h and source 30h.
							if (m_option_table[code[0]] == OpcodeFlags.Direct3)
							{
								arg.Value = code[2 - i];
							}
							else
							{
								// All other direct operands are in byte 1, including those of CJNE
								// A,direct,rel and DJNZ direct,rel, whose offset follows in byte
								// 2.
								arg.Value = code[1];
							}
							arg.MemoryType = MemoryType.IData;
							arg.AdressingType = AdressingType.DirectAddressing;
							// GetDir names 00h to 7Fh as two-digit hex such as '30h', and 80h to
							// FFh by SFR name, such as 'SP' for 81h.
							arg.Name = GetDir((byte)arg.Value);
							break;
						case ArgumentUsage.IndirectRiAddress:
							// Opcode bit 0 picks R0 or R1. Value is that register's current
							// contents in the active bank, the indirect address in use right now,
							// so it changes as the program runs.
							arg.Value = mcu.ActiveBank[code[0] & 1];
							arg.Name = "@R" + (code[0] & 1);
							arg.MemoryType = MemoryType.IData;
							arg.AdressingType = AdressingType.IndirectAddressing;
							break;
						case ArgumentUsage.IndirectDPTRAddress:
							// Value is the current DPTR, the external data address this
							// instruction would use at the moment of the call.
							arg.Value = mcu.DPTR;
							arg.Name = "@DPTR";
							arg.MemoryType = MemoryType.XData;
							arg.AdressingType = AdressingType.IndirectAddressing;
							break;
						case ArgumentUsage.IndirectDPTRAddressWithOffset:
							// The target is DPTR plus the current accumulator, wrapped to 16 bits
							// by the cast: DPTR FFF0h with A = 20h gives 10010h, stored as 0010h.
							arg.Value = (ushort)(mcu.DPTR + mcu.ACC);
							arg.Name = "@A + DPTR";
							arg.MemoryType = MemoryType.Code;
							arg.AdressingType = AdressingType.IndirectAddressing;
							break;
						case ArgumentUsage.IndirectPCAddressWithOffset:
							// This uses the mcu's PC, not the address argument, so the value
							// matches only when the instruction being decoded is the one at PC.
							// The base is the PC after this one-byte instruction.
							arg.Value = (ushort)(mcu.PC + 1 + mcu.ACC);
							arg.Name = "@A + PC";
							arg.MemoryType = MemoryType.Code;
							arg.AdressingType = AdressingType.IndirectAddressing;
							break;
					}
				}
			}
			// The result mixes values fixed by the instruction bytes with snapshots of DPTR, ACC,
			// PC and the active bank taken during this call; the snapshots go stale once the mcu
			// moves on.
			return instruction;
		}

		/// <summary>
		/// Internal method to convert ushort number to string
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private static string GetHex(ushort value)
		{
			// Numbers below 10 print as plain decimal with no suffix, so 7 gives '7'.
			if (value < 10)
			{
				return value.ToString();
			}
			else if (value < 16)
			{
				// The remaining ranges print hex with an 'h' suffix and add a leading 0 whenever
				// the first hex digit would be A to F, so the text always starts with a digit. For
				// example 12 gives '0Ch', while 100 gives '64h'.
				return String.Format("0{0:X}h", value);
			}
			else if (value < 160)
			{
				// 16 to 159 are 10h to 9Fh, whose first digit is already 1 to 9, so no prefix is
				// added.
				return String.Format("{0:X}h", value);
			}
			else if (value < 256)
			{
				// 160 to 255 are A0h to FFh: 200 gives '0C8h'.
				return String.Format("0{0:X}h", value);
			}
			else if (value < 2560)
			{
				// 256 to 2559 are 100h to 9FFh, first digit 1 to 9, no prefix.
				return String.Format("{0:X}h", value);
			}
			else if (value < 4096)
			{
				// 2560 to 4095 are A00h to FFFh: 3000 gives '0BB8h'.
				return String.Format("0{0:X}h", value);
			}
			else if (value < 40960)
			{
				// 4096 to 40959 are 1000h to 9FFFh, first digit 1 to 9, no prefix.
				return String.Format("{0:X}h", value);
			}
			else
			{
				// 40960 and up are A000h to FFFFh: 65535 gives '0FFFFh'.
				return String.Format("0{0:X}h", value);
			}
		}

		/// <summary>
		/// Internal method to convert direct address to string
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private static string GetDir(byte value)
		{
			if (value < 0x80)
			{
				// Direct addresses below 80h start with a digit from 0 to 7, so two hex digits
				// never need a leading 0: 05h prints '05h' and 7Fh prints '7Fh'.
				return String.Format("{0:X2}h", value);
			}
			else
			{
				// Addresses 80h and up index m_sfr_names by their offset from 80h; unnamed
				// addresses come back as hex text in the GetHex style, such as '0A1h'.
				return m_sfr_names[value & 0x7F];
			}
		}

		/// <summary>
		/// Intrenal method to convert bit address to string
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private static string GetBit(byte value)
		{
			if (value < 0x80)
			{
				// Same bit-in-RAM naming as the BitAddress case in Deassemble: bit 7Fh is in byte
				// 20h + 0Fh = 2Fh at position 7, giving '2Fh.7'.
				return String.Format("{0:X2}h.{1:d}", (value >> 3) + 0x20, value & 0x07);
			}
			else
			{
				// Each row of eight in m_sfr_bit_names covers the SFR at 80h plus eight times the
				// row, so bit E5h reads entry 65h, 'ACC.5'.
				return m_sfr_bit_names[value & 0x7F];
			}
		}

		#region Tables
		/// <summary>
		/// Mnemonic text for each opcode byte, 256 entries. Operands encoded in following bytes are
		/// left off so SimpleDeassemble can append them, while registers, the accumulator and the
		/// carry that the opcode itself fixes are written out. Deassemble takes only the word
		/// before the first space as the token.
		/// </summary>
		private static string[] m_mnemonic_table = new string[]
			{
				"nop ",             
				"ajmp ",            
				"ljmp ",            
				"rr a",             
				"inc a",            
				"inc ",             
				"inc @r0",          
				"inc @r1",          
				"inc r0",           
				"inc r1",           
				"inc r2",           
				"inc r3",           
				"inc r4",           
				"inc r5",           
				"inc r6",           
				"inc r7",           
				"jbc ",             
				"acall ",           
				"lcall ",           
				"rrc a",            
				"dec a",            
				"dec ",             
				"dec @r0",          
				"dec @r1",          
				"dec r0",           
				"dec r1",           
				"dec r2",           
				"dec r3",           
				"dec r4",           
				"dec r5",           
				"dec r6",           
				"dec r7",           
				"jb ",              
				"ajmp ",            
				"ret ",             
				"rl a",             
				"add a, #",         
				"add a, ",          
				"add a, @r0",       
				"add a, @r1",       
				"add a, r0",        
				"add a, r1",        
				"add a, r2",        
				"add a, r3",        
				"add a, r4",        
				"add a, r5",        
				"add a, r6",        
				"add a, r7",        
				"jnb ",             
				"acall ",           
				"reti ",            
				"rlc a",            
				"addc a, #",        
				"addc a, ",         
				"addc a, @r0",      
				"addc a, @r1",      
				"addc a, r0",       
				"addc a, r1",       
				"addc a, r2",       
				"addc a, r3",       
				"addc a, r4",       
				"addc a, r5",       
				"addc a, r6",       
				"addc a, r7",       
				"jc ",              
				"ajmp ",            
				"orl ",             
				"orl ",             
				"orl a, #",         
				"orl a, ",          
				"orl a, @r0",       
				"orl a, @r1",       
				"orl a, r0",        
				"orl a, r1",        
				"orl a, r2",        
				"orl a, r3",        
				"orl a, r4",        
				"orl a, r5",        
				"orl a, r6",        
				"orl a, r7",        
				"jnc ",             
				"acall ",           
				"anl ",             
				"anl ",             
				"anl a, #",         
				"anl a, ",          
				"anl a, @r0",       
				"anl a, @r1",       
				"anl a, r0",        
				"anl a, r1",        
				"anl a, r2",        
				"anl a, r3",        
				"anl a, r4",        
				"anl a, r5",        
				"anl a, r6",        
				"anl a, r7",        
				"jz ",              
				"ajmp ",            
				"xrl ",             
				"xrl ",             
				"xrl a, #",         
				"xrl a, ",          
				"xrl a, @r0",       
				"xrl a, @r1",       
				"xrl a, r0",        
				"xrl a, r1",        
				"xrl a, r2",        
				"xrl a, r3",        
				"xrl a, r4",        
				"xrl a, r5",        
				"xrl a, r6",        
				"xrl a, r7",        
				"jnz ",             
				"acall ",           
				"orl c, ",          
				"jmp @a + dptr",    
				"mov a, #",         
				"mov ",             
				"mov @r0, #",       
				"mov @r1, #",       
				"mov r0, #",        
				"mov r1, #",        
				"mov r2, #",        
				"mov r3, #",        
				"mov r4, #",        
				"mov r5, #",        
				"mov r6, #",        
				"mov r7, #",        
				"sjmp ",            
				"ajmp ",            
				"anl c, ",          
				"movc a, @a + pc",  
				"div ab",           
				"mov ",             
				"mov ",             
				"mov ",             
				"mov ",             
				"mov ",             
				"mov ",             
				"mov ",             
				"mov ",             
				"mov ",             
				"mov ",             
				"mov ",             
				"mov dptr, #",      
				"acall ",           
				"mov ",             
				"movc a, @a + dptr",
				"subb a, #",        
				"subb a, ",         
				"subb a, @r0",      
				"subb a, @r1",      
				"subb a, r0",       
				"subb a, r1",       
				"subb a, r2",       
				"subb a, r3",       
				"subb a, r4",       
				"subb a, r5",       
				"subb a, r6",       
				"subb a, r7",       
				"orl c, /",         
				"ajmp ",            
				"mov c, ",          
				"inc dptr",         
				"mul ab",           
				"db ",              
				"mov @r0, ",        
				"mov @r1, ",        
				"mov r0, ",         
				"mov r1, ",         
				"mov r2, ",         
				"mov r3, ",         
				"mov r4, ",         
				"mov r5, ",         
				"mov r6, ",         
				"mov r7, ",         
				"anl c, /",         
				"acall ",           
				"cpl ",             
				"cpl c",            
				"cjne a, #",        
				"cjne a, ",         
				"cjne @r0, #",      
				"cjne @r1, #",      
				"cjne r0, #",       
				"cjne r1, #",       
				"cjne r2, #",       
				"cjne r3, #",       
				"cjne r4, #",       
				"cjne r5, #",       
				"cjne r6, #",       
				"cjne r7, #",       
				"push ",            
				"ajmp ",            
				"clr ",             
				"clr c",            
				"swap a",           
				"xch a, ",          
				"xch a, @r0",       
				"xch a, @r1",       
				"xch a, r0",        
				"xch a, r1",        
				"xch a, r2",        
				"xch a, r3",        
				"xch a, r4",        
				"xch a, r5",        
				"xch a, r6",        
				"xch a, r7",        
				"pop ",             
				"acall ",           
				"setb ",            
				"setb c",           
				"da a",             
				"djnz ",            
				"xchd a, @r0",      
				"xchd a, @r1",      
				"djnz r0, ",        
				"djnz r1, ",        
				"djnz r2, ",        
				"djnz r3, ",        
				"djnz r4, ",        
				"djnz r5, ",        
				"djnz r6, ",        
				"djnz r7, ",        
				"movx a, @dptr",    
				"ajmp ",            
				"movx a, @r0",      
				"movx a, @r1",      
				"clr a",            
				"mov a, ",          
				"mov a, @r0",       
				"mov a, @r1",       
				"mov a, r0",        
				"mov a, r1",        
				"mov a, r2",        
				"mov a, r3",        
				"mov a, r4",        
				"mov a, r5",        
				"mov a, r6",        
				"mov a, r7",        
				"movx @dptr, a",    
				"acall ",           
				"movx @r0, a",      
				"movx @r1, a",      
				"cpl a",            
				"mov ",             
				"mov @r0, a",       
				"mov @r1, a",       
				"mov r0, a",        
				"mov r1, a",        
				"mov r2, a",        
				"mov r3, a",        
				"mov r4, a",        
				"mov r5, a",        
				"mov r6, a",        
				"mov r7, a"         
			};

		/// <summary>
		/// Names of direct addresses 80h to FFh, indexed by address minus 80h, eight per row.
		/// Addresses without a name hold their own value in the GetHex style, with a leading 0
		/// before A to F, so GetDir output has the same shape either way.
		/// </summary>
		private static string[] m_sfr_names = new string[]
			{
				"P0",  "SP",   "DPL",  "DPH",  "84h",  "85h",  "86h",  "PCON", 
				"TCON","TMOD", "TL0",  "TL1",  "TH0",  "TH1",  "8Eh",  "8Fh",
				"P1",  "91h",  "92h",  "93h",  "94h",  "95h",  "96h",  "97h",
				"SCON","SBUF", "9Ah",  "9Bh",  "9Ch",  "9Dh",  "9Eh",  "9Fh",
				"P2", "0A1h", "0A2h", "0A3h", "0A4h", "0A5h", "0A6h", "0A7h",
				"IE", "0A9h", "0AAh", "0ABh", "0ACh", "0ADh", "0AEh", "0AFh",
				"P3", "0B1h", "0B2h", "0B3h", "0B4h", "0B5h", "0B6h", "0B7h",
				"IP", "0B9h", "0BAh", "0BBh", "0BCh", "0BDh", "0BEh", "0BFh",
				"0C0h","0C1h", "0C2h", "0C3h", "0C4h", "0C5h", "0C6h", "0C7h",
				"0C8h","0C9h", "0CAh", "0CBh", "0CCh", "0CDh", "0CEh", "0CFh",
				"PSW","0D1h", "0D2h", "0D3h", "0D4h", "0D5h", "0D6h", "0D7h",
				"0D8h","0D9h", "0DAh", "0DBh", "0DCh", "0DDh", "0DEh", "0DFh",
				"ACC","0E1h", "0E2h", "0E3h", "0E4h", "0E5h", "0E6h", "0E7h",
				"0E8h","0E9h", "0EAh", "0EBh", "0ECh", "0EDh", "0EEh", "0EFh",
				"B",  "0F1h", "0F2h", "0F3h", "0F4h", "0F5h", "0F6h", "0F7h",
				"0F8h","0F9h", "0FAh", "0FBh", "0FCh", "0FDh", "0FEh", "0FFh"
			};

		/// <summary>
		/// Names of bit addresses 80h to FFh, indexed by bit address minus 80h. Each row of eight
		/// covers the bit-addressable SFR whose address is in the row comment. Bits with a name get
		/// it; the rest are written as register.bit, as in 'IE.5', or as address.bit, as in
		/// '0C8h.3'.
		/// </summary>
		private static string[] m_sfr_bit_names = new string[]
			{
				/*00*/ "P0.0",    "P0.1",    "P0.2",    "P0.3",  "P0.4",   "P0.5",   "P0.6",  "P0.7", 
				/*88*/ "IT0",     "IE0",     "IT1",     "IE1",   "TR0",    "TF0",    "TR1",   "TF1",
				/*90*/ "P1.0",    "P1.1",    "P1.2",    "P1.3",  "P1.4",   "P1.5",   "P1.6",  "P1.7",
				/*98*/ "RI",      "TI",      "RB8",     "TB8",   "REN",    "SM2",    "SM1",   "SM0",
				/*A0*/ "P2.0",    "P2.1",    "P2.2",    "P2.3",  "P2.4",   "P2.5",   "P2.6",  "P2.7",
				/*A8*/ "EX0",     "ET0",     "EX1",     "ET1",   "ES",     "IE.5",   "IE.6",  "EA",
				/*B0*/ "RXD",     "TXD",     "INT0",    "INT1",  "T0",     "T1",     "WR",    "RD",
				/*B8*/ "PX0",     "PT0",     "PX1",     "PT1",   "PS",     "IP.5",   "IP.6",  "IP.7",
				/*C0*/"0C0h.0",  "0C0h.1",  "0C0h.2",  "0C0h.3","0C0h.4", "0C0h.5", "0C0h.6","0C0h.7",
				/*C8*/"0C8h.0",  "0C8h.1",  "0C8h.2",  "0C8h.3","0C8h.4", "0C8h.5", "0C8h.6","0C8h.7",
				/*D0*/"P",       "PSW.1",   "OV",      "RS0",   "RS1",    "F0",     "AC",    "CY",
				/*D8*/"0D8h.0",  "0D8h.1",  "0D8h.2",  "0D8h.3","0D8h.4", "0D8h.5", "0D8h.6","0D8h.7",
				/*E0*/"ACC.0",   "ACC.1",   "ACC.2",   "ACC.3", "ACC.4",  "ACC.5",  "ACC.6", "ACC.7",
				/*E8*/"0E8h.0",  "0E8h.1",  "0E8h.2",  "0E8h.3","0E8h.4", "0E8h.5", "0E8h.6","0E8h.7",
				/*F0*/"B.0",     "B.1",     "B.2",     "B.3",   "B.4",    "B.5",    "B.6",   "B.7",
				/*F8*/"0F8h.0",  "0F8h.1",  "0F8h.2",  "0F8h.3","0F8h.4", "0F8h.5", "0F8h.6","0F8h.7"
			};

		/// <summary>
		/// Flag word for each opcode byte, 256 entries. The low two bits give the operand byte
		/// count read by GetOpcodeSize, and the bits under OptionsMask select SimpleDeassemble's
		/// operand layout. Transfer kinds such as ConditionalTransfer or CallTransfer are ORed into
		/// the same word. Deassemble copies the whole word into InstructionDescription.Flags.
		/// </summary>
		private static OpcodeFlags[] m_option_table = new OpcodeFlags[]
			{
				/*00*/   OpcodeFlags.None,
				/*01*/   OpcodeFlags.ShortAddress | OpcodeFlags.UnconditionalTransfer,
				/*02*/   OpcodeFlags.LongAddress | OpcodeFlags.UnconditionalTransfer,
				/*03*/   OpcodeFlags.None,
				/*04*/   OpcodeFlags.None,
				/*05*/   OpcodeFlags.Direct2,
				/*06*/   OpcodeFlags.None,
				/*07*/   OpcodeFlags.None,
				/*08*/   OpcodeFlags.None,
				/*09*/   OpcodeFlags.None,
				/*0A*/   OpcodeFlags.None,
				/*0B*/   OpcodeFlags.None,
				/*0C*/   OpcodeFlags.None,
				/*0D*/   OpcodeFlags.None,
				/*0E*/   OpcodeFlags.None,
				/*0F*/   OpcodeFlags.None,
				/*10*/   OpcodeFlags.RelativeBit3 | OpcodeFlags.ConditionalTransfer,
				/*11*/   OpcodeFlags.ShortAddress | OpcodeFlags.CallTransfer,
				/*12*/   OpcodeFlags.LongAddress | OpcodeFlags.CallTransfer,
				/*13*/   OpcodeFlags.None,
				/*14*/   OpcodeFlags.None,
				/*15*/   OpcodeFlags.Direct2,
				/*16*/   OpcodeFlags.None,
				/*17*/   OpcodeFlags.None,
				/*18*/   OpcodeFlags.None,
				/*19*/   OpcodeFlags.None,
				/*1A*/   OpcodeFlags.None,
				/*1B*/   OpcodeFlags.None,
				/*1C*/   OpcodeFlags.None,
				/*1D*/   OpcodeFlags.None,
				/*1E*/   OpcodeFlags.None,
				/*1F*/   OpcodeFlags.None,
				/*20*/   OpcodeFlags.RelativeBit3 | OpcodeFlags.ConditionalTransfer,
				/*21*/   OpcodeFlags.ShortAddress | OpcodeFlags.UnconditionalTransfer,
				/*22*/   OpcodeFlags.ReturnTransfer,
				/*23*/   OpcodeFlags.None,
				/*24*/   OpcodeFlags.Immediate2,
				/*25*/   OpcodeFlags.Direct2,
				/*26*/   OpcodeFlags.None,
				/*27*/   OpcodeFlags.None,
				/*28*/   OpcodeFlags.None,
				/*29*/   OpcodeFlags.None,
				/*2A*/   OpcodeFlags.None,
				/*2B*/   OpcodeFlags.None,
				/*2C*/   OpcodeFlags.None,
				/*2D*/   OpcodeFlags.None,
				/*2E*/   OpcodeFlags.None,
				/*2F*/   OpcodeFlags.None,
				/*30*/   OpcodeFlags.RelativeBit3 | OpcodeFlags.ConditionalTransfer,
				/*31*/   OpcodeFlags.ShortAddress | OpcodeFlags.CallTransfer,
				/*32*/   OpcodeFlags.ReturnTransfer,
				/*33*/   OpcodeFlags.None,
				/*34*/   OpcodeFlags.Immediate2,
				/*35*/   OpcodeFlags.Direct2,
				/*36*/   OpcodeFlags.None,
				/*37*/   OpcodeFlags.None,
				/*38*/   OpcodeFlags.None,
				/*39*/   OpcodeFlags.None,
				/*3A*/   OpcodeFlags.None,
				/*3B*/   OpcodeFlags.None,
				/*3C*/   OpcodeFlags.None,
				/*3D*/   OpcodeFlags.None,
				/*3E*/   OpcodeFlags.None,
				/*3F*/   OpcodeFlags.None,
				/*40*/   OpcodeFlags.Relative2 | OpcodeFlags.ConditionalTransfer,
				/*41*/   OpcodeFlags.ShortAddress | OpcodeFlags.UnconditionalTransfer,
				/*42*/   OpcodeFlags.Direct2,
				/*43*/   OpcodeFlags.DirectImmediate3,
				/*44*/   OpcodeFlags.Immediate2,
				/*45*/   OpcodeFlags.Direct2,
				/*46*/   OpcodeFlags.None,
				/*47*/   OpcodeFlags.None,
				/*48*/   OpcodeFlags.None,
				/*49*/   OpcodeFlags.None,
				/*4A*/   OpcodeFlags.None,
				/*4B*/   OpcodeFlags.None,
				/*4C*/   OpcodeFlags.None,
				/*4D*/   OpcodeFlags.None,
				/*4E*/   OpcodeFlags.None,
				/*4F*/   OpcodeFlags.None,
				/*50*/   OpcodeFlags.Relative2 | OpcodeFlags.ConditionalTransfer,
				/*51*/   OpcodeFlags.ShortAddress | OpcodeFlags.CallTransfer,
				/*52*/   OpcodeFlags.Direct2,
				/*53*/   OpcodeFlags.DirectImmediate3,
				/*54*/   OpcodeFlags.Immediate2,
				/*55*/   OpcodeFlags.Direct2,
				/*56*/   OpcodeFlags.None,
				/*57*/   OpcodeFlags.None,
				/*58*/   OpcodeFlags.None,
				/*59*/   OpcodeFlags.None,
				/*5A*/   OpcodeFlags.None,
				/*5B*/   OpcodeFlags.None,
				/*5C*/   OpcodeFlags.None,
				/*5D*/   OpcodeFlags.None,
				/*5E*/   OpcodeFlags.None,
				/*5F*/   OpcodeFlags.None,
				/*60*/   OpcodeFlags.Relative2 | OpcodeFlags.ConditionalTransfer,
				/*61*/   OpcodeFlags.ShortAddress | OpcodeFlags.UnconditionalTransfer,
				/*62*/   OpcodeFlags.Direct2,
				/*63*/   OpcodeFlags.DirectImmediate3,
				/*64*/   OpcodeFlags.Immediate2,
				/*65*/   OpcodeFlags.Direct2,
				/*66*/   OpcodeFlags.None,
				/*67*/   OpcodeFlags.None,
				/*68*/   OpcodeFlags.None,
				/*69*/   OpcodeFlags.None,
				/*6A*/   OpcodeFlags.None,
				/*6B*/   OpcodeFlags.None,
				/*6C*/   OpcodeFlags.None,
				/*6D*/   OpcodeFlags.None,
				/*6E*/   OpcodeFlags.None,
				/*6F*/   OpcodeFlags.None,
				/*70*/   OpcodeFlags.Relative2 | OpcodeFlags.ConditionalTransfer,
				/*71*/   OpcodeFlags.ShortAddress | OpcodeFlags.CallTransfer,
				/*72*/   OpcodeFlags.Bit2,
				/*73*/   OpcodeFlags.JumpTransfer,
				/*74*/   OpcodeFlags.Immediate2,
				/*75*/   OpcodeFlags.DirectImmediate3,
				/*76*/   OpcodeFlags.Immediate2,
				/*77*/   OpcodeFlags.Immediate2,
				/*78*/   OpcodeFlags.Immediate2,
				/*79*/   OpcodeFlags.Immediate2,
				/*7A*/   OpcodeFlags.Immediate2,
				/*7B*/   OpcodeFlags.Immediate2,
				/*7C*/   OpcodeFlags.Immediate2,
				/*7D*/   OpcodeFlags.Immediate2,
				/*7E*/   OpcodeFlags.Immediate2,
				/*7F*/   OpcodeFlags.Immediate2,
				/*80*/   OpcodeFlags.Relative2 | OpcodeFlags.UnconditionalTransfer,
				/*81*/   OpcodeFlags.ShortAddress | OpcodeFlags.UnconditionalTransfer,
				/*82*/   OpcodeFlags.Bit2,
				/*83*/   OpcodeFlags.None,
				/*84*/   OpcodeFlags.None,
				/*85*/   OpcodeFlags.Direct3,
				/*86*/   OpcodeFlags.Direct2,
				/*87*/   OpcodeFlags.Direct2,
				/*88*/   OpcodeFlags.Direct2,
				/*89*/   OpcodeFlags.Direct2,
				/*8A*/   OpcodeFlags.Direct2,
				/*8B*/   OpcodeFlags.Direct2,
				/*8C*/   OpcodeFlags.Direct2,
				/*8D*/   OpcodeFlags.Direct2,
				/*8E*/   OpcodeFlags.Direct2,
				/*8F*/   OpcodeFlags.Direct2,
				/*90*/   OpcodeFlags.Immediate3,
				/*91*/   OpcodeFlags.ShortAddress | OpcodeFlags.CallTransfer,
				/*92*/   OpcodeFlags.Bit2,
				/*93*/   OpcodeFlags.None,
				/*94*/   OpcodeFlags.Immediate2,
				/*95*/   OpcodeFlags.Direct2,
				/*96*/   OpcodeFlags.None,
				/*97*/   OpcodeFlags.None,
				/*98*/   OpcodeFlags.None,
				/*99*/   OpcodeFlags.None,
				/*9A*/   OpcodeFlags.None,
				/*9B*/   OpcodeFlags.None,
				/*9C*/   OpcodeFlags.None,
				/*9D*/   OpcodeFlags.None,
				/*9E*/   OpcodeFlags.None,
				/*9F*/   OpcodeFlags.None,
				/*A0*/   OpcodeFlags.Bit2,
				/*A1*/   OpcodeFlags.ShortAddress | OpcodeFlags.UnconditionalTransfer,
				/*A2*/   OpcodeFlags.Bit2,
				/*A3*/   OpcodeFlags.None,
				/*A4*/   OpcodeFlags.None,
				/*A5*/   OpcodeFlags.None,
				/*A6*/   OpcodeFlags.Direct2,
				/*A7*/   OpcodeFlags.Direct2,
				/*A8*/   OpcodeFlags.Direct2,
				/*A9*/   OpcodeFlags.Direct2,
				/*AA*/   OpcodeFlags.Direct2,
				/*AB*/   OpcodeFlags.Direct2,
				/*AC*/   OpcodeFlags.Direct2,
				/*AD*/   OpcodeFlags.Direct2,
				/*AE*/   OpcodeFlags.Direct2,
				/*AF*/   OpcodeFlags.Direct2,
				/*B0*/   OpcodeFlags.Bit2,
				/*B1*/   OpcodeFlags.ShortAddress | OpcodeFlags.CallTransfer,
				/*B2*/   OpcodeFlags.Bit2,
				/*B3*/   OpcodeFlags.None,
				/*B4*/   OpcodeFlags.RelativeImediate3 | OpcodeFlags.ConditionalTransfer,
				/*B5*/   OpcodeFlags.RelativeDirect3 | OpcodeFlags.ConditionalTransfer,
				/*B6*/   OpcodeFlags.RelativeImediate3 | OpcodeFlags.ConditionalTransfer,
				/*B7*/   OpcodeFlags.RelativeImediate3 | OpcodeFlags.ConditionalTransfer,
				/*B8*/   OpcodeFlags.RelativeImediate3 | OpcodeFlags.ConditionalTransfer,
				/*B9*/   OpcodeFlags.RelativeImediate3 | OpcodeFlags.ConditionalTransfer,
				/*BA*/   OpcodeFlags.RelativeImediate3 | OpcodeFlags.ConditionalTransfer,
				/*BB*/   OpcodeFlags.RelativeImediate3 | OpcodeFlags.ConditionalTransfer,
				/*BC*/   OpcodeFlags.RelativeImediate3 | OpcodeFlags.ConditionalTransfer,
				/*BD*/   OpcodeFlags.RelativeImediate3 | OpcodeFlags.ConditionalTransfer,
				/*BE*/   OpcodeFlags.RelativeImediate3 | OpcodeFlags.ConditionalTransfer,
				/*BF*/   OpcodeFlags.RelativeImediate3 | OpcodeFlags.ConditionalTransfer,
				/*C0*/   OpcodeFlags.Direct2,
				/*C1*/   OpcodeFlags.ShortAddress | OpcodeFlags.UnconditionalTransfer,
				/*C2*/   OpcodeFlags.Bit2,
				/*C3*/   OpcodeFlags.None,
				/*C4*/   OpcodeFlags.None,
				/*C5*/   OpcodeFlags.Direct2,
				/*C6*/   OpcodeFlags.None,
				/*C7*/   OpcodeFlags.None,
				/*C8*/   OpcodeFlags.None,
				/*C9*/   OpcodeFlags.None,
				/*CA*/   OpcodeFlags.None,
				/*CB*/   OpcodeFlags.None,
				/*CC*/   OpcodeFlags.None,
				/*CD*/   OpcodeFlags.None,
				/*CE*/   OpcodeFlags.None,
				/*CF*/   OpcodeFlags.None,
				/*D0*/   OpcodeFlags.Direct2,
				/*D1*/   OpcodeFlags.ShortAddress | OpcodeFlags.CallTransfer,
				/*D2*/   OpcodeFlags.Bit2,
				/*D3*/   OpcodeFlags.None,
				/*D4*/   OpcodeFlags.None,
				/*D5*/   OpcodeFlags.RelativeDirect3 | OpcodeFlags.ConditionalTransfer,
				/*D6*/   OpcodeFlags.None,
				/*D7*/   OpcodeFlags.None,
				/*D8*/   OpcodeFlags.Relative2 | OpcodeFlags.ConditionalTransfer,
				/*D9*/   OpcodeFlags.Relative2 | OpcodeFlags.ConditionalTransfer,
				/*DA*/   OpcodeFlags.Relative2 | OpcodeFlags.ConditionalTransfer,
				/*DB*/   OpcodeFlags.Relative2 | OpcodeFlags.ConditionalTransfer,
				/*DC*/   OpcodeFlags.Relative2 | OpcodeFlags.ConditionalTransfer,
				/*DD*/   OpcodeFlags.Relative2 | OpcodeFlags.ConditionalTransfer,
				/*DE*/   OpcodeFlags.Relative2 | OpcodeFlags.ConditionalTransfer,
				/*DF*/   OpcodeFlags.Relative2 | OpcodeFlags.ConditionalTransfer,
				/*E0*/   OpcodeFlags.None,
				/*E1*/   OpcodeFlags.ShortAddress | OpcodeFlags.UnconditionalTransfer,
				/*E2*/   OpcodeFlags.None,
				/*E3*/   OpcodeFlags.None,
				/*E4*/   OpcodeFlags.None, 
				/*E5*/   OpcodeFlags.Direct2, 
				/*E6*/   OpcodeFlags.None,
				/*E7*/   OpcodeFlags.None,
				/*E8*/   OpcodeFlags.None,
				/*E9*/   OpcodeFlags.None,
				/*EA*/   OpcodeFlags.None,
				/*EB*/   OpcodeFlags.None,
				/*EC*/   OpcodeFlags.None,
				/*ED*/   OpcodeFlags.None,
				/*EE*/   OpcodeFlags.None,
				/*EF*/   OpcodeFlags.None,
				/*F0*/   OpcodeFlags.None,     
				/*F1*/   OpcodeFlags.ShortAddress | OpcodeFlags.CallTransfer,
				/*F2*/   OpcodeFlags.None,     
				/*F3*/   OpcodeFlags.None,     
				/*F4*/   OpcodeFlags.None,     
				/*F5*/   OpcodeFlags.Direct2,  
				/*F6*/   OpcodeFlags.None,    
				/*F7*/   OpcodeFlags.None,     
				/*F8*/   OpcodeFlags.None,     
				/*F9*/   OpcodeFlags.None,     
				/*FA*/   OpcodeFlags.None,     
				/*FB*/   OpcodeFlags.None,     
				/*FC*/   OpcodeFlags.None,     
				/*FD*/   OpcodeFlags.None,     
				/*FE*/   OpcodeFlags.None,     
				/*FF*/   OpcodeFlags.None    
			};

		/// <summary>
		/// Operand kinds for each opcode byte: one row of three slots per opcode, in the order the
		/// operands are printed. Trailing None slots mean fewer operands, and Deassemble counts
		/// arguments up to the last used slot. The comment above each row names the instruction it
		/// describes.
		/// </summary>
		private static ArgumentUsage[,] m_arguments_usage = new ArgumentUsage[,]
			{
				//NOP
				{ArgumentUsage.None,                    ArgumentUsage.None,                 ArgumentUsage.None}, 			
				//AJMP ADDR11
				{ArgumentUsage.ShortAddress,            ArgumentUsage.None,                 ArgumentUsage.None},
				//LJMP ADDR16
				{ArgumentUsage.LongAddress,             ArgumentUsage.None,                 ArgumentUsage.None},		
				//RR A
				{ArgumentUsage.Accumulator,             ArgumentUsage.None,                 ArgumentUsage.None},	
				//INC A
				{ArgumentUsage.Accumulator,             ArgumentUsage.None,                 ArgumentUsage.None},		
				//INC DIRECT
				{ArgumentUsage.DirectAddress,           ArgumentUsage.None,                 ArgumentUsage.None},		
				//INC @R0
				{ArgumentUsage.IndirectRiAddress,       ArgumentUsage.None,                 ArgumentUsage.None},		
				//INC @R1
				{ArgumentUsage.IndirectRiAddress,       ArgumentUsage.None,                 ArgumentUsage.None},		
				//INC R0
				{ArgumentUsage.BankRegister,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//INC R1
				{ArgumentUsage.BankRegister,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//INC R2
				{ArgumentUsage.BankRegister,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//INC R3
				{ArgumentUsage.BankRegister,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//INC R4
				{ArgumentUsage.BankRegister,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//INC R5
				{ArgumentUsage.BankRegister,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//INC R6
				{ArgumentUsage.BankRegister,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//INC R7
				{ArgumentUsage.BankRegister,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//JBC BIT, RELADDR
				{ArgumentUsage.BitAddress,              ArgumentUsage.RelativeAddress,      ArgumentUsage.None},	
				//ACALL ADDR11
				{ArgumentUsage.ShortAddress,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//LCALL ADDR16
				{ArgumentUsage.LongAddress,             ArgumentUsage.None,                 ArgumentUsage.None},		
				//RRC A
				{ArgumentUsage.Accumulator,             ArgumentUsage.None,                 ArgumentUsage.None},		
				//DEC A
				{ArgumentUsage.Accumulator,             ArgumentUsage.None,                 ArgumentUsage.None},		
				//DEC DIRECT
				{ArgumentUsage.DirectAddress,           ArgumentUsage.None,                 ArgumentUsage.None},		
				//DEC @R0
				{ArgumentUsage.IndirectRiAddress,       ArgumentUsage.None,                 ArgumentUsage.None},		
				//DEC @R1
				{ArgumentUsage.IndirectRiAddress,       ArgumentUsage.None,                 ArgumentUsage.None},		
				//DEC R0
				{ArgumentUsage.BankRegister,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//DEC R1
				{ArgumentUsage.BankRegister,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//DEC R2
				{ArgumentUsage.BankRegister,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//DEC R3
				{ArgumentUsage.BankRegister,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//DEC R4
				{ArgumentUsage.BankRegister,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//DEC R5
				{ArgumentUsage.BankRegister,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//DEC R6
				{ArgumentUsage.BankRegister,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//DEC R7
				{ArgumentUsage.BankRegister,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//JB BIT, REL
				{ArgumentUsage.BitAddress,              ArgumentUsage.RelativeAddress,      ArgumentUsage.None},		
				//AJMP ADDR11
				{ArgumentUsage.ShortAddress,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//RET
				{ArgumentUsage.None,                    ArgumentUsage.None,                 ArgumentUsage.None},		
				//RL A
				{ArgumentUsage.Accumulator,             ArgumentUsage.None,                 ArgumentUsage.None},		
				//ADD A, 
				{ArgumentUsage.Accumulator,             ArgumentUsage.SmallImmediateData,   ArgumentUsage.None},		
				//ADD0 A, DIRECT
				{ArgumentUsage.Accumulator,             ArgumentUsage.DirectAddress,        ArgumentUsage.None},		
				//ADD @R0 
				{ArgumentUsage.Accumulator,             ArgumentUsage.IndirectRiAddress,    ArgumentUsage.None},		
				//ADD @R1 
				{ArgumentUsage.Accumulator,             ArgumentUsage.IndirectRiAddress,    ArgumentUsage.None},		
				//ADD R0
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},	
				//ADD R1
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ADD R2                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ADD R3                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ADD R4                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ADD R5                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ADD R6                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ADD R7                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//JNB BIT, RELADDR      
				{ArgumentUsage.BitAddress,              ArgumentUsage.RelativeAddress,      ArgumentUsage.None},		
				//ACALL ADDR11          
				{ArgumentUsage.ShortAddress,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//RETI                  
				{ArgumentUsage.None,                    ArgumentUsage.None,                 ArgumentUsage.None},		
				//RLC A             
				{ArgumentUsage.Accumulator,             ArgumentUsage.None,                 ArgumentUsage.None},		
				//ADDC A, 
				{ArgumentUsage.Accumulator,             ArgumentUsage.SmallImmediateData,   ArgumentUsage.None},		
				//ADDC A, DIRECT        
				{ArgumentUsage.Accumulator,             ArgumentUsage.DirectAddress,        ArgumentUsage.None},		
				//ADDC A, @R0           
				{ArgumentUsage.Accumulator,             ArgumentUsage.IndirectRiAddress,    ArgumentUsage.None},		
				//ADDC A, @R1           
				{ArgumentUsage.Accumulator,             ArgumentUsage.IndirectRiAddress,    ArgumentUsage.None},		
				//ADDC A, R0            
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ADDC A, R1            
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ADDC A, R2                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ADDC A, R3                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ADDC A, R4                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ADDC A, R5                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ADDC A, R6                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ADDC A, R7                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//JC ADDR               
				{ArgumentUsage.RelativeAddress,         ArgumentUsage.None,                 ArgumentUsage.None},		
				//AJMP ADDR11           
				{ArgumentUsage.ShortAddress,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//ORL DIRECT, A
				{ArgumentUsage.DirectAddress,           ArgumentUsage.Accumulator,          ArgumentUsage.None},		
				//ORL DIRECT, 
				{ArgumentUsage.DirectAddress,           ArgumentUsage.SmallImmediateData,   ArgumentUsage.None},		
				//ORL A, 
				{ArgumentUsage.Accumulator,             ArgumentUsage.SmallImmediateData,   ArgumentUsage.None},		
				//ORL A, DIRECT         
				{ArgumentUsage.Accumulator,             ArgumentUsage.DirectAddress,        ArgumentUsage.None},		
				//ORL A, @R0            
				{ArgumentUsage.Accumulator,             ArgumentUsage.IndirectRiAddress,    ArgumentUsage.None},		
				//ORL A, @R1            
				{ArgumentUsage.Accumulator,             ArgumentUsage.IndirectRiAddress,    ArgumentUsage.None},		
				//ORL A, R0             
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ORL A, R1             
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ORL A, R2                 
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ORL A, R3                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ORL A, R4                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ORL A, R5                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ORL A, R6                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ORL A, R7                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//JNC, ADDR             
				{ArgumentUsage.RelativeAddress,         ArgumentUsage.None,                 ArgumentUsage.None},		
				//ACALL ADDR11          
				{ArgumentUsage.ShortAddress,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//ANL DIRECT, A             
				{ArgumentUsage.DirectAddress,           ArgumentUsage.Accumulator,          ArgumentUsage.None},		
				//ANL DIRECT, 
				{ArgumentUsage.DirectAddress,           ArgumentUsage.SmallImmediateData,   ArgumentUsage.None},		
				//ANL A, 
				{ArgumentUsage.Accumulator,             ArgumentUsage.SmallImmediateData,   ArgumentUsage.None},		
				//ANL A, DIRECT         
				{ArgumentUsage.Accumulator,             ArgumentUsage.DirectAddress,        ArgumentUsage.None},		
				//ANL A, @R0            
				{ArgumentUsage.Accumulator,             ArgumentUsage.IndirectRiAddress,    ArgumentUsage.None},		
				//ANL A, @R1            
				{ArgumentUsage.Accumulator,             ArgumentUsage.IndirectRiAddress,    ArgumentUsage.None},		
				//ANL A, R0             
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ANL A, R1             
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ANL A, R2                 
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ANL A, R3                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ANL A, R4                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ANL A, R5                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ANL A, R6                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ANL A, R7                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//JZ ADDR               
				{ArgumentUsage.RelativeAddress,         ArgumentUsage.None,                 ArgumentUsage.None},		
				//AJMP ADDR11           
				{ArgumentUsage.ShortAddress,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//XRL DIRECT, A             
				{ArgumentUsage.DirectAddress,           ArgumentUsage.Accumulator,          ArgumentUsage.None},		
				//XRL DIRECT, 
				{ArgumentUsage.DirectAddress,           ArgumentUsage.SmallImmediateData,   ArgumentUsage.None},		
				//XRL A, 
				{ArgumentUsage.Accumulator,             ArgumentUsage.SmallImmediateData,   ArgumentUsage.None},		
				//XRL A, DIRECT         
				{ArgumentUsage.Accumulator,             ArgumentUsage.DirectAddress,        ArgumentUsage.None},		
				//XRL A, @R0            
				{ArgumentUsage.Accumulator,             ArgumentUsage.IndirectRiAddress,    ArgumentUsage.None},		
				//XRL A, @R1            
				{ArgumentUsage.Accumulator,             ArgumentUsage.IndirectRiAddress,    ArgumentUsage.None},		
				//XRL A, R0             
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//XRL A, R1             
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//XRL A, R2                 
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//XRL A, R3                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//XRL A, R4                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//XRL A, R5                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//XRL A, R6                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//XRL A, R7                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//JNZ ADDR              
				{ArgumentUsage.RelativeAddress,         ArgumentUsage.None,                 ArgumentUsage.None},		
				//ACALL ADDR11      
				{ArgumentUsage.ShortAddress,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//ORL C, BIT            
				{ArgumentUsage.CarryFlag,               ArgumentUsage.BitAddress,           ArgumentUsage.None},		
				//JMP @A + DPTR         
				{ArgumentUsage.IndirectDPTRAddressWithOffset,ArgumentUsage.None,            ArgumentUsage.None},		
				//MOV A
				{ArgumentUsage.Accumulator,             ArgumentUsage.SmallImmediateData,   ArgumentUsage.None},		
				//MOV DIRECT, 
				{ArgumentUsage.DirectAddress,           ArgumentUsage.SmallImmediateData,   ArgumentUsage.None},		
				//MOV @R0, 
				{ArgumentUsage.IndirectRiAddress,       ArgumentUsage.SmallImmediateData,   ArgumentUsage.None},		
				//MOV @R1, 
				{ArgumentUsage.IndirectRiAddress,       ArgumentUsage.SmallImmediateData,   ArgumentUsage.None},		
				//MOV R0,
				{ArgumentUsage.BankRegister,            ArgumentUsage.SmallImmediateData,   ArgumentUsage.None},		
				//MOV R1,
				{ArgumentUsage.BankRegister,            ArgumentUsage.SmallImmediateData,   ArgumentUsage.None},		
				//MOV R2,
				{ArgumentUsage.BankRegister,            ArgumentUsage.SmallImmediateData,   ArgumentUsage.None},		
				//MOV R3,
				{ArgumentUsage.BankRegister,            ArgumentUsage.SmallImmediateData,   ArgumentUsage.None},		
				//MOV R4,
				{ArgumentUsage.BankRegister,            ArgumentUsage.SmallImmediateData,   ArgumentUsage.None},		
				//MOV R5,
				{ArgumentUsage.BankRegister,            ArgumentUsage.SmallImmediateData,   ArgumentUsage.None},		
				//MOV R6,
				{ArgumentUsage.BankRegister,            ArgumentUsage.SmallImmediateData,   ArgumentUsage.None},		
				//MOV R7,
				{ArgumentUsage.BankRegister,            ArgumentUsage.SmallImmediateData,   ArgumentUsage.None},		
				//SJMP ADDR             
				{ArgumentUsage.RelativeAddress,         ArgumentUsage.None,                 ArgumentUsage.None},		
				//AJMP ADDR11           
				{ArgumentUsage.ShortAddress,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//ANL C, BIT
				{ArgumentUsage.CarryFlag,               ArgumentUsage.BitAddress,           ArgumentUsage.None},		
				//MOVC A, @A + PC       
				{ArgumentUsage.Accumulator, ArgumentUsage.IndirectPCAddressWithOffset, ArgumentUsage.None},		
				//DIV AB                
				{ArgumentUsage.AccumulatorWithB,        ArgumentUsage.AccumulatorWithB,     ArgumentUsage.None},		
				//MOV DIRECT, DIRECT
				{ArgumentUsage.DirectAddress,           ArgumentUsage.DirectAddress,        ArgumentUsage.None},		
				//MOV DIRECT, @R0           
				{ArgumentUsage.DirectAddress,           ArgumentUsage.IndirectRiAddress,    ArgumentUsage.None},		
				//MOV DIRECT, @R1       
				{ArgumentUsage.DirectAddress,           ArgumentUsage.IndirectRiAddress,    ArgumentUsage.None},		
				//MOV DIRECT, R0            
				{ArgumentUsage.DirectAddress,           ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//MOV DIRECT, R1            
				{ArgumentUsage.DirectAddress,           ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//MOV DIRECT, R2        
				{ArgumentUsage.DirectAddress,           ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//MOV DIRECT, R3        
				{ArgumentUsage.DirectAddress,           ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//MOV DIRECT, R4        
				{ArgumentUsage.DirectAddress,           ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//MOV DIRECT, R5        
				{ArgumentUsage.DirectAddress,           ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//MOV DIRECT, R6        
				{ArgumentUsage.DirectAddress,           ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//MOV DIRECT, R7        
				{ArgumentUsage.DirectAddress,           ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//MOV DPTR, 
				{ArgumentUsage.DPTRRegister,            ArgumentUsage.LargeImmediateData,   ArgumentUsage.None},		
				//ACALL ADDR11          
				{ArgumentUsage.ShortAddress,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//MOV BIT, C            
				{ArgumentUsage.BitAddress,              ArgumentUsage.CarryFlag,            ArgumentUsage.None},		
				//MOVC A, @A + DPTR     
				{ArgumentUsage.Accumulator, ArgumentUsage.IndirectDPTRAddressWithOffset,    ArgumentUsage.None},		
				//SUBB A, #
				{ArgumentUsage.Accumulator,             ArgumentUsage.SmallImmediateData,   ArgumentUsage.None},		
				//SUBB A, DIRECT        
				{ArgumentUsage.Accumulator,             ArgumentUsage.DirectAddress,        ArgumentUsage.None},		
				//SUBB A, @R0          
				{ArgumentUsage.Accumulator,             ArgumentUsage.IndirectRiAddress,    ArgumentUsage.None},		
				//SUBB A, @R1          
				{ArgumentUsage.Accumulator,             ArgumentUsage.IndirectRiAddress,    ArgumentUsage.None},		
				//SUBB A, R0            
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//SUBB A, R1            
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//SUBB A, R2                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//SUBB A, R3                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//SUBB A, R4                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//SUBB A, R5                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//SUBB A, R6                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//SUBB A, R7                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//ORL C, /BIT       
				{ArgumentUsage.CarryFlag,               ArgumentUsage.BitAddressInverse,    ArgumentUsage.None},		
				//AJMP ADDR11       
				{ArgumentUsage.ShortAddress,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//MOV C, BIT            
				{ArgumentUsage.CarryFlag,               ArgumentUsage.BitAddress,           ArgumentUsage.None},		
				//INC DPTR              
				{ArgumentUsage.DPTRRegister,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//MUL AB            
				{ArgumentUsage.AccumulatorWithB,        ArgumentUsage.AccumulatorWithB,     ArgumentUsage.None},		
				//Reserved DB?
				{ArgumentUsage.None,                    ArgumentUsage.None,                 ArgumentUsage.None},	
				//MOV @R0, DIRECT            
				{ArgumentUsage.IndirectRiAddress,       ArgumentUsage.DirectAddress,        ArgumentUsage.None},		
				//MOV @R1, DIRECT            
				{ArgumentUsage.IndirectRiAddress,       ArgumentUsage.DirectAddress,        ArgumentUsage.None},		
				//MOV R0, DIRECT
				{ArgumentUsage.BankRegister,            ArgumentUsage.DirectAddress,        ArgumentUsage.None},		
				//MOV R1, DIRECT
				{ArgumentUsage.BankRegister,            ArgumentUsage.DirectAddress,        ArgumentUsage.None},		
				//MOV R2, DIRECT
				{ArgumentUsage.BankRegister,            ArgumentUsage.DirectAddress,        ArgumentUsage.None},		
				//MOV R3, DIRECT
				{ArgumentUsage.BankRegister,            ArgumentUsage.DirectAddress,        ArgumentUsage.None},		
				//MOV R4, DIRECT
				{ArgumentUsage.BankRegister,            ArgumentUsage.DirectAddress,        ArgumentUsage.None},		
				//MOV R5, DIRECT
				{ArgumentUsage.BankRegister,            ArgumentUsage.DirectAddress,        ArgumentUsage.None},		
				//MOV R6, DIRECT
				{ArgumentUsage.BankRegister,            ArgumentUsage.DirectAddress,        ArgumentUsage.None},		
				//MOV R7, DIRECT
				{ArgumentUsage.BankRegister,            ArgumentUsage.DirectAddress,        ArgumentUsage.None},		
				//ANL C,/BIT              
				{ArgumentUsage.CarryFlag,               ArgumentUsage.BitAddressInverse,    ArgumentUsage.None},		
				//ACALL ADDR11            
				{ArgumentUsage.ShortAddress,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//CPL BIT         
				{ArgumentUsage.BitAddress,              ArgumentUsage.None,                 ArgumentUsage.None},		
				//CPL C
				{ArgumentUsage.CarryFlag,               ArgumentUsage.None,                 ArgumentUsage.None},		
				//CJNE A, 
				{ArgumentUsage.Accumulator,             ArgumentUsage.SmallImmediateData,   ArgumentUsage.RelativeAddress},	
				//CJNE A, DIRECT            
				{ArgumentUsage.Accumulator,             ArgumentUsage.DirectAddress,        ArgumentUsage.RelativeAddress},	
				//CJNE @R0, 
				{ArgumentUsage.IndirectRiAddress,       ArgumentUsage.SmallImmediateData,   ArgumentUsage.RelativeAddress}, 
				//CJNE @R1, 
				{ArgumentUsage.IndirectRiAddress,       ArgumentUsage.SmallImmediateData,   ArgumentUsage.RelativeAddress}, 
				//CJNE R0, 
				{ArgumentUsage.BankRegister,            ArgumentUsage.SmallImmediateData,   ArgumentUsage.RelativeAddress}, 
				//CJNE R1, 
				{ArgumentUsage.BankRegister,            ArgumentUsage.SmallImmediateData,   ArgumentUsage.RelativeAddress}, 
				//CJNE R2, 
				{ArgumentUsage.BankRegister,            ArgumentUsage.SmallImmediateData,   ArgumentUsage.RelativeAddress}, 
				//CJNE R3, 
				{ArgumentUsage.BankRegister,            ArgumentUsage.SmallImmediateData,   ArgumentUsage.RelativeAddress}, 
				//CJNE R4, 
				{ArgumentUsage.BankRegister,            ArgumentUsage.SmallImmediateData,   ArgumentUsage.RelativeAddress}, 
				//CJNE R5, 
				{ArgumentUsage.BankRegister,            ArgumentUsage.SmallImmediateData,   ArgumentUsage.RelativeAddress}, 
				//CJNE R6, 
				{ArgumentUsage.BankRegister,            ArgumentUsage.SmallImmediateData,   ArgumentUsage.RelativeAddress}, 
				//CJNE R7, 
				{ArgumentUsage.BankRegister,            ArgumentUsage.SmallImmediateData,   ArgumentUsage.RelativeAddress}, 
				//PUSH DIRECT
				{ArgumentUsage.DirectAddress,           ArgumentUsage.None,                 ArgumentUsage.None},		
				//AJMP ADDR11            
				{ArgumentUsage.ShortAddress,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//CLR BIT            
				{ArgumentUsage.BitAddress,              ArgumentUsage.None,                 ArgumentUsage.None},		
				//CLR C             
				{ArgumentUsage.CarryFlag,               ArgumentUsage.None,                 ArgumentUsage.None},		
				//SWAP A
				{ArgumentUsage.Accumulator,             ArgumentUsage.None,                 ArgumentUsage.None},		
				//XCH A, DIRECT
				{ArgumentUsage.Accumulator,             ArgumentUsage.DirectAddress,        ArgumentUsage.None},		
				//XCH A, @R0               
				{ArgumentUsage.Accumulator,             ArgumentUsage.IndirectRiAddress,    ArgumentUsage.None},		
				//XCH A, @R1               
				{ArgumentUsage.Accumulator,             ArgumentUsage.IndirectRiAddress,    ArgumentUsage.None},		
				//XCH A, R0                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//XCH A, R1                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//XCH A, R2                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//XCH A, R3                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//XCH A, R4                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//XCH A, R5                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//XCH A, R6                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//XCH A, R7                
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//POP DIRECT            
				{ArgumentUsage.DirectAddress,           ArgumentUsage.None,                 ArgumentUsage.None},		
				//ACALL ADDR11            
				{ArgumentUsage.ShortAddress,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//SETB BIT            
				{ArgumentUsage.BitAddress,              ArgumentUsage.None,                 ArgumentUsage.None},		
				//SETB C             
				{ArgumentUsage.CarryFlag,               ArgumentUsage.None,                 ArgumentUsage.None},		
				//DA A           
				{ArgumentUsage.Accumulator,             ArgumentUsage.None,                 ArgumentUsage.None},		
				//DJNZ DIRECT, REL          
				{ArgumentUsage.DirectAddress,           ArgumentUsage.RelativeAddress,      ArgumentUsage.None},		
				//XCHD A, @R0         
				{ArgumentUsage.Accumulator,             ArgumentUsage.IndirectRiAddress,    ArgumentUsage.None},		
				//XCHD A, @R1         
				{ArgumentUsage.Accumulator,             ArgumentUsage.IndirectRiAddress,    ArgumentUsage.None},		
				//DJNZ R0, REL         
				{ArgumentUsage.BankRegister,            ArgumentUsage.RelativeAddress,      ArgumentUsage.None},		
				//DJNZ R1, REL         
				{ArgumentUsage.BankRegister,            ArgumentUsage.RelativeAddress,      ArgumentUsage.None},		
				//DJNZ R2, REL         
				{ArgumentUsage.BankRegister,            ArgumentUsage.RelativeAddress,      ArgumentUsage.None},		
				//DJNZ R3, REL         
				{ArgumentUsage.BankRegister,            ArgumentUsage.RelativeAddress,      ArgumentUsage.None},		
				//DJNZ R4, REL         
				{ArgumentUsage.BankRegister,            ArgumentUsage.RelativeAddress,      ArgumentUsage.None},		
				//DJNZ R5, REL         
				{ArgumentUsage.BankRegister,            ArgumentUsage.RelativeAddress,      ArgumentUsage.None},		
				//DJNZ R6, REL         
				{ArgumentUsage.BankRegister,            ArgumentUsage.RelativeAddress,      ArgumentUsage.None},		
				//DJNZ R7, REL         
				{ArgumentUsage.BankRegister,            ArgumentUsage.RelativeAddress,      ArgumentUsage.None},		
				//MOVX A, @DPTR         
				{ArgumentUsage.Accumulator,   ArgumentUsage.IndirectDPTRAddress,            ArgumentUsage.None},		
				//AJMP ADDR11             
				{ArgumentUsage.ShortAddress,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//MOVX A, @R0         
				{ArgumentUsage.Accumulator,             ArgumentUsage.IndirectRiAddress,    ArgumentUsage.None},		
				//MOVX A, @R1         
				{ArgumentUsage.Accumulator,             ArgumentUsage.IndirectRiAddress,    ArgumentUsage.None},		  
				//CLR A              
				{ArgumentUsage.Accumulator,             ArgumentUsage.None,                 ArgumentUsage.None},		
				//MOV A, DIRECT              
				{ArgumentUsage.Accumulator,             ArgumentUsage.DirectAddress,        ArgumentUsage.None},		
				//MOV A, @R0          
				{ArgumentUsage.Accumulator,             ArgumentUsage.IndirectRiAddress,    ArgumentUsage.None},		
				//MOV A, @R1          
				{ArgumentUsage.Accumulator,             ArgumentUsage.IndirectRiAddress,    ArgumentUsage.None},		
				//MOV A, R0   
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//MOV A, R1   
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//MOV A, R2   
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//MOV A, R3   
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//MOV A, R4
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},	
				//MOV A, R5   
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//MOV A, R6   
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//MOV A, R7   
				{ArgumentUsage.Accumulator,             ArgumentUsage.BankRegister,         ArgumentUsage.None},		
				//MOVX @DPTR, A          
				{ArgumentUsage.IndirectDPTRAddress,     ArgumentUsage.Accumulator,          ArgumentUsage.None},		
				//ACALL ADDR11          
				{ArgumentUsage.ShortAddress,            ArgumentUsage.None,                 ArgumentUsage.None},		
				//MOVX @R0, A        
				{ArgumentUsage.IndirectRiAddress,       ArgumentUsage.Accumulator,          ArgumentUsage.None},		
				//MOVX @R1, A        
				{ArgumentUsage.IndirectRiAddress,       ArgumentUsage.Accumulator,          ArgumentUsage.None},		
				//CPL A             
				{ArgumentUsage.Accumulator,             ArgumentUsage.None,                 ArgumentUsage.None},		
				//MOV DIRECT, A              
				{ArgumentUsage.DirectAddress,           ArgumentUsage.Accumulator,          ArgumentUsage.None},		
				//MOV @R0, A        
				{ArgumentUsage.IndirectRiAddress,       ArgumentUsage.Accumulator,          ArgumentUsage.None},		
				//MOV @R1, A        
				{ArgumentUsage.IndirectRiAddress,       ArgumentUsage.Accumulator,          ArgumentUsage.None},		
				//MOV R0, A   
				{ArgumentUsage.BankRegister,            ArgumentUsage.Accumulator,          ArgumentUsage.None},		
				//MOV R1, A   
				{ArgumentUsage.BankRegister,            ArgumentUsage.Accumulator,          ArgumentUsage.None},		
				//MOV R2, A   
				{ArgumentUsage.BankRegister,            ArgumentUsage.Accumulator,          ArgumentUsage.None},		
				//MOV R3, A   
				{ArgumentUsage.BankRegister,            ArgumentUsage.Accumulator,          ArgumentUsage.None},		
				//MOV R4, A   
				{ArgumentUsage.BankRegister,            ArgumentUsage.Accumulator,          ArgumentUsage.None},		
				//MOV R5, A   
				{ArgumentUsage.BankRegister,            ArgumentUsage.Accumulator,          ArgumentUsage.None},		
				//MOV R6, A   
				{ArgumentUsage.BankRegister,            ArgumentUsage.Accumulator,          ArgumentUsage.None},		
				//MOV R7, A   
				{ArgumentUsage.BankRegister,            ArgumentUsage.Accumulator,          ArgumentUsage.None}		
			};

		/// <summary>
		/// Kinds of operand slot used by m_arguments_usage. Each member is handled by one case in
		/// Deassemble, which decides whether the value comes from the opcode, the following bytes
		/// or the live mcu state.
		/// </summary>
		private enum ArgumentUsage
		{
			/// <summary>
			/// Unused slot; a row's trailing None slots produce no argument.
			/// </summary>
			None,
			/// <summary>
			/// Fixed carry operand, described as bit address D7h.
			/// </summary>
			CarryFlag,
			/// <summary>
			/// Fixed accumulator operand at direct address E0h.
			/// </summary>
			Accumulator,
			/// <summary>
			/// Used in both slots of MUL AB and DIV AB; the first slot is 'AB' at E0h and the
			/// second an unnamed IsFakeArgument at F0h.
			/// </summary>
			AccumulatorWithB,
			/// <summary>
			/// R0 to R7 taken from the opcode's low three bits; the value is the register number.
			/// </summary>
			BankRegister,
			/// <summary>
			/// DPTR itself; the value is read from the mcu during decoding.
			/// </summary>
			DPTRRegister,  
			/// <summary>
			/// Bit address from byte 1, named by RAM byte and bit or by SFR bit name.
			/// </summary>
			BitAddress,
			/// <summary>
			/// Bit address from byte 1, named with a leading '/'.
			/// </summary>
			BitAddressInverse,
			/// <summary>
			/// Always read from the opcode and the one byte after it; Deassemble marks it as code
			/// memory with immediate addressing.
			/// </summary>
			ShortAddress,      //In 11 bit address is in opcode (acall and ajmp)
			/// <summary>
			/// Marked as code memory with immediate addressing and named in four hex digits without
			/// suffix.
			/// </summary>
			LongAddress,       //16 bit address is in last two bytes
			/// <summary>
			/// One data byte, from byte 1, or from byte 2 when the flags contain every
			/// DirectImmediate3 bit.
			/// </summary>
			SmallImmediateData,
			/// <summary>
			/// Appears only in the row for MOV DPTR,#data.
			/// </summary>
			LargeImmediateData,//16 bit immediate data is in last two bytes
			/// <summary>
			/// Signed offset from byte 1 or byte 2, resolved to an absolute 16-bit target.
			/// </summary>
			RelativeAddress,
			/// <summary>
			/// Direct address from byte 1, except for an exact Direct3 flag word, whose first slot
			/// reads byte 2.
			/// </summary>
			DirectAddress,
			IndirectRiAddress,
			IndirectDPTRAddress,
			IndirectDPTRAddressWithOffset,
			IndirectPCAddressWithOffset
		}
		#endregion
	}
}
