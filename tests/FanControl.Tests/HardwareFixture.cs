using System;
using FanControl.Domain;

namespace FanControl.Tests
{
    /// <summary>
    /// One access layer for the hardware tests, as the app has one.
    /// </summary>
    public sealed class HardwareFixture : IDisposable
    {
        public HardwareFixture()
        {
            Logger = TestEnvironment.NewLogger();
            Clock = new ManualClock();
            Layer = new ComputerAccessLayer(Logger, TestEnvironment.NewPluginService(Logger), Clock);
        }

        public Logger Logger { get; }

        public ManualClock Clock { get; }

        public ComputerAccessLayer Layer { get; }

        public void Dispose()
        {
            Layer.Dispose();
        }
    }
}
