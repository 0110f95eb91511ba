/*
 * Wraps the Win32 SetThreadExecutionState call. Prevent asks for the system, display and away mode
 * to stay active continuously, and Allow undoes that request; the previous state that the call
 * returns is ignored.
 */
using System;
using System.Runtime.InteropServices;

namespace renrirel.Connect
{
    [Flags]
    public enum ExecutionState : uint
    {
        ES_AWAYMODE_REQUIRED = 0x00000040,
        ES_CONTINUOUS = 0x80000000,
        ES_DISPLAY_REQUIRED = 0x00000002,
        ES_SYSTEM_REQUIRED = 0x00000001
    }

    public static class SleepModeHelper
    {
        [DllImport("kernel32", CharSet = CharSet.Auto, SetLastError = true)]
        static extern ExecutionState SetThreadExecutionState(ExecutionState state);
        public static void Prevent()
        {
            SetThreadExecutionState(ExecutionState.ES_AWAYMODE_REQUIRED | ExecutionState.ES_CONTINUOUS | ExecutionState.ES_DISPLAY_REQUIRED | ExecutionState.ES_SYSTEM_REQUIRED);
        }

        public static void Allow()
        {
            // Passing ES_CONTINUOUS on its own clears the system, display and away-mode
            // requirements that Prevent set.
            SetThreadExecutionState(ExecutionState.ES_CONTINUOUS);
        }

    }
}
