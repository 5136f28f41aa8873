// Stand-in for the material design theme library: shows the messages of its queue one after another for a few seconds each.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Threading;

namespace MaterialDesignThemes.Wpf
{
    public class Snackbar : Control
    {
        public static readonly DependencyProperty MessageQueueProperty = DependencyProperty.Register(
            nameof(MessageQueue), typeof(ISnackbarMessageQueue), typeof(Snackbar), new PropertyMetadata(null, OnMessageQueueChanged));

        private static readonly DependencyProperty MessageProperty = DependencyProperty.Register(
            "Message", typeof(object), typeof(Snackbar), new PropertyMetadata(null));

        private static readonly DependencyProperty MessageVisibilityProperty = DependencyProperty.Register(
            "MessageVisibility", typeof(Visibility), typeof(Snackbar), new PropertyMetadata(Visibility.Collapsed));

        private static readonly ControlTemplate SnackbarTemplate = CreateTemplate();

        /// <summary>
        /// Every message shows for a fixed three seconds set on the control. In the library, the
        /// message queue sets how long its messages show.
        /// </summary>
        private readonly DispatcherTimer _timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(3) };
        private SnackbarMessageQueue? _queue;

        public Snackbar()
        {
            Template = SnackbarTemplate;
            _timer.Tick += (s, e) =>
            {
                EndMessage();
                ShowNext();
            };
            Loaded += (s, e) => Attach();
            Unloaded += (s, e) => Detach();
        }

        public ISnackbarMessageQueue MessageQueue
        {
            get => (ISnackbarMessageQueue)GetValue(MessageQueueProperty);
            set => SetValue(MessageQueueProperty, value);
        }

        private static void OnMessageQueueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var snackbar = (Snackbar)d;
            if (snackbar.IsLoaded)
            {
                snackbar.Detach();
                snackbar.Attach();
            }
        }

        private void Attach()
        {
            Detach();
            _queue = MessageQueue as SnackbarMessageQueue;
            if (_queue != null)
            {
                _queue.MessageEnqueued += OnMessageEnqueued;
                ShowNext();
            }
        }

        private void Detach()
        {
            if (_queue == null)
            {
                return;
            }
            _queue.MessageEnqueued -= OnMessageEnqueued;
            if (_timer.IsEnabled)
            {
                EndMessage();
            }
            _queue = null;
        }

        private void OnMessageEnqueued()
        {
            Dispatcher.InvokeAsync(ShowNext);
        }

        private void ShowNext()
        {
            if (_queue == null || _timer.IsEnabled || !_queue.TryTake(out var message))
            {
                return;
            }
            SetValue(MessageProperty, message);
            SetValue(MessageVisibilityProperty, Visibility.Visible);
            _timer.Start();
        }

        private void EndMessage()
        {
            _timer.Stop();
            SetValue(MessageVisibilityProperty, Visibility.Collapsed);
            SetValue(MessageProperty, null);
            _queue?.EndCurrent();
        }

        /// <summary>
        /// The template is built in code: a dark rounded box holding the message only, with no
        /// action button. The library styles its snackbar with a XAML template that includes an
        /// action button.
        /// </summary>
        private static ControlTemplate CreateTemplate()
        {
            var message = new FrameworkElementFactory(typeof(ContentPresenter));
            message.SetValue(ContentPresenter.ContentProperty, new TemplateBindingExtension(MessageProperty));

            var background = new SolidColorBrush(Color.FromRgb(0x32, 0x32, 0x32));
            background.Freeze();
            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BackgroundProperty, background);
            border.SetValue(Border.CornerRadiusProperty, new CornerRadius(4));
            border.SetValue(Border.PaddingProperty, new Thickness(16, 8, 16, 8));
            border.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Center);
            border.SetValue(TextElement.ForegroundProperty, Brushes.White);
            border.SetValue(VisibilityProperty, new TemplateBindingExtension(MessageVisibilityProperty));
            border.AppendChild(message);

            return new ControlTemplate(typeof(Snackbar)) { VisualTree = border };
        }
    }
}
