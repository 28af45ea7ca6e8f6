/*
 * Describes instruction decoding. OpcodeFlags packs three fields into one ushort, read through its
 * masks: instruction length (SizeMask), operand addressing (AddressMask) and control-transfer kind
 * (TransferMask).
 */
namespace Tiny8051.Mcu8051
{
	public enum AdressingType
	{
		ImmediateAddressing,
		BitAddressing,
		DirectAddressing,
		IndirectAddressing,
		RelativeAddressing,
	}

	public enum MemoryType
	{
		Code,
		IData,
		XData,
	}

	public enum OpcodeFlags : ushort
	{
		None					= 0x00,
		
		TransferMask			= 0x0780,
		ConditionalTransfer		= 0x400,
		JumpTransfer			= 0x200,
		ReturnTransfer			= 0x100,
		CallTransfer			= 0x80,
		
		AddressMask				= 0x7C,
		
		ShortRelativeAddress	= 0x40,
		RelativeAddress			= 0x20,
		BitAddress				= 0x10,
		DirectAddress			= 0x08,
		ImmediateAddress		= 0x04,
		
		SizeMask				= 0x03,
		
		ThreeBytes				= 0x02,
		TwoBytes				= 0x01,
		OneByte					= 0x00,

		OptionsMask				= 0x7F,

		/// <summary>
		/// Combined values OR an addressing bit with a size, e.g. Direct2 0x09 = DirectAddress 0x08
		/// | TwoBytes 0x01.
		/// </summary>
		Immediate3				= 0x06,
		Immediate2				= 0x05,
		Direct2					= 0x09,
		Direct3					= 0x0A,
		DirectImmediate3		= 0x0E,
		Bit2					= 0x11,
		Relative2				= 0x21,
		RelativeImediate3		= 0x26,
		RelativeDirect3			= 0x2A,
		RelativeBit3			= 0x32,
		ShortRelative2			= 0x41,
		ShortAddress			= 0x41,
		LongAddress				= 0x06,
		UnconditionalTransfer	= 0x200,
		
	}
	

}
