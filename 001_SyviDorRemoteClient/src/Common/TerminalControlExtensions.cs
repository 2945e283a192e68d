/*
 * Runs a Rebex terminal scripting action on a thread-pool thread. For the duration of the action
 * the control's data processing mode is switched to None, and the previous mode is put back
 * afterwards. One overload takes a synchronous action and the other awaits an asynchronous one.
 */
using Rebex.TerminalEmulation;

namespace SyviDor.Remote.Client.Common;

public static class TerminalControlExtensions {
    public static Task ScriptAsync(this TerminalControl self, Action<Scripting> action) {
        return Task.Run(() => {
            // temporally disable indetifying control codes
            var prevMode = self.DataProcessingMode;
            // The mode is only changed and restored when it was not already None, so a control
            // already in None is never touched.
            if (prevMode != DataProcessingMode.None) {
                self.SetDataProcessingMode(DataProcessingMode.None);
            }

            try {
                // do the required operation
                action(self.Scripting);
            } finally {
                // return to the previous mode
                if (prevMode != DataProcessingMode.None) {
                    self.SetDataProcessingMode(prevMode);
                }
            }
        });
    }

    public static Task ScriptAsync(this TerminalControl self, Func<Scripting, Task> action) {
        return Task.Run(async () => {
            // temporally disable indetifying control codes
            var prevMode = self.DataProcessingMode;
            if (prevMode != DataProcessingMode.None) {
                self.SetDataProcessingMode(DataProcessingMode.None);
            }

            try {
                // do the required operation
                await action(self.Scripting);
            } finally {
                // return to the previous mode
                if (prevMode != DataProcessingMode.None) {
                    self.SetDataProcessingMode(prevMode);
                }
            }
        });
    }
}
