// Stand-in for the LibreHardwareMonitor library: a simulated fan header whose duty drives its fan's speed.
using System;

namespace LibreHardwareMonitor.Hardware
{
    internal class Control : IControl
    {
        private const float STOP_THRESHOLD = 20;
        private const float START_THRESHOLD = 23;

        private readonly float _defaultDuty;
        private readonly float _maxRpm;
        private float _targetRpm;

        public Control(Identifier identifier, float defaultDuty, float maxRpm)
        {
            Identifier = identifier;
            _defaultDuty = defaultDuty;
            _maxRpm = maxRpm;
            _targetRpm = maxRpm * Duty / 100;
        }

        public Identifier Identifier { get; }

        public float Duty
        {
            get => Simulation.ReadDuty(Identifier.ToString(), _defaultDuty);
            private set => Simulation.WriteDuty(Identifier.ToString(), value);
        }

        public void SetSoftware(float value)
        {
            Duty = Math.Clamp(value, 0, 100);
        }

        public void SetDefault()
        {
            Duty = _defaultDuty;
        }

        /// <summary>
        /// A stopped fan needs a few percent more to start than a spinning one needs to keep
        /// turning. Each read reports the mean of the previous and the new target, so a change
        /// settles on the second read.
        /// </summary>
        public float ReadRpm()
        {
            var threshold = _targetRpm > 0 ? STOP_THRESHOLD : START_THRESHOLD;
            var target = Duty < threshold ? 0 : _maxRpm * Duty / 100;
            var rpm = (_targetRpm + target) / 2;
            _targetRpm = target;
            return rpm;
        }
    }
}
