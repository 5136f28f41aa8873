/*
 * Rebuilds an auto fan curve view model from its saved form. The public constructor first runs
 * with the saved name, dependencies and temperature sources, and the saved values then overwrite
 * the defaults it set.
 */
using FanControl.Domain;
using FanControl.Serializable;
using System;
using System.Collections.ObjectModel;

namespace FanControl.ViewModels
{
    public partial class AutoFanCurveViewModel
    {
        private AutoFanCurveViewModel(IAutoFanCurve autoFanCurve,
            Func<string, bool> validateName,
            Action<IFanCurveCommand> deleteFanCurve,
            ObservableCollection<ISensorSource> tempSources,
            IApplicationClock applicationClock,
            IDialogService dialogService) : this(autoFanCurve.Name, validateName, deleteFanCurve, tempSources, applicationClock, dialogService)
        {
            // Speeds and temperatures are written directly because their setters validate against
            // each other.
            _minFanSpeed = autoFanCurve.MinFanSpeed;
            _maxFanSpeed = autoFanCurve.MaxFanSpeed;
            _idleTemperature = autoFanCurve.IdleTemperature;
            _loadTemperature = autoFanCurve.LoadTemperature;
            // Unlike the four fields above, these values go through their property setters.
            SelectedResponseTime = autoFanCurve.SelectedResponseTime;
            Deadband = autoFanCurve.Deadband;
            Step = autoFanCurve.Step;
            SelectedTempSource = autoFanCurve.SelectedTempSource;
        }
    }
}
