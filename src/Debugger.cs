/*
 * Runs an 8051 processor model on its own high-priority worker thread, one instruction at a time
 * or in batches, as directed by a state that the public commands write. Each command sets the
 * state and then sets or resets the sleep event. The worker loop reads the state once per pass,
 * steps the processor through Tick under a lock on the processor, and blocks on the sleep event
 * while the state is Stop. Listeners get OnTick when a step command finishes, at a breakpoint, on
 * waking and about every 0.35 s while running. The suspend event pauses the loop between passes
 * without touching the state.
 */
using System.Diagnostics;
using System.Threading;
using Tiny8051.Mcu8051;
using Tiny8051.Utilities;


namespace Tiny8051
{
    public class Debugger
    {
        /// <summary>
        /// The worker reads this state once per pass; StepInto and StepOver always fall back to
        /// Stop after their pass, while StepOut and RunWithBreakpoints do so only when their goal
        /// is reached.
        /// </summary>
        public enum DebugerState
        {
            Stop,               // останов
            StepInto,           // трассировка с заходом в процедуры
            StepOver,           //            без захода в процедуры
            StepOut,            // выход из процедуры
            RunWithBreakpoints, // выполнение с остановкой на точках останова
            RunWithoutBreakpoints // выполнение без остановки на точках останова
        }

        /// <summary>
        /// Raised on the worker thread, except for the call made by Restart, which runs on the
        /// thread that calls Restart.
        /// </summary>
        public event OnTickEvent OnTick;
        public delegate void OnTickEvent(object sender, DebugerState state);


        /// <summary>
        /// May be null; the worker then forces the Stop state. Tick and Restart lock on this
        /// instance, so a step and a reset never overlap.
        /// </summary>
        public Mcu8051.Mcu8051 Processor
        {
            get { return m_processor; }
            set { m_processor = value; }
        }

        //------------------------------------------------------------------------

        public decimal Frequency
        {
            get { return m_frequency; }
            set { m_frequency = value; }
        }

        //------------------------------------------------------------------------

        public bool HighPrecision
        {
            get { return m_high_precision; }
            set { m_high_precision = value; }
        }

        //------------------------------------------------------------------------

        public DebugerState State
        {
            // Written both by the public commands and by the worker, and read without a lock.
            get { return m_debug_state; }
        }

        //------------------------------------------------------------------------ 

        private Thread m_thread;
        /// <summary>
        /// Signalled by Close; the worker loop tests it once per pass and after waking from the
        /// stop wait, and leaves when it is set.
        /// </summary>
        private EventWaitHandle m_exit_event;
        /// <summary>
        /// Manual reset: while it is set, the worker may leave the Stop wait; Stop and the finished
        /// step commands reset it so that the next Stop pass blocks.
        /// </summary>
        private EventWaitHandle m_sleep_event;
        /// <summary>
        /// Manual reset; the worker waits on it at the top of every pass, so resetting it through
        /// Suspend pauses the loop between passes.
        /// </summary>
        private EventWaitHandle m_suspend_event;

        //------------------------------------------------------------------------

        private decimal m_frequency = 11059200;

        private bool m_high_precision = true;
        private DebugerState m_debug_state = DebugerState.Stop;

        private Mcu8051.Mcu8051 m_processor = null;

        //------------------------------------------------------------------------

        public System.Collections.ArrayList Breakpoints
        {
            get { return m_breakpoints; }
        }

        /// <summary>
        /// A synchronized wrapper, because the UI thread toggles entries while the worker searches
        /// them; the entries are boxed ushort addresses.
        /// </summary>
        private System.Collections.ArrayList m_breakpoints =
            System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList());

        /// <summary>
        /// The target of RunToAddress, or -1 for none, since an address is never negative; only
        /// RunWithDebugging sets it back to -1.
        /// </summary>
        private int m_special_breakpoint = -1;

        //========================================================================

        public Debugger()
        {
            m_exit_event = new
                EventWaitHandle(false, EventResetMode.ManualReset);

            m_sleep_event = new
                EventWaitHandle(false, EventResetMode.ManualReset);

            // Starts signalled so that the first pass of the worker does not wait.
            m_suspend_event = new
                EventWaitHandle(true, EventResetMode.ManualReset);

            // The worker starts at once, finds the state Stop and blocks on the sleep event until
            // a command sets it.
            m_thread = new
                Thread(new ParameterizedThreadStart(HandleThreadProc));
            m_thread.Priority = ThreadPriority.Highest;
            m_thread.Start();
        }

        //------------------------------------------------------------------------

        public void Close()
        {
            // The exit event is set first, so that a worker released by the next two sets sees it
            // and leaves the loop.
            m_exit_event.Set();
            m_sleep_event.Set();
            m_suspend_event.Set();
            m_thread.Abort();
        }

        //------------------------------------------------------------------------

        void Tick(bool ignore_interrupts)
        {
            // With no processor there is nothing to step or lock.
            if (m_processor == null)
                return;

            lock (m_processor)
            {
                // A step still pending after Stop or Restart is dropped.
                if (m_debug_state == DebugerState.Stop)
                    return;

                m_processor.Step();

                // With ignore_interrupts set, an interrupt service entered by this step runs to
                // its end within the same call, so the caller sees PC back in the interrupted
                // code.
                if (ignore_interrupts && m_processor.InInterrupt)
                {
                    while (m_processor.InInterrupt)
                        m_processor.Step();
                }
            }
        }

        //------------------------------------------------------------------------

        void HandleThreadProc(object obj)
        {
            // Longest gap between periodic OnTick notifications while the loop runs.
            double minPeriod = 0.35;  // в секундах
            
            double periodStart;

            periodStart = QueryPerfCounter.Now;

            // Call depth reached since StepOut began: calls add one and returns take one away; it
            // is reset each time the worker wakes from Stop.
            int stackCounter = 0;
            // Tests the exit event without blocking.
            while (!m_exit_event.WaitOne(0, false))
            {
                double n;
                m_suspend_event.WaitOne();

                // если нет процессора, включить флаг остановки
                if (m_processor == null)
                {
                    m_sleep_event.Reset();
                    m_debug_state = DebugerState.Stop;
                }

                // если нужно остановить выполнение кода, ждать сигнала о
                // продолжении выполнения и вызвать обработчик события. 
                if (m_debug_state == DebugerState.Stop)
                {
                    // Blocks until a command or Close sets the sleep event.
                    m_sleep_event.WaitOne();

                    // Woken by Close: leave without a notification to a closing window.
                    if (m_exit_event.WaitOne(0, false))
                        break;

                    // Reports the state that woke the worker before it runs.
                    if (OnTick != null)
                        OnTick(this, m_debug_state);

                    // The wait must not count toward the period, nor can a depth from an earlier
                    // StepOut carry over.
                    periodStart = QueryPerfCounter.Now;
                    stackCounter = 0;
                }

                // сделать шаг программы и вернуться к слежению за флагами
                switch (m_debug_state)
                {
                    case DebugerState.StepInto:
                        {
                            // A single Step; an interrupt taken here is not run through.
                            Tick(false);
                            m_sleep_event.Reset();
                            m_debug_state = DebugerState.Stop;
                            if (OnTick != null) OnTick(this, m_debug_state);
                            break;
                        }

                    case DebugerState.StepOver:
                        {
                            // For a call, the step runs until PC reaches the instruction after it.
                            // For example, an opcode of size 3 at 0x0100 gives next = 0x0103, so
                            // the whole called routine runs. The loop also ends when another
                            // command changes the state.
                            byte opcode = m_processor.Code[m_processor.PC];
                            if (0 != (Dasm8051.Flags[opcode] &
                                OpcodeFlags.CallTransfer))
                            {
                                ushort next = (ushort)(m_processor.PC +
                                    Dasm8051.GetOpcodeSize(opcode));

                                while (m_processor.PC != next)
                                {
                                    if (m_debug_state != DebugerState.StepOver)
                                        break;

                                    // Outside an interrupt, any interrupt entered runs to its end.
                                    // Inside one, the handler is stepped one instruction at a
                                    // time.
                                    Tick(!m_processor.InInterrupt);
                                }
                            }
                            else
                            {
                                Tick(!m_processor.InInterrupt);
                            }

                            // Stop is set after every StepOver pass, including a loop left because
                            // the state changed.
                            m_sleep_event.Reset();
                            m_debug_state = DebugerState.Stop;
                            if (OnTick != null) OnTick(this, m_debug_state);
                            break;
                        }

                    case DebugerState.StepOut:
                        {
                            // The opcode is read before Tick because Tick moves PC. An interrupt
                            // entered on the way runs to its end, so its RETI is not counted.
                            byte opcode = m_processor.Code[m_processor.PC];
                            Tick(!m_processor.InInterrupt);

                            // A return at depth 0 leaves the routine where StepOut began. For
                            // example, the sequence call, ret, ret gives a depth of 1, then 0, and
                            // the second ret stops.
                            if (0 != (Dasm8051.Flags[opcode] &
                                OpcodeFlags.ReturnTransfer))
                            {
                                if (stackCounter == 0)
                                {
                                    m_sleep_event.Reset();
                                    m_debug_state = DebugerState.Stop;
                                    stackCounter = 0;
                                    if (OnTick != null)
                                        OnTick(this, m_debug_state);
                                }
                                else
                                {
                                    stackCounter--;
                                }
                            }
                            else if (0 != (Dasm8051.Flags[opcode] &
                                    OpcodeFlags.CallTransfer))
                            {
                                stackCounter++;
                            }
                            break;
                        }

                    case DebugerState.RunWithoutBreakpoints:
                        {
                            // Runs 10000 instructions per pass, so exit and suspend are noticed
                            // only between batches; after Stop the rest of a batch steps nothing.
                            for (int i = 0; i < 10000; i++)
                            {
                                Tick(false);
                            }
                            break;
                        }

                    case DebugerState.RunWithBreakpoints:
                        {
                            Tick(false);
                            // The check follows the step, so the instruction at the starting
                            // address runs even when it holds a breakpoint; a run from a
                            // breakpoint does not stop at once.
                            if (-1 != m_breakpoints.IndexOf(
                                    m_processor.PC) ||
                                  m_processor.PC == m_special_breakpoint)
                            {
                                m_sleep_event.Reset();
                                m_debug_state = DebugerState.Stop;
                                if (OnTick != null)
                                    OnTick(this, m_debug_state);
                            }
                            break;
                        }
                }

                // Periodic notification while running, so the display follows execution;
                // periodStart restarts from the time that was just read.
                n = QueryPerfCounter.Now;
                if (n - periodStart >= minPeriod)
                {
                    if (OnTick != null)
                        OnTick(this, m_debug_state);

                    periodStart = n;
                }
            }
        }

        //------------------------------------------------------------------------

        public void ToggleBreakpoint(ushort address)
        {
            // IndexOf compares with Equals, so an address is found only when the stored box holds
            // the same ushort value.
            if (-1 == m_breakpoints.IndexOf(address))
                m_breakpoints.Add(address);
            else
                m_breakpoints.Remove(address);
        }

        //------------------------------------------------------------------------

        public void DeleteAllBreakpoints()
        {
            m_breakpoints.Clear();
        }

        //------------------------------------------------------------------------

        public void RunWithDebugging()
        {
            // The state is written before the event is set, so the worker that wakes reads the new
            // state; clearing the special target makes this a run that stops only at breakpoints.
            m_debug_state = DebugerState.RunWithBreakpoints;
            m_special_breakpoint = -1;
            m_sleep_event.Set();
        }

        //------------------------------------------------------------------------

        public void RunWithoutDebugging()
        {
            // Leaves m_special_breakpoint as it is; this state never reads it.
            m_debug_state = DebugerState.RunWithoutBreakpoints;
            m_sleep_event.Set();
        }

        //------------------------------------------------------------------------

        public void RunToAddress(ushort address)
        {
            // Stops at this address or at any breakpoint, whichever PC reaches first.
            m_special_breakpoint = address;
            m_debug_state = DebugerState.RunWithBreakpoints;
            m_sleep_event.Set();
        }

        //------------------------------------------------------------------------

        public void StepInto()
        {
            // The worker runs one Step and then returns to Stop.
            m_debug_state = DebugerState.StepInto;
            m_sleep_event.Set();
        }

        //------------------------------------------------------------------------

        public void StepOver()
        {
            // The worker steps over a call as one unit, otherwise one instruction.
            m_debug_state = DebugerState.StepOver;
            m_sleep_event.Set();
        }

        //------------------------------------------------------------------------

        public void StepOut()
        {
            // The worker runs until a return at the current call depth.
            m_debug_state = DebugerState.StepOut;
            m_sleep_event.Set();
        }

        //------------------------------------------------------------------------

        public void Stop()
        {
            m_debug_state = DebugerState.Stop;
            // The worker finishes its current step, skips the rest of a batch and blocks on the
            // sleep event.
            m_sleep_event.Reset();
        }

        //------------------------------------------------------------------------

        public void Restart()
        {
            // Stop is set and the event reset before the reset, so that Tick drops a step that is
            // still pending.
            m_debug_state = DebugerState.Stop;
            m_sleep_event.Reset();
            // Resets the processor from the calling thread, between two steps of the worker; the
            // notification reports the Stop state to listeners.
            lock (m_processor)
                m_processor.Reset();
            if (OnTick != null)
                OnTick(this, m_debug_state);
        }

        //------------------------------------------------------------------------

        public bool Suspend
        {
            // Write-only: true pauses the worker at the top of its next pass, false releases it.
            set
            {
                if (value)
                    m_suspend_event.Reset();
                else
                    m_suspend_event.Set();
            }
        }

        //------------------------------------------------------------------------
    }
}
