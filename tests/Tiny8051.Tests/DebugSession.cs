/*
 * Loads the given bytes into code memory from address 0, gives the processor to the debugger, and
 * records every state its OnTick reports in Ticks. A Stop state also releases a waiting Do. Do
 * runs one command and blocks until a Stop arrives, failing the test after five seconds. Dispose
 * closes the debugger.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Tiny8051;
using Xunit;
using Mcu = Tiny8051.Mcu8051.Mcu8051;

namespace Tiny8051.Tests
{
    /// <summary>
    /// A processor and a debugger joined as Main joins them, with the debugger's notifications
    /// recorded.
    /// </summary>
    internal sealed class DebugSession : IDisposable
    {
        public readonly Mcu Mcu = new Mcu();
        public readonly Debugger Debugger = new Debugger();
        public readonly List<Debugger.DebugerState> Ticks = new List<Debugger.DebugerState>();
        /// <summary>
        /// Auto-reset, so each Stop releases one wait and then clears.
        /// </summary>
        private readonly AutoResetEvent m_stopped = new AutoResetEvent(false);

        public DebugSession(params byte[] code)
        {
            Put(Mcu, 0, code);
            Debugger.Processor = Mcu;
            Debugger.OnTick += (sender, state) =>
            {
                // Ticks is filled under this lock, so readers should lock it too.
                lock (Ticks)
                    Ticks.Add(state);
                if (state == Debugger.DebugerState.Stop)
                    m_stopped.Set();
            };
            // Lets the worker thread reach its wait before the first command.
            Thread.Sleep(200);
        }

        public static void Put(Mcu mcu, int address, params byte[] bytes)
        {
            // For example, Put(mcu, 0x10, 0x74, 0x05) writes code addresses 10h and 11h.
            for (int i = 0; i < bytes.Length; i++)
                mcu.Code[address + i] = bytes[i];
        }

        public void Do(Action<Debugger> command)
        {
            command(Debugger);
            Assert.True(m_stopped.WaitOne(5000), "the debugger did not stop");
        }

        public void Dispose()
        {
            Debugger.Close();
        }
    }
}
