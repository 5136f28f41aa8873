// Stand-in for the LibreHardwareMonitor library: builds the simulated devices of each enabled group.
using System.Collections.Generic;
using System.Text;

namespace LibreHardwareMonitor.Hardware
{
    public class Computer : IComputer
    {
        private readonly List<IHardware> _hardware = new();

        /// <summary>
        /// A flag changed after Open takes effect only at the next Open, unlike the library, which
        /// adds or removes that group at once.
        /// </summary>
        public bool IsCpuEnabled { get; set; }

        public bool IsGpuEnabled { get; set; }

        public bool IsMemoryEnabled { get; set; }

        public bool IsMotherboardEnabled { get; set; }

        public bool IsControllerEnabled { get; set; }

        public bool IsStorageEnabled { get; set; }

        public bool IsPsuEnabled { get; set; }

        public IList<IHardware> Hardware => _hardware;

        /// <summary>
        /// Only the motherboard, CPU, GPU and storage flags add devices, fixed simulated ones;
        /// unlike the library, a second call is not ignored and adds them all again.
        /// </summary>
        public void Open()
        {
            if (IsMotherboardEnabled)
            {
                var motherboard = new SimulatedHardware("Simulated Motherboard", HardwareType.Motherboard, "/motherboard");
                var superIO = new SimulatedHardware("Nuvoton NCT6798D", HardwareType.SuperIO, "/lpc/nct6798d/0");
                superIO.AddTemperature("CPU Socket", 40);
                superIO.AddTemperature("System", 34);
                for (var i = 0; i < 4; i++)
                {
                    superIO.AddFan($"Fan #{i + 1}", 50, 1200 + 200 * i);
                }

                motherboard.AddSubHardware(superIO);
                _hardware.Add(motherboard);
            }

            if (IsCpuEnabled)
            {
                var cpu = new SimulatedHardware("Simulated CPU", HardwareType.Cpu, "/amdcpu/0");
                cpu.AddTemperature("Core (Tctl/Tdie)", 45);
                _hardware.Add(cpu);
            }

            if (IsGpuEnabled)
            {
                var gpu = new SimulatedHardware("Simulated GPU", HardwareType.GpuNvidia, "/gpu-nvidia/0");
                gpu.AddTemperature("GPU Core", 50);
                gpu.AddFan("GPU Fan", 40, 3000);
                _hardware.Add(gpu);
            }

            if (IsStorageEnabled)
            {
                var storage = new SimulatedHardware("Simulated SSD", HardwareType.Storage, "/nvme/0");
                storage.AddTemperature("Temperature", 38);
                _hardware.Add(storage);
            }
        }

        public void Close()
        {
            _hardware.Clear();
        }

        public void Accept(IVisitor visitor)
        {
            visitor.VisitComputer(this);
        }

        public void Traverse(IVisitor visitor)
        {
            foreach (IHardware hardware in _hardware)
            {
                hardware.Accept(visitor);
            }
        }

        public string GetReport()
        {
            var report = new StringBuilder();
            report.AppendLine("Simulated hardware report");
            foreach (IHardware hardware in _hardware)
            {
                AppendHardware(report, hardware, 0);
            }

            return report.ToString();
        }

        private static void AppendHardware(StringBuilder report, IHardware hardware, int depth)
        {
            var indent = new string(' ', depth * 2);
            report.AppendLine($"{indent}{hardware.HardwareType} {hardware.Name} ({hardware.Identifier})");
            foreach (ISensor sensor in hardware.Sensors)
            {
                report.AppendLine($"{indent}  {sensor.SensorType} {sensor.Name} ({sensor.Identifier}): {sensor.Value}");
            }

            foreach (IHardware subHardware in hardware.SubHardware)
            {
                AppendHardware(report, subHardware, depth + 1);
            }
        }
    }
}
