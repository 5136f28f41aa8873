// Stand-in for the material design theme library: shows one dialog at a time over its content.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace MaterialDesignThemes.Wpf
{
    public class DialogHost : ContentControl
    {
        public static readonly DependencyProperty IdentifierProperty = DependencyProperty.Register(
            nameof(Identifier), typeof(string), typeof(DialogHost), new PropertyMetadata(null, OnIdentifierChanged));

        private static readonly DependencyProperty DialogContentProperty = DependencyProperty.Register(
            "DialogContent", typeof(object), typeof(DialogHost), new PropertyMetadata(null));

        private static readonly DependencyProperty OverlayVisibilityProperty = DependencyProperty.Register(
            "OverlayVisibility", typeof(Visibility), typeof(DialogHost), new PropertyMetadata(Visibility.Collapsed));

        private static readonly ControlTemplate HostTemplate = CreateTemplate();

        // Hosts of windows not closed yet, the latest created or loaded last: a replaced main window's host may
        // briefly sit beside the new one, and a window may be asked for a dialog before its first Loaded.
        private static readonly List<DialogHost> Hosts = new List<DialogHost>();

        private string? _identifier;
        private DialogSession? _session;
        private IInputElement? _restoreFocusDialogClose;

        public DialogHost()
        {
            Template = HostTemplate;
            Register(true);
            Loaded += OnLoaded;
            Unloaded += (s, e) => Register(false);
        }

        /// <summary>
        /// Unlike the library's routed command of the same name, this closes whichever open dialog
        /// was registered last, not the one around the element that raised it, and it takes no part
        /// in command routing.
        /// </summary>
        public static DialogCloseCommand CloseDialogCommand { get; } = new DialogCloseCommand();

        public string Identifier
        {
            get => (string)GetValue(IdentifierProperty);
            set => SetValue(IdentifierProperty, value);
        }

        public static Task<object?> Show(object content, object dialogIdentifier, DialogClosingEventHandler closing)
        {
            return Show(content, dialogIdentifier, null, closing);
        }

        public static Task<object?> Show(object content, object dialogIdentifier, DialogOpenedEventHandler? opened, DialogClosingEventHandler? closing)
        {
            var host = FindHost(h => Equals(h._identifier, dialogIdentifier))
                ?? throw new InvalidOperationException($"No DialogHost has the identifier \"{dialogIdentifier}\".");
            return host.Open(content, opened, closing);
        }

        public static void Close(object dialogIdentifier)
        {
            FindHost(h => Equals(h._identifier, dialogIdentifier) && h._session != null)?.CloseSession(null, null);
        }

        internal static void CloseOpenDialog(object? parameter)
        {
            FindHost(h => h._session != null)?.CloseSession(null, parameter);
        }

        // Closes the given session, or the open one when null; runs on the host's thread and does nothing when already closed.
        internal void CloseSession(DialogSession? session, object? parameter)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(() => CloseSession(session, parameter));
                return;
            }

            var current = _session;
            if (current == null || (session != null && session != current))
            {
                return;
            }

            _session = null;
            current.IsEnded = true;
            try
            {
                // The closing handler cannot cancel the close here, as the library's can through
                // its event arguments; should it throw, the dialog still hides and the task still
                // completes with the parameter before the exception passes on.
                current.Closing?.Invoke(this, new DialogClosingEventArgs(parameter));
            }
            finally
            {
                SetValue(OverlayVisibilityProperty, Visibility.Collapsed);
                SetValue(DialogContentProperty, null);
                _restoreFocusDialogClose?.Focus();
                _restoreFocusDialogClose = null;
                current.Result.SetResult(parameter);
            }
        }

        private Task<object?> Open(object content, DialogOpenedEventHandler? opened, DialogClosingEventHandler? closing)
        {
            if (_session != null)
            {
                throw new InvalidOperationException("The DialogHost already shows a dialog.");
            }

            var session = new DialogSession(this, closing);
            _session = session;
            _restoreFocusDialogClose = Keyboard.FocusedElement;
            SetValue(DialogContentProperty, content);
            SetValue(OverlayVisibilityProperty, Visibility.Visible);
            opened?.Invoke(this, new DialogOpenedEventArgs(session));
            return session.Result.Task;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            Register(true);
            var window = Window.GetWindow(this);
            if (window != null)
            {
                window.Closed -= OnWindowClosed;
                window.Closed += OnWindowClosed;
            }
        }

        // A closed window's host is dropped, and a dialog still open in it ends with a null result so Show completes.
        private void OnWindowClosed(object? sender, EventArgs e)
        {
            Register(false);
            CloseSession(null, null);
        }

        private void Register(bool add)
        {
            lock (Hosts)
            {
                Hosts.Remove(this);
                if (add)
                {
                    Hosts.Add(this);
                }
            }
        }

        private static DialogHost? FindHost(Func<DialogHost, bool> predicate)
        {
            lock (Hosts)
            {
                return Hosts.LastOrDefault(predicate);
            }
        }

        private static void OnIdentifierChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DialogHost)d)._identifier = (string?)e.NewValue;
        }

        // The content, with the dialog centred over it on a translucent backdrop while one is open.
        private static ControlTemplate CreateTemplate()
        {
            var dialog = new FrameworkElementFactory(typeof(ContentPresenter));
            dialog.SetValue(ContentPresenter.ContentProperty, new TemplateBindingExtension(DialogContentProperty));

            var card = new FrameworkElementFactory(typeof(Border));
            card.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Center);
            card.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
            card.SetResourceReference(Border.BackgroundProperty, "MaterialDesignPaper");
            card.SetResourceReference(TextElement.ForegroundProperty, "MaterialDesignBody");
            card.AppendChild(dialog);

            var backdrop = new SolidColorBrush(Color.FromArgb(0x80, 0x00, 0x00, 0x00));
            backdrop.Freeze();
            var overlay = new FrameworkElementFactory(typeof(Grid));
            overlay.SetValue(Panel.BackgroundProperty, backdrop);
            overlay.SetValue(VisibilityProperty, new TemplateBindingExtension(OverlayVisibilityProperty));
            overlay.AppendChild(card);

            var root = new FrameworkElementFactory(typeof(Grid));
            root.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
            root.AppendChild(overlay);
            return new ControlTemplate(typeof(DialogHost)) { VisualTree = root };
        }
    }
}
