namespace Tiny8051.Mcu8051
{
	/// <summary>
	/// A window of Size bytes over a byte array, starting at an offset; the memories of the
	/// processor and the active register bank are all seen through it.
	/// </summary>
	public class MemoryIndexer
	{
		private byte[] m_data;
		private int m_offset;
		private int m_size;

		public MemoryIndexer(byte[] data, int offset, int size)
		{
			m_data = data;
			m_offset = offset;
			m_size = size;
		}

		public int Size
		{
			get { return m_size; }
		}

		public byte this[int address]
		{
			get { return m_data[m_offset + address]; }
			set { m_data[m_offset + address] = value; }
		}
	}
}
