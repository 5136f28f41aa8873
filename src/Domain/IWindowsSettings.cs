/*
 * Reads and sets whether the app starts with Windows, and after what delay.
 */
using System;

namespace FanControl.Domain
{
    public interface IWindowsSettings
    {
        bool GetRegisterInStartup(out TimeSpan delay);

        void SetRegisterInStartup(bool register, TimeSpan delay);
    }
}
