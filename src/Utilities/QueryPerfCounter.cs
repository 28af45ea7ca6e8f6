using System;
using System.Runtime.InteropServices;

namespace Tiny8051.Utilities {
	// обертка над системными функциями для высокоточных таймеров
	// возвращает текущее время в секундах
	class QueryPerfCounter {
		[DllImport("Kernel32.dll")]
		static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

		[DllImport("Kernel32.dll")]
		static extern bool QueryPerformanceFrequency(out long lpFrequency);

		// оболочка над функцией получения текущего времени
		// ! вариант на 64битной системе будет возвращать инт64 значение
		// и работать чуть быстрее за счет этого.
		public static double Now {
			get {
				// Zero means the frequency has not been read yet. It is fetched once and cached
				// for later calls.
				if(m_frequency == 0) {
					// инициализирумся - узнаем частоту такта
					if(!QueryPerformanceFrequency(out m_frequency)) {
						throw new System.Exception("Failed to initialize query performance counter");
					}
				}

				long time;

				QueryPerformanceCounter(out time);

				// Ticks divided by ticks per second gives seconds. For example, 30,000,000 ticks
				// at 10,000,000 Hz is 3.0 s. The origin is arbitrary, so only differences between
				// two readings are meaningful.
				return (double)time / m_frequency;
			}
		}

		// значение частоты
		// инициализируется при первом обращении к классу
		static long m_frequency = 0;
	}
}
