/*
 * Draws a thin outline with a glow around an element while its attached IsEnabled is true, and can
 * switch that outline off once keyboard focus moves into the element. Turning IsEnabled on adds a
 * StatusAdorner to the element's adorner layer, waiting for the Loaded event when no layer exists
 * yet. Turning it off removes the first StatusAdorner found on the element. DisableOnKeyboardFocus
 * subscribes the element to focus changes, and gaining focus clears IsEnabled, which in turn runs
 * the removal path.
 */
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media.Effects;
using System.Windows.Media;

namespace ToolManager.ToolWizard.Behaviors
{
    [Localizability(LocalizationCategory.NeverLocalize)]
    public class StatusAdornerBehavior

    {
        #region IsEnabled

        /// <summary>
        /// Defaults to false, so the adorner only appears after an explicit true; every change of
        /// value goes through OnIsEnabledChanged.
        /// </summary>
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.RegisterAttached("IsEnabled", typeof(bool), typeof(StatusAdornerBehavior),
                                                                                                          new FrameworkPropertyMetadata(false,
                                                                                                                                        OnIsEnabledChanged));

        public static bool GetIsEnabled(FrameworkElement element) { return (bool)element.GetValue(IsEnabledProperty); }

        public static void SetIsEnabled(FrameworkElement element, bool value) { element.SetValue(IsEnabledProperty, value); }

        #endregion

        #region DisableOnKeyboardFocus

        /// <summary>
        /// Defaults to false; only a change to true has an effect, by subscribing the focus
        /// handler.
        /// </summary>
        public static readonly DependencyProperty DisableOnKeyboardFocusProperty = DependencyProperty.RegisterAttached("DisableOnKeyboardFocus", typeof(bool),
                                                                                                                        typeof(StatusAdornerBehavior),
                                                                                                                        new FrameworkPropertyMetadata(false,
                                                                                                                                                      OnDisableOnKeyboardFocusChanged));

        public static bool GetDisableOnKeyboardFocus(FrameworkElement element) { return (bool)element.GetValue(DisableOnKeyboardFocusProperty); }

        public static void SetDisableOnKeyboardFocus(FrameworkElement element, bool value) { element.SetValue(DisableOnKeyboardFocusProperty, value); }

        #endregion

        private static void OnIsEnabledChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            var uie = obj as UIElement;
            if (uie != null)
            {
                var layer = AdornerLayer.GetAdornerLayer(uie);
                // An element that is not yet in a visual tree with an adorner layer gets its
                // adorner once it is loaded.
                if (layer == null)
                {
                    var fe = uie as FrameworkElement;
                    if (fe != null && (bool)args.NewValue)
                    {
                        // Declared before it is assigned so the lambda can refer to itself and
                        // unsubscribe, making the deferred add run on the first Loaded only.
                        RoutedEventHandler onLoaded = null;
                        onLoaded = (s, e) =>
                        {
                            fe.Loaded -= onLoaded;
                            var loadedLayer = AdornerLayer.GetAdornerLayer(fe);
                            // IsEnabled may have been set back to false before the element loaded,
                            // so it is read again here rather than trusting the original NewValue.
                            if (loadedLayer == null || !GetIsEnabled(fe))
                                return;
                            // Skips the add when the layer already holds a StatusAdorner for this
                            // element, so a deferred add cannot create a second outline.
                            var existing = loadedLayer.GetAdorners(fe);
                            if (existing == null || !Enumerable.Any(Enumerable.OfType<StatusAdorner>(existing)))
                                loadedLayer.Add(new StatusAdorner(fe));
                        };
                        fe.Loaded += onLoaded;
                    }
                    // Also reached when the new value is false and there is no layer: with no
                    // layer there is nothing to remove.
                    return;
                }

                if ((bool)args.NewValue)
                    layer.Add(new StatusAdorner(uie));
                else
                {
                    var adorners = layer.GetAdorners(uie);
                    // GetAdorners returns null when the element has no adorners at all; only the
                    // first StatusAdorner is taken and removed.
                    var adorner = adorners == null
                                      ? null
                                      : Enumerable.FirstOrDefault(Enumerable.OfType<StatusAdorner>(Enumerable.Select(adorners, a => a)));
                    if (adorner != null)
                        layer.Remove(adorner);
                }
            }
        }

        private static void OnDisableOnKeyboardFocusChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            var fe = obj as FrameworkElement;
            if (fe != null)
                if ((bool)args.NewValue)
                    fe.IsKeyboardFocusWithinChanged += OnIsKeyboardFocusWithinChanged;
        }

        /// <summary>
        /// Gaining focus sets IsEnabled to false, which removes the adorner through
        /// OnIsEnabledChanged; losing focus (NewValue false) does not turn it back on.
        /// </summary>
        private static void OnIsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var fe = sender as FrameworkElement;
            if (fe != null && (bool)e.NewValue)
                SetIsEnabled(fe, false);
        }

        #region StatusAdorner Nested Type

        /// <summary>
        /// Draws on the adorned element's own coordinate space, sized by its current RenderSize.
        /// </summary>
        private class StatusAdorner : Adorner
        {
            public StatusAdorner(UIElement adornedElement) : base(adornedElement) { }

            protected override void OnRender(DrawingContext drawingContext)
            {
                var rect = new Rect(new Point(), AdornedElement.RenderSize);
                if (rect.IsEmpty)
                    return;

                // The 1-unit stroke is centred on the rectangle edge, so shrinking by half a unit
                // on each side keeps it inside the element: a 100x20 element gives a rectangle at
                // (0.5, 0.5) of size 99x19.
                rect.Inflate(-0.5, -0.5);
                // ConvertFromString yields a boxed Color, which "as Color?" unwraps; DarkOrange is
                // used if the result is not a Color.
                var pen = new Pen(new SolidColorBrush(ColorConverter.ConvertFromString("#FFB901") as Color? ?? Colors.DarkOrange), 1.0);
                drawingContext.DrawRectangle(null, pen, rect);

                // Zero shadow depth with direction 0 spreads the shadow evenly on all sides as a
                // glow rather than an offset shadow; the effect is reassigned on each render.
                Effect = new DropShadowEffect { BlurRadius = 5, Color = Colors.DarkOrange, Direction = 0, Opacity = 1, RenderingBias = RenderingBias.Performance, ShadowDepth = 0 };
            }
        }

        #endregion
    }
}
