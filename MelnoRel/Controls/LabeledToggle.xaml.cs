/*
 * A labelled toggle whose text reads "ON" or "OFF" to match the IsChecked dependency property.
 * When the inner Toggle reports a state change, the handler copies that state into IsChecked and
 * raises a bubbling Toggled routed event. Setting IsChecked updates the label through the change
 * callback. After each accepted change, the inner toggle is locked for one second: hit testing is
 * off, opacity drops to 0.6, and _cooldown makes further state-change calls return early until a
 * DispatcherTimer tick restores it.
 */
using MelnoRel.Helper;
using System;
using System.Windows;
using System.Windows.Controls;

namespace MelnoRel.Controls
{
    public partial class LabeledToggle : UserControl
    {
        #region DependencyProperty
        /// <summary>
        /// Binds two-way by default, so a binding with no explicit Mode writes user changes back to
        /// its source.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register(
                nameof(IsChecked),
                typeof(bool),
                typeof(LabeledToggle),
                new FrameworkPropertyMetadata(
                    defaultValue: false,
                    flags: FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    propertyChangedCallback: OnIsCheckedChanged));

        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }

        /// <summary>
        /// Runs on every value change, whether it comes from a click, code or a binding, so the
        /// label always follows the property.
        /// </summary>
        private static void OnIsCheckedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var self = (LabeledToggle)d;
            self.StateLabel.Text = (bool)e.NewValue ? "ON" : "OFF";
        }
        #endregion

        #region ✨ 自定义 Toggled 事件
        /// <summary>
        /// Bubble routing lets a parent element handle Toggled without holding a reference to this
        /// control.
        /// </summary>
        public static readonly RoutedEvent ToggledEvent =
            EventManager.RegisterRoutedEvent(
                name: "Toggled",
                routingStrategy: RoutingStrategy.Bubble,
                handlerType: typeof(RoutedEventHandler),
                ownerType: typeof(LabeledToggle));

        public event RoutedEventHandler Toggled
        {
            add => AddHandler(ToggledEvent, value);
            remove => RemoveHandler(ToggledEvent, value);
        }
        #endregion

        /// <summary>
        /// True during the one-second lock; the handler sets it and the timer's tick clears it.
        /// </summary>
        private bool _cooldown; // debouncing

        public LabeledToggle()
        {
            InitializeComponent();
        }

        // ✅ 处理用户点击，触发 Toggled 事件
        private void Toggle_StateChanged(object sender, RoutedEventArgs e)
        {
            // A change during the lock is dropped: IsChecked is not updated and no Toggled event
            // is raised.
            if (_cooldown)
            {
                return;
            }

            _cooldown = true;
            Toggle.IsHitTestVisible = false;
            Toggle.Opacity = 0.6;

            // A new timer is created for each accepted change, and its tick stops it, so it fires
            // once.
            var timer = new System.Windows.Threading.DispatcherTimer
            {
                Interval = TimeSpan.FromSeconds(1)
            };
            timer.Tick += (_, _) =>
            {
                timer.Stop();
                Toggle.IsHitTestVisible = true;
                Toggle.Opacity = 1;
                _cooldown = false;
            };

            timer.Start();

            // An indeterminate (null) inner state counts as unchecked.
            IsChecked = Toggle.IsChecked == true;
            RaiseEvent(new RoutedEventArgs(ToggledEvent, this)); // 🔥 发出事件
        }
    }
}
