// Stand-in for the material design theme library: holds messages until a snackbar shows them; usable from any thread.
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace MaterialDesignThemes.Wpf
{
    public class SnackbarMessageQueue : ISnackbarMessageQueue
    {
        private readonly object _lock = new object();
        private readonly List<object> _pending = new List<object>();
        private object? _current;

        internal event Action? MessageEnqueued;

        public void Enqueue(object content) => Enqueue(content, false);

        // A message equal to the one shown or one waiting is dropped, unless it may never count as a duplicate.
        public void Enqueue(object content, bool neverConsiderToBeDuplicate)
        {
            lock (_lock)
            {
                if (!neverConsiderToBeDuplicate && (Equals(_current, content) || _pending.Contains(content)))
                {
                    return;
                }
                _pending.Add(content);
            }
            MessageEnqueued?.Invoke();
        }

        internal bool TryTake([NotNullWhen(true)] out object? content)
        {
            lock (_lock)
            {
                if (_pending.Count == 0)
                {
                    content = null;
                    return false;
                }
                content = _pending[0];
                _pending.RemoveAt(0);
                _current = content;
                return true;
            }
        }

        internal void EndCurrent()
        {
            lock (_lock)
            {
                _current = null;
            }
        }
    }
}
