/*
 * Shows WPF user controls as dialogs and runs DialogTaskDelegate work under a progress dialog,
 * returning its outcome as an IResult; onCancel is an optional callback.
 */
using FanControl.Models;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Controls;

namespace FanControl.Domain
{
    public interface IDialogService
    {
        bool HasPendingDialog { get; }

        Task<object> ShowDialog(UserControl view);

        Task<object> ShowDialog<TView>(INotifyPropertyChanged viewModel) where TView : UserControl, new();

        Task<IResult<TRes>> ProgressDialog<TRes>(DialogTaskDelegate<TRes> dialogTaskDelegate, Action onCancel = null) where TRes : class;

        Task<IResult> ProgressDialog(DialogTaskDelegate func, Action onCancel = null);

        void CloseDialog();
    }
}
