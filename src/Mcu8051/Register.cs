using System;

namespace Tiny8051.Mcu8051
{
	/// <summary>
	/// Interrupt enable register bits; EA must be set for any enabled source to fire.
	/// </summary>
	[Flags]
	public enum IE : byte
		{
		EX0 = 0x1,	// External interrupt 0 enable
		ET0 = 0x2,	// Timer 0 interrupt enable
		EX1 = 0x4,	// External interrupt 1 enable
		ET1 = 0x8,	// Timer 1 interrupt enable
		ES  = 0x10,	// Serial port interrupt enable
		BIT5 = 0x20, // Not used
		BIT6 = 0x40, // Not used
		EA = 0x80	// Global interrupt enable/disable
		}

	/// <summary>
	/// Interrupt priority register; a set bit gives that source high priority, clear means low.
	/// </summary>
	[Flags]
	public enum IP : byte
		{
		PX0 = 1,		// External interrupt 0 priority bit
		PT0 = 2,		// Timer 0 interrupt priority bit
		PX1 = 4,		// External interrupt 1 priority bit
		PT1 = 8,		// Timer 1 interrupt priority bit
		PS  = 0x10,		// Serial port priority bit
		BIT5 = 0x20,	// not used
		BIT6 = 0x40,	// not used
		BIT7 = 0x80		// not used
		}

	/// <summary>
	/// No Flags attribute, unlike the other bit enums here, so combined values print as numbers.
	/// </summary>
	public enum PCON : byte
		{
		IDL  = 0x01, //IDLE mode select bit (powers control register)
		PD   = 0x02, //Power-down mode bit (power control register)
		GF0  = 0x04, //General-purpose flag 0 (power control register)
		GF1  = 0x08, //General-purpose flag 1 (power control register)
		BIT4 = 0x10, //not used
		BIT5 = 0x20, //not used
		BIT6 = 0x40, //not used
		SMOD = 0x80	//Double Baud rate control bit
		}

	[Flags]
	public enum PSW : byte
		{
		P   = 1,    // Parity
		BIT1 = 2,   // not used
		OV  = 0x04, // Overflow flag
		/// <summary>
		/// RS1 and RS0 together pick one of four register banks, 0 to 3.
		/// </summary>
		RS0 = 0x08, // Register bank select 0
		RS1 = 0x10,	// Register bank select 1
		F0  = 0x20, // User flag 0
		AC  = 0x40, // Auxillary carry flag
		CY  = 0x80	// Carry flag
		}

	[Flags]
	public enum SCON : byte
		{
		RI = 1,		// Receiver interrupt flag
		TI = 2,		// Transmitter interrupt flag
		RB8 = 4,	// The 9th data bit that was received in serial modes 2 and 3
		TB8 = 8,	// The 9th data bit that will be transmitted in serial modes 2 and 3
		REN = 0x10, // Enables serial reception
		SM2 = 0x20,	// Enables the multiprocessor communication feature
		/// <summary>
		/// SM0 and SM1 together pick serial mode 0 to 3.
		/// </summary>
		SM1 = 0x40,	// Serial port mode specifier
		SM0 = 0x80	// Serial port mode specifier
		}

	public enum SFR
		{
		ACC  = 0xE0, // Accumulator
		B    = 0xF0, // B register
		PSW  = 0xD0, // Program status word
		SP  = 0x81, // Stack pointer
		/// <summary>
		/// DPTR shares address 0x82 with DPL; the 16-bit pointer is read as DPL plus DPH at 0x83.
		/// </summary>
		DPTR = 0x82,
		DPL  = 0x82, // data pointer (least significant byte)
		DPH  = 0x83, // data pointer (most significant byte)
		P0  = 0x80, // port 0
		P1  = 0x90, // port 1
		P2  = 0xA0, // port 2
		P3  = 0xB0, // port 3
		IP  = 0xB8, // interrupt priority
		IE  = 0xA8, // interrupt enable
		TMOD = 0x89, // timer/counter mode control
		TCON = 0x88, // timer/counter control
		TH0 = 0x8C, // timer 0 high byte
		TL0 = 0x8A, // timer 0 low byte
		TH1 = 0x8D, // timer 1 high byte
		TL1 = 0x8B, // timer 1 low byte
		SCON = 0x98, // serial control
		SBUF  = 0x99, // serial buffer
		PCON = 0x87	// Power control register
		}

	[Flags]
	public enum TCON : byte
		{
		IT0 = 1, // external interrupt 0 type control bit
		IE0 = 2, // external interrupt 0 edge flag
		IT1 = 0x4, // external interrupt 1 type control bit
		IE1 = 0x8, // external interrupt 1 edge flag
		TR0 = 0x10, // timer 0 run control bit
		TF0 = 0x20, // timer 0 overflow flag
		TR1 = 0x40, // timer 1 run control bit
		TF1 = 0x80 // timer 1 overflow flag
		}

	[Flags]
	public enum TMOD : byte
		{
		T0_M0 = 0x1, // timer 0 mode select bit 0
		T0_M1 = 0x2, // timer 0 mode select bit 1
		T0_CT = 0x4, // timer 0 counter/timer select bit
		T0_GATE = 0x8, // timer 0 gate control bit
		T1_M0 = 0x10, // timer 1 mode select bit 0
		T1_M1 = 0x20, // timer 1 mode select bit 1
		T1_CT = 0x40, // timer 1 counter/timer select bit
		T1_GATE = 0x80 // timer 1 gate control bit
		}

}
