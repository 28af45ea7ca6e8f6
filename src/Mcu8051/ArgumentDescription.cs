using System;

namespace Tiny8051.Mcu8051 {
	/// <summary>
	/// One operand of a decoded instruction. InstructionDescription.Affect matches on its
	/// MemoryType and Value.
	/// </summary>
	public class ArgumentDescription {
		// строковое представление аргумента
		public string Name {
			get {
				return m_name;
			}

			set {
				m_name = value;
			}
		}

		// тип памяти
		public MemoryType MemoryType {
			get {
				return m_memory_type;
			}

			set {
				m_memory_type = value;
			}
		}

		// тип адресации
		public AdressingType AdressingType {
			get {
				return m_argument_type;
			}

			set {
				m_argument_type = value;
			}
		}

		// значение аргумента
		public UInt16 Value {
			get {
				return m_value;
			}

			set {
				m_value = value;
			}
		}

		// это "псевдоаргумент" или нет.
		// под "псевдоаргументом" понимаем аргумент, который на самом деле является частью 
		// "имени" команды
		public bool IsFakeArgument {
			// Fake arguments still sit in the Arguments array, so Affect checks them like real
			// operands.
			get {
				return m_is_fake_argument;
			}

			set {
				m_is_fake_argument = value;
			}
		}

		// имя аргумента
		private string m_name;

		// тип аргумента
		private MemoryType m_memory_type;

		// тип адресации
		private AdressingType m_argument_type;

		// значение аргумента
		private UInt16 m_value;

		// это "псевдоаргумент" или нет.
		private bool m_is_fake_argument;
	};
}
