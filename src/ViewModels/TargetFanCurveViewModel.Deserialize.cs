using FanControl.Domain;
using FanControl.Serializable;
using System;
using System.Collections.ObjectModel;

namespace FanControl.ViewModels
{
    public partial class TargetFanCurveViewModel
    {
        private TargetFanCurveViewModel(ITargetFanCurve targetFanCurve, Func<string, bool> validateName, Action<IFanCurveCommand> deleteFanCurve, ObservableCollection<ISensorSource> tempSources, IApplicationClock applicationClock, IDialogService dialogService)
            : this(targetFanCurve.Name, validateName, deleteFanCurve, tempSources, applicationClock, dialogService)
        {
            // Idle and load are written directly because their setters validate against each
            // other; Reset then clears the target seeded from the default speeds.
            _idleFanSpeed = targetFanCurve.IdleFanSpeed;
            _loadFanSpeed = targetFanCurve.LoadFanSpeed;
            _idleTemperature = targetFanCurve.IdleTemperature;
            _loadTemperature = targetFanCurve.LoadTemperature;
            Reset();
            SelectedResponseTime = targetFanCurve.SelectedResponseTime;
            SelectedTempSource = targetFanCurve.SelectedTempSource;
        }
    }
}
