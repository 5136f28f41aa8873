using FanControl.Models;
using FanControl.Serializable;
using FanControl.ViewModels.Utilities;
using System.Collections.Generic;
using System.Linq;

namespace FanControl.ViewModels
{
    public partial class MainWindowViewModel
    {
        void RestoreApplicationState(SerializableMainWindow state, IFanCurveProvider<MainWindowViewModel> fanCurveProvider, ICustomSensorProvider<MainWindowViewModel> customSensorProvider)
        {
            // Only renamed temperature sensors are saved, so the others get their name back.
            foreach (var sensor in TempSensors.OfType<TemperatureSensorViewModel>())
            {
                sensor.NickName = state.TemperatureSensors.FirstOrDefault(s => s.IsSameAs(sensor))?.NickName ?? sensor.Name;
            }

            foreach (var savedSensor in state.FanSensors)
            {
                var sensor = FanSensors.FirstOrDefault(s => s.IsSameAs(savedSensor));
                if (sensor != null)
                {
                    sensor.NickName = savedSensor.NickName;
                    sensor.IsHidden = savedSensor.IsHidden;
                }
            }

            // Results are added as they are yielded, so a sensor or curve can resolve the ones
            // restored before it. Custom sensors come first: curves may use them as sources.
            // They are checked only once all are in: a lazy result also counts later sources.
            var results = new List<IResult>();
            foreach (var result in customSensorProvider.Deserialize(state.CustomSensors, this))
            {
                CustomSensors.Add(result.Content);
                results.Add(result);
            }

            foreach (var result in fanCurveProvider.Deserialize(state.FanCurves, this))
            {
                FanCurves.Add(result.Content);
                results.Add(result);
            }

            results.ForEach(LogIfFailed);

            foreach (var savedControl in state.Controls)
            {
                var control = Controls.FirstOrDefault(c => c.IsSameAs(savedControl));
                if (control != null)
                {
                    control.Restore(savedControl);
                    // Restore leaves the pairing alone; manual matching compares live instances.
                    control.MatchingFanSensor = FanSensors.FirstOrDefault(s => s.IsSameAs(savedControl.MatchingFanSensor));
                }
            }
        }

        void LogIfFailed(IResult result)
        {
            // A failed result still carries its item, e.g. a curve whose sensor is missing.
            if (!result.IsSuccess)
            {
                _logger.Log(result.Exception.Message, true);
            }
        }
    }
}
