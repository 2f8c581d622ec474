/*
 * Keeps a separate window holding a WindowsFormsHost laid exactly over a placement element inside
 * another window. It follows the owner's moves and the element's resizes by converting the
 * element's rectangle to screen pixels and calling MoveWindow. It shows and hides with the element
 * and closes the owner when it closes itself. The owner can only be assigned once that window has
 * been shown, so setup waits for it when needed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;
using System.Windows.Threading;
using System.Windows.Interop;

namespace WebBrowserOnTransparentWindow
{
    /// <summary>
    /// Interaction logic for WebBrowserOverlay.xaml
    /// </summary>
    public partial class WebBrowserOverlay : Window
    {
        public System.Windows.Forms.Integration.WindowsFormsHost WindowsFormsHost { get { return _wb; } }

        private FrameworkElement _placementTarget;
        /// <summary>
        /// The first time the target becomes visible, the window is positioned through
        /// Left/Top/Width/Height. Other moves and resizes go through MoveWindow in
        /// OnSizeLocationChanged.
        /// </summary>
        private bool firstShow;

        public WebBrowserOverlay(FrameworkElement placementTarget)
        {
            InitializeComponent();
            firstShow = true;
            _placementTarget = placementTarget;

            // The target must already sit in a window's tree, which GetWindow finds.
            Window owner = Window.GetWindow(placementTarget);

            owner.LocationChanged += (sender, e) => { OnSizeLocationChanged(); };
            _placementTarget.SizeChanged += (sender, e) => { OnSizeLocationChanged(); };
            _placementTarget.IsVisibleChanged += (sender, e) =>
            {
                if (placementTarget.IsVisible == true)
                {
                    if (firstShow)
                    {
                        // Same conversion as OnSizeLocationChanged. At 150% scaling, a target at
                        // (100, 50) DIPs is (150, 75) pixels. ClientToScreen then adds the owner's
                        // client origin on screen, say (200, 100), giving (350, 175).
                        Point offset = _placementTarget.TranslatePoint(new Point(), Owner);
                        Point size = new Point(_placementTarget.ActualWidth, _placementTarget.ActualHeight);

                        // The owner's HwndSource supplies both the DPI transforms and the handle
                        // that ClientToScreen measures from.
                        var source = (HwndSource)PresentationSource.FromVisual(Owner);
                        var compositionTarget = source.CompositionTarget;
                        offset = compositionTarget.TransformToDevice.Transform(offset);
                        size = compositionTarget.TransformToDevice.Transform(size);

                        GameClient.CommonFunction.POINT sPointOffset = new GameClient.CommonFunction.POINT(offset);
                        GameClient.CommonFunction.ClientToScreen(source.Handle, ref sPointOffset);

                        GameClient.CommonFunction.POINT pixelSize = new GameClient.CommonFunction.POINT(size);

                        // Left, Top, Width and Height are device-independent units, so the pixels
                        // are turned back into them.
                        Point screenOffset = compositionTarget.TransformFromDevice.Transform(new Point(sPointOffset.X, sPointOffset.Y));
                        Point screenSize = compositionTarget.TransformFromDevice.Transform(new Point(pixelSize.X, pixelSize.Y));
                        this.Left = screenOffset.X;
                        this.Top = screenOffset.Y;
                        this.Width = screenSize.X;
                        this.Height = screenSize.Y;

                        firstShow = false;
                    }
                    this.Show();
                }
                else
                {
                    this.Hide();
                }
            };

            // WPF refuses an Owner that has not been shown yet, so an invisible owner is handled
            // by waiting for its IsVisibleChanged.
            if (owner.IsVisible)
            {
                this.Owner = owner;
                if (placementTarget.IsVisible)
                {
                    this.Show();
                    // No visibility change follows, so the overlay is placed over the target here.
                    OnSizeLocationChanged();
                }
            }
            else
            {
                owner.IsVisibleChanged += (sender, e) =>
                {
                    if (owner.IsVisible)
                    {
                        this.Owner = owner;
                        if (placementTarget.IsVisible)
                        {
                            this.Show();
                        }
                    }
                };
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (!e.Cancel)
            {
                // Posted to the dispatcher so the owner closes after this window has finished
                // closing, not during its own Closing event.
                this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => { this.Owner.Close(); }));
            }
        }

        private void OnSizeLocationChanged()
        {
            // Until the owner has been shown and assigned, there is nothing to align with.
            if (this.Owner == null)
            {
                return;
            }

            Point offset = _placementTarget.TranslatePoint(new Point(), Owner);
            Point size = new Point(_placementTarget.ActualWidth, _placementTarget.ActualHeight);

            var source = (HwndSource)PresentationSource.FromVisual(Owner);
            var compositionTarget = source.CompositionTarget;
            offset = compositionTarget.TransformToDevice.Transform(offset);
            size = compositionTarget.TransformToDevice.Transform(size);

            GameClient.CommonFunction.POINT sPointOffset = new GameClient.CommonFunction.POINT(offset);
            GameClient.CommonFunction.ClientToScreen(source.Handle, ref sPointOffset);

            GameClient.CommonFunction.POINT pixelSize = new GameClient.CommonFunction.POINT(size);

            // The overlay's HWND exists only once the overlay has been shown, so earlier calls
            // change nothing.
            var overlaySource = (HwndSource)PresentationSource.FromVisual(this);
            if (overlaySource != null)
            {
                // MoveWindow takes physical pixels, so the device values are used without
                // converting back. bRepaint true redraws the window at its new place.
                GameClient.CommonFunction.MoveWindow(overlaySource.Handle, sPointOffset.X, 
                    sPointOffset.Y, pixelSize.X, pixelSize.Y, true);
            }
        }
    }
}
