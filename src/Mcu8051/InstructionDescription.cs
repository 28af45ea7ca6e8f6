using System;

namespace Tiny8051.Mcu8051 {
	// описание инструкции МП
	public class InstructionDescription {
		// адрес команды
		public UInt16 Address {
			get {
				return m_address;
			}

			set {
				m_address = value;
			}
		}

		// код команды
		public byte[] Code {
			get {
				return m_code;
			}

			set {
				m_code = value;
			}
		}

		// флаги
		public OpcodeFlags Flags {
			get {
				return m_flags;
			}

			set {
				m_flags = value;
			}
		}

		// токен
		public string Token {
			get {
				return m_token;
			}

			set {
				m_token = value;
			}
		}

		// описание агрументов
		public ArgumentDescription[] Arguments {
			get {
				return m_arguments;
			}

			set {
				m_arguments = value;
			}
		}

		// \brief Проверяет, работает-ли данная команда с указанным адресом и областью памяти
		public bool Affect(UInt16 address, MemoryType memory, Mcu8051 processor) {
			// Arguments must be assigned before this call, because the field starts as null. A
			// match needs both the memory type and the value to be equal.
			foreach (ArgumentDescription item in m_arguments) {
				if (item.MemoryType != memory) {
					continue;
				}

				if (item.Value != address) {
					continue;
				}

				// The first matching argument decides the result. An empty array always gives
				// false.
				return true;
			}

			return false;
		}

		// адрес команды
		private UInt16 m_address;

		// код команды
		private byte[] m_code;

		// флаги
		private OpcodeFlags m_flags;

		// токен
		private string m_token = "";

		// описание агрументов
		private ArgumentDescription[] m_arguments;
	};
}
