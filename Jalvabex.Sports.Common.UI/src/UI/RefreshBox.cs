/*
 * A list control that takes an inner list view from its template and lays empty, loading and
 * failed placeholders over it in the template's root grid. It also drives "load more" controls in
 * the list's header and footer. OnApplyTemplate wires the parts, and InitInnerScrollViewer finds
 * the inner ScrollViewer. From then on, SetHolder picks which placeholder shows from IsLoading,
 * IsNetworkFailed and the item count. Each scroll runs InitHeaders and ControlLoadMore, which
 * calls the HeaderAction or FooterAction subscribers when an edge is reached and then scrolls the
 * edge control back out of view. Loading runs a whole-list load under the loading placeholder and
 * keeps a failed action for Retry_Tapped. Most members need the template and the ScrollViewer
 * first; SetHolderSafe does nothing until both exist.
 */
using Jalvabex.Sports.Common.UI;
using Jalvabex.Sports.Common.UI.Controls.PlaceHolder;
using Jalvabex.Sports.Server;
using Jalvabex.Sports.Server.Common.CustomExceptions;
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace Jalvabex.Sports.UI
{
    public partial class RefreshBox : ListViewBase
    {
        /// <summary>
        /// Invocation list behind HeaderAction; ControlLoadMore reads it once per header load and
        /// awaits the combined delegate.
        /// </summary>
        private Func<Task> headerAction;
        public event Func<Task> HeaderAction
        {
            add
            {
                // Lock-free add. The loop reads the field, builds the combined list and installs
                // it only if the field still holds what was read. Otherwise it retries with the
                // newer value, so concurrent adds are not lost. Combining with a null field yields
                // just the new handler.
                Func<Task> current = this.headerAction;
                Func<Task> expected;
                do
                {
                    expected = current;
                    Func<Task> combined = (Func<Task>)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<Func<Task>>(ref this.headerAction, combined, expected);
                }
                while ((object)current != (object)expected);
            }
            remove
            {
                // Same compare-and-swap loop as add. Delegate.Remove leaves the list unchanged
                // when the handler is absent and yields null when the last handler goes.
                Func<Task> current = this.headerAction;
                Func<Task> expected;
                do
                {
                    expected = current;
                    Func<Task> remaining = (Func<Task>)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<Func<Task>>(ref this.headerAction, remaining, expected);
                }
                while ((object)current != (object)expected);
            }
        }

        /// <summary>
        /// Invocation list behind FooterAction, read once per footer load by ControlLoadMore.
        /// </summary>
        private Func<Task> footerAction;
        public event Func<Task> FooterAction
        {
            add
            {
                // Same retrying compare-and-swap as HeaderAction's add, applied to the footer
                // list.
                Func<Task> current = this.footerAction;
                Func<Task> expected;
                do
                {
                    expected = current;
                    Func<Task> combined = (Func<Task>)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<Func<Task>>(ref this.footerAction, combined, expected);
                }
                while ((object)current != (object)expected);
            }
            remove
            {
                // Same retrying removal as HeaderAction's remove; a missing handler leaves the
                // list as it was.
                Func<Task> current = this.footerAction;
                Func<Task> expected;
                do
                {
                    expected = current;
                    Func<Task> remaining = (Func<Task>)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<Func<Task>>(ref this.footerAction, remaining, expected);
                }
                while ((object)current != (object)expected);
            }
        }

        /// <summary>
        /// The header and footer values are cast to UIElement and Control throughout, so whatever
        /// is assigned must be a Control that implements ILoadMoreControl.
        /// </summary>
        public static readonly DependencyProperty LoadMoreHeaderProperty = DependencyProperty.Register("LoadMoreHeader", typeof(ILoadMoreControl), typeof(RefreshBox), new PropertyMetadata(null));
        public static readonly DependencyProperty LoadMoreFooterProperty = DependencyProperty.Register("LoadMoreFooter", typeof(ILoadMoreControl), typeof(RefreshBox), new PropertyMetadata(null));
        /// <summary>
        /// The three templates are each expanded once in OnApplyTemplate, and their root element
        /// must be the matching holder type.
        /// </summary>
        public static readonly DependencyProperty EmptyHolderProperty = DependencyProperty.Register("EmptyHolder", typeof(DataTemplate), typeof(RefreshBox), new PropertyMetadata(null));
        public static readonly DependencyProperty LoadingHolderProperty = DependencyProperty.Register("LoadingHolder", typeof(DataTemplate), typeof(RefreshBox), new PropertyMetadata(null));
        public static readonly DependencyProperty FailedHolderProperty = DependencyProperty.Register("FailedHolder", typeof(DataTemplate), typeof(RefreshBox), new PropertyMetadata(null));
        /// <summary>
        /// Both flags re-run SetHolderSafe from their change callbacks. A callback fires only when
        /// the value actually changes, while the CLR setters also call it on every set.
        /// </summary>
        public static readonly DependencyProperty IsLoadingProperty = DependencyProperty.Register("IsLoading", typeof(bool), typeof(RefreshBox), new PropertyMetadata(false, (d, e) => ((RefreshBox)d).SetHolderSafe()));
        public static readonly DependencyProperty IsFailedProperty = DependencyProperty.Register("IsFailed", typeof(bool), typeof(RefreshBox), new PropertyMetadata(false, (d, e) => ((RefreshBox)d).SetHolderSafe()));
        /// <summary>
        /// Defaults to true and has no change callback. A false value takes effect through the
        /// setter or when InitInnerScrollViewer runs.
        /// </summary>
        public static readonly DependencyProperty IsHorizontalScrollProperty = DependencyProperty.Register("IsHorizontalScroll", typeof(bool), typeof(RefreshBox), new PropertyMetadata(true));
        /// <summary>
        /// Null until InitInnerScrollViewer finds it, and most scroll checks dereference it, so
        /// they need that call to have succeeded.
        /// </summary>
        private ScrollViewer innerScrollViewer;
        private Grid rootGrid;
        private ListViewBase innerListView;
        private EmptyHolder emptyHolder;
        private FailedHolder failedHolder;
        private LoadingHolder loadingHolder;
        /// <summary>
        /// Set only at the end of OnApplyTemplate; the SizeChanged handler ignores events until
        /// then.
        /// </summary>
        private bool isApplyTemplated;
        /// <summary>
        /// The action passed to Loading. It is cleared after success and kept after a network
        /// failure so Retry_Tapped can run it again.
        /// </summary>
        private Func<Task> loadingAction;
        /// <summary>
        /// Guard used only by ControlLoadMore to allow one edge load at a time.
        /// </summary>
        private bool isLoading;

        public RefreshBox()
        {
            // Makes the control look up its default style, and with it the template, by its own
            // type.
            DefaultStyleKey = typeof(RefreshBox);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The template must provide parts named "rootGrid" and "innerListView"; both are
            // dereferenced right after without null checks.
            rootGrid = GetTemplateChild("rootGrid") as Grid;
            innerListView = GetTemplateChild("innerListView") as ListViewBase;
            innerListView.Loaded += new RoutedEventHandler(innerListView_Loaded);
            innerListView.SizeChanged += new SizeChangedEventHandler(innerListView_SizeChanged);
            // LoadContent builds a new element tree from each template. The holders are added
            // after the list, and later Grid children draw on top, so a visible holder covers the
            // list.
            emptyHolder = EmptyHolder.LoadContent() as EmptyHolder;
            failedHolder = FailedHolder.LoadContent() as FailedHolder;
            loadingHolder = LoadingHolder.LoadContent() as LoadingHolder;
            rootGrid.Children.Add(emptyHolder);
            rootGrid.Children.Add(failedHolder);
            rootGrid.Children.Add(loadingHolder);
            // Only controls that have been set are placed in the inner list's Header and Footer
            // slots.
            if (LoadMoreHeader != null)
            {
                innerListView.Header = LoadMoreHeader;
            }
            if (LoadMoreFooter != null)
            {
                innerListView.Footer = LoadMoreFooter;
            }
            BindItemsPanel();
            BindGroupStyle();
            // On first apply the inner list may have no visual children yet. In that case this
            // finds nothing, and the Loaded handler tries again.
            InitInnerScrollViewer();
            isApplyTemplated = true;
        }

        private void innerListView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Layout can change before setup finishes or before the ScrollViewer is found. Both
            // checks keep SetHolder and InitHeaders from touching null parts.
            if (!isApplyTemplated)
            {
                return;
            }
            if (innerScrollViewer == null)
            {
                return;
            }
            SetHolder();
            InitHeaders();
        }

        /// <summary>
        /// Placeholder rules. Loading shows whenever IsLoading is set. Failed shows only when
        /// failed and not loading. The list hides whenever failed. Empty shows only with zero
        /// items, not loading and not failed. Example: loading while failed shows the loading
        /// holder alone.
        /// </summary>
        private void SetHolder()
        {
            if (IsLoading)
            {
                loadingHolder.Visibility = Visibility.Visible;
            }
            else
            {
                loadingHolder.Visibility = Visibility.Collapsed;
            }
            if (IsNetworkFailed && !IsLoading)
            {
                ShowNetworkFailedHolder();
            }
            else
            {
                failedHolder.Visibility = Visibility.Collapsed;
            }
            if (IsNetworkFailed)
            {
                innerListView.Visibility = Visibility.Collapsed;
            }
            else
            {
                innerListView.Visibility = Visibility.Visible;
            }
            // Counts the inner list's items, not this control's own Items.
            if (innerListView.Items.Count == 0 && !IsLoading && !IsNetworkFailed)
            {
                emptyHolder.Visibility = Visibility.Visible;
            }
            else
            {
                emptyHolder.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Shows each edge control only while the content overflows the viewport in a scrollable
        /// direction. Example: ExtentHeight 1200 over ActualHeight 800 shows them; 600 over 800
        /// collapses them.
        /// </summary>
        private void InitHeaders()
        {
            if (LoadMoreHeader != null)
            {
                if (CheckVerticalMoreThanScreen() || CheckHorizonMoreThanScreen())
                {
                    // When the header comes back, it is laid out at near-zero opacity, which keeps
                    // it in layout but practically unseen. ScrollIntoView and WontScrollIntoView
                    // set it back to full opacity.
                    if (((UIElement)LoadMoreHeader).Visibility == Visibility.Collapsed)
                    {
                        ((UIElement)LoadMoreHeader).Opacity = 0.001;
                        ((UIElement)LoadMoreHeader).Visibility = Visibility.Visible;
                        ((Control)LoadMoreHeader).Loaded += new RoutedEventHandler(LoadMoreHeader_Loaded);
                    }
                }
                else if (((UIElement)LoadMoreHeader).Visibility == Visibility.Visible)
                {
                    ((UIElement)LoadMoreHeader).Visibility = Visibility.Collapsed;
                }
            }
            if (LoadMoreFooter != null)
            {
                // The footer is toggled the same way but is shown at whatever opacity it already
                // has.
                if (CheckVerticalMoreThanScreen() || CheckHorizonMoreThanScreen())
                {
                    if (((UIElement)LoadMoreFooter).Visibility == Visibility.Collapsed)
                    {
                        ((UIElement)LoadMoreFooter).Visibility = Visibility.Visible;
                    }
                }
                else if (((UIElement)LoadMoreFooter).Visibility == Visibility.Visible)
                {
                    ((UIElement)LoadMoreFooter).Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Returns false when horizontal scrolling is off, whatever the extent.
        /// </summary>
        private bool CheckHorizonMoreThanScreen()
        {
            if (!CheckIsHorizontal())
            {
                return false;
            }
            return innerScrollViewer.ExtentWidth > innerListView.ActualWidth;
        }

        /// <summary>
        /// Returns false when vertical scrolling is off, whatever the extent.
        /// </summary>
        private bool CheckVerticalMoreThanScreen()
        {
            if (!CheckIsVertical())
            {
                return false;
            }
            return innerScrollViewer.ExtentHeight > innerListView.ActualHeight;
        }

        /// <summary>
        /// Returns a predicate rather than a bool so the caller can read the offset later.
        /// A viewer that can scroll both ways is treated as vertical, as in ChangeView and
        /// GetOffset. If neither direction can scroll, an exception is thrown.
        /// </summary>
        private Func<bool> CheckLoadMoreFooter()
        {
            if (CheckIsHorizontal() && !CheckIsVertical())
            {
                return () =>
                {
                    return innerScrollViewer.HorizontalOffset >= innerScrollViewer.ScrollableWidth;
                };
            }
            else
            {
                if (CheckIsVertical())
                {
                    return () =>
                    {
                        // The footer counts as reached once the offset meets the end. Example:
                        // ScrollableHeight 1500 and VerticalOffset 1500 give true.
                        return innerScrollViewer.VerticalOffset >= innerScrollViewer.ScrollableHeight;
                    };
                }
                throw new ArgumentException("RefreshBox的CheckLoadMoreFooter写的有问题");
            }
        }

        /// <summary>
        /// Builds the predicate for the leading edge, picking the direction the same way as the
        /// footer check. It throws when neither direction can scroll. Example: VerticalOffset 0
        /// gives true.
        /// </summary>
        public Func<bool> CheckLoadMoreHeader()
        {
            if (CheckIsHorizontal() && !CheckIsVertical())
            {
                return () =>
                {
                    return innerScrollViewer.HorizontalOffset <= 0.0;
                };
            }
            else
            {
                if (CheckIsVertical())
                {
                    return () =>
                    {
                        return innerScrollViewer.VerticalOffset <= 0.0;
                    };
                }
                throw new ArgumentException("RefreshBox的CheckLoadMoreFooter写的有问题");
            }
        }

        /// <summary>
        /// Auto and Enabled both count as scrollable; Disabled does not.
        /// </summary>
        private bool CheckIsVertical()
        {
            return innerScrollViewer.VerticalScrollMode == ScrollMode.Auto || innerScrollViewer.VerticalScrollMode == ScrollMode.Enabled;
        }

        private bool CheckIsHorizontal()
        {
            return innerScrollViewer.HorizontalScrollMode == ScrollMode.Auto || innerScrollViewer.HorizontalScrollMode == ScrollMode.Enabled;
        }

        /// <summary>
        /// Forwards to the inner list, then re-applies the edge-control visibility for the new
        /// position and restores the header's full opacity.
        /// </summary>
        public void ScrollIntoView(object item, ScrollIntoViewAlignment alignment)
        {
            innerListView.ScrollIntoView(item, alignment);
            InitHeaders();
            if (LoadMoreHeader != null)
            {
                ((UIElement)LoadMoreHeader).Opacity = 1.0;
            }
        }

        public void WontScrollIntoView()
        {
            // Jumps to the first item, so the list needs at least one item; Items[0] throws on an
            // empty list.
            innerListView.ScrollIntoView(innerListView.Items[0], ScrollIntoViewAlignment.Leading);
            InitHeaders();
            if (LoadMoreHeader != null)
            {
                ((UIElement)LoadMoreHeader).Opacity = 1.0;
            }
        }

        /// <summary>
        /// Vertical wins when both directions scroll. The scroll is animated, and the result is the
        /// ScrollViewer's own answer on whether it accepted the request.
        /// </summary>
        public bool ChangeView(double offset)
        {
            if (CheckIsVertical())
            {
                return innerScrollViewer.ChangeView(null, offset, null, false);
            }
            return innerScrollViewer.ChangeView(offset, null, null, false);
        }

        /// <summary>
        /// Reads the offset on the same axis that ChangeView moves, so the two stay consistent.
        /// </summary>
        private double GetOffset()
        {
            if (CheckIsVertical())
            {
                return innerScrollViewer.VerticalOffset;
            }
            return innerScrollViewer.HorizontalOffset;
        }

        /// <summary>
        /// One-shot handler: it only unsubscribes itself, so each re-show registers it again
        /// without piling up handlers.
        /// </summary>
        private void LoadMoreHeader_Loaded(object sender, RoutedEventArgs e)
        {
            (sender as Control).Loaded -= new RoutedEventHandler(LoadMoreHeader_Loaded);
        }

        /// <summary>
        /// Carries this control's ItemsPanel over to the inner list that actually shows the items.
        /// </summary>
        private void BindItemsPanel()
        {
            if (ItemsPanel != null)
            {
                innerListView.ItemsPanel = ItemsPanel;
            }
        }

        private void innerListView_Loaded(object sender, RoutedEventArgs e)
        {
            InitInnerScrollViewer();
        }

        private void InitInnerScrollViewer()
        {
            // Expects the inner list's first visual child to be a Border whose child is the
            // ScrollViewer. With no children yet, nothing happens.
            int childrenCount = VisualTreeHelper.GetChildrenCount(innerListView);
            if (childrenCount != 0)
            {
                innerScrollViewer = (VisualTreeHelper.GetChild(innerListView, 0) as Border).Child as ScrollViewer;
                // The handler is removed before it is added, so repeated calls leave one.
                innerScrollViewer.ViewChanged -= new EventHandler<ScrollViewerViewChangedEventArgs>(scrollViewer_ViewChanged);
                innerScrollViewer.ViewChanged += new EventHandler<ScrollViewerViewChangedEventArgs>(scrollViewer_ViewChanged);
                // Applies a false IsHorizontalScroll now that a viewer exists. SetHolderSafe can
                // then lay out the placeholders for the first time.
                SetScrollViewerHorizontalScroll();
                SetHolderSafe();
            }
        }

        private void SetScrollViewerHorizontalScroll()
        {
            // Only switches horizontal scrolling off; setting the property back to true does not
            // turn it on again here.
            if (!IsHorizontalScroll && innerScrollViewer != null)
            {
                innerScrollViewer.HorizontalScrollMode = ScrollMode.Disabled;
                innerScrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
            }
        }

        /// <summary>
        /// Runs on every view change. The overflow checks also ensure that some direction scrolls,
        /// so the edge predicates inside ControlLoadMore do not throw here. The header load is
        /// awaited before the footer is tried, and events that arrive during a load are dropped by
        /// the guard.
        /// </summary>
        private async void scrollViewer_ViewChanged(object sender, ScrollViewerViewChangedEventArgs e)
        {
            InitHeaders();
            if (LoadMoreHeader != null && (CheckVerticalMoreThanScreen() || CheckHorizonMoreThanScreen()))
            {
                await ControlLoadMore(true);
            }
            if (LoadMoreFooter != null && (CheckVerticalMoreThanScreen() || CheckHorizonMoreThanScreen()))
            {
                await ControlLoadMore(false);
            }
        }

        /// <summary>
        /// Copies each group style into the inner list. Each template apply creates a new inner
        /// list, so entries are not duplicated.
        /// </summary>
        private void BindGroupStyle()
        {
            if (base.GroupStyle.Count != 0)
            {
                foreach (GroupStyle groupStyle in base.GroupStyle)
                {
                    innerListView.GroupStyle.Add(groupStyle);
                }
            }
        }

        public ILoadMoreControl LoadMoreHeader
        {
            get
            {
                return (ILoadMoreControl)GetValue(RefreshBox.LoadMoreHeaderProperty);
            }
            set
            {
                SetValue(RefreshBox.LoadMoreHeaderProperty, value);
            }
        }

        public ILoadMoreControl LoadMoreFooter
        {
            get
            {
                return (ILoadMoreControl)GetValue(RefreshBox.LoadMoreFooterProperty);
            }
            set
            {
                SetValue(RefreshBox.LoadMoreFooterProperty, value);
            }
        }

        public DataTemplate EmptyHolder
        {
            get
            {
                return (DataTemplate)GetValue(RefreshBox.EmptyHolderProperty);
            }
            set
            {
                SetValue(RefreshBox.EmptyHolderProperty, value);
            }
        }

        public DataTemplate LoadingHolder
        {
            get
            {
                return (DataTemplate)GetValue(RefreshBox.LoadingHolderProperty);
            }
            set
            {
                SetValue(RefreshBox.LoadingHolderProperty, value);
            }
        }

        public DataTemplate FailedHolder
        {
            get
            {
                return (DataTemplate)GetValue(RefreshBox.FailedHolderProperty);
            }
            set
            {
                SetValue(RefreshBox.FailedHolderProperty, value);
            }
        }

        /// <summary>
        /// The setter applies a false value at once if the viewer already exists.
        /// </summary>
        public bool IsHorizontalScroll
        {
            get
            {
                return (bool)GetValue(RefreshBox.IsHorizontalScrollProperty);
            }
            set
            {
                SetValue(RefreshBox.IsHorizontalScrollProperty, value);
                SetScrollViewerHorizontalScroll();
            }
        }

        /// <summary>
        /// The setter refreshes the placeholders even when the value does not change.
        /// </summary>
        public bool IsLoading
        {
            get
            {
                return (bool)GetValue(RefreshBox.IsLoadingProperty);
            }
            set
            {
                SetValue(RefreshBox.IsLoadingProperty, value);
                SetHolderSafe();
            }
        }

        private void RefreshBox_GlobalIsLoadingChanged(bool obj)
        {
            SetHolderSafe();
        }

        public Page GetParentPage()
        {
            return null;
        }

        /// <summary>
        /// Property callbacks can fire during XAML setup, before the template and ScrollViewer
        /// exist. In that case the placeholder update is skipped.
        /// </summary>
        private void SetHolderSafe()
        {
            if (innerListView == null || emptyHolder == null || innerScrollViewer == null || failedHolder == null)
            {
                return;
            }
            SetHolder();
        }

        /// <summary>
        /// Whole-list load. IsLoading shows the loading holder, and the short delay yields before
        /// the action starts. Success clears the stored action and the failure flag. A network
        /// failure marks the list failed, which hides it and keeps the action. Other exceptions
        /// propagate, and finally always clears IsLoading.
        /// </summary>
        private async Task LoadingInternal()
        {
            try
            {
                IsLoading = true;
                await Task.Delay(10);
                await loadingAction.Invoke();
                loadingAction = null;
                IsNetworkFailed = false;
            }
            catch (NetworkBrokenException)
            {
                IsNetworkFailed = true;
                // Passes a fixed message and null to NormalWarning.ShowNegligible; ControlLoadMore
                // does the same for edge loads.
                HandlerNetworkException();
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Unlike Retry_Tapped, this does not check IsLoading first, and it replaces the stored
        /// action.
        /// </summary>
        public async Task Loading(Func<Task> action)
        {
            loadingAction = action;
            await LoadingInternal();
        }

        /// <summary>
        /// Stored in IsFailedProperty, and its setter refreshes the placeholders like IsLoading
        /// does.
        /// </summary>
        public bool IsNetworkFailed
        {
            get
            {
                return (bool)GetValue(RefreshBox.IsFailedProperty);
            }
            set
            {
                SetValue(RefreshBox.IsFailedProperty, value);
                SetHolderSafe();
            }
        }

        /// <summary>
        /// Runs one edge load at a time, guarded by the private isLoading field rather than the
        /// IsLoading property, so scroll loads never show the full-screen loading placeholder. The
        /// flag is cleared on every path that gets past the guard: after a load, after a network
        /// failure, after any other failure (which goes on to the app's exception handling), or
        /// when the edge check fails. An edge with no handler loads nothing.
        /// </summary>
        private async Task ControlLoadMore(bool isHeader)
        {
            ILoadMoreControl loadMoreControl;
            Func<Task> action;
            Func<bool> checkLoadMore;
            // The edge predicate is built before the guard, so the scroll direction is decided
            // even when a load is already running.
            if (isHeader)
            {
                loadMoreControl = LoadMoreHeader;
                action = headerAction;
                checkLoadMore = CheckLoadMoreHeader();
            }
            else
            {
                loadMoreControl = LoadMoreFooter;
                action = footerAction;
                checkLoadMore = CheckLoadMoreFooter();
            }
            if (!isLoading)
            {
                isLoading = true;
                // If the viewer is not at the edge, the guard is simply released below with no
                // calls made.
                if (checkLoadMore())
                {
                    loadMoreControl.ReachLoadMore();
                    await Task.Delay(500);
                    try
                    {
                        if (action != null)
                        {
                            await action();
                        }
                    }
                    catch (NetworkBrokenException)
                    {
                        // After a network failure, the list scrolls so the edge control moves out
                        // of view, and the control is reset before the warning appears.
                        AfterNetworkExceptionMoveList(loadMoreControl, isHeader);
                        loadMoreControl.Normal();
                        isLoading = false;
                        HandlerNetworkException();
                        return;
                    }
                    catch (Exception)
                    {
                        loadMoreControl.Normal();
                        isLoading = false;
                        throw;
                    }
                    await Task.Delay(500);
                    // After success, the list is moved off the edge control the same way before
                    // the control returns to normal.
                    if (isHeader)
                    {
                        LoadReadyWithHeader();
                    }
                    else
                    {
                        LoadReadyWithFooter();
                    }
                    loadMoreControl.Normal();
                    // For the footer, the guard stays held 300 ms longer, so view changes in that
                    // window start no new load.
                    if (!isHeader)
                    {
                        await Task.Delay(300);
                    }
                }
                isLoading = false;
            }
        }

        /// <summary>
        /// Moves the edge control out of view. Header: offset equals its size. Footer: the
        /// scrollable end minus its size. Example: ScrollableHeight 2000 with a 60-high footer
        /// scrolls to 1940.
        /// </summary>
        private void AfterNetworkExceptionMoveList(ILoadMoreControl loadMoreControl, bool isHeader)
        {
            if (isHeader)
            {
                if (CheckIsVertical())
                {
                    ChangeView((loadMoreControl as Control).ActualHeight);
                }
                else
                {
                    ChangeView((loadMoreControl as Control).ActualWidth);
                }
            }
            else if (CheckIsVertical())
            {
                ChangeView(innerScrollViewer.ScrollableHeight - (loadMoreControl as Control).ActualHeight);
            }
            else
            {
                ChangeView(innerScrollViewer.ScrollableWidth - (loadMoreControl as Control).ActualWidth);
            }
        }

        /// <summary>
        /// Scrolls by the header's size, so the first content sits at the leading edge with the
        /// header just out of view.
        /// </summary>
        public void LoadReadyWithHeader()
        {
            if (CheckIsVertical())
            {
                ChangeView((LoadMoreHeader as Control).ActualHeight);
            }
            else
            {
                ChangeView((LoadMoreHeader as Control).ActualWidth);
            }
        }

        public void LoadReadyWithFooter()
        {
            if (CheckIsVertical())
            {
                // Moves back only if the footer is showing. Example: ScrollableHeight 2000 and
                // footer height 60; offset 1990 moves to 1940, while offset 1500 stays put.
                if (GetOffset() > innerScrollViewer.ScrollableHeight - ((Control)LoadMoreFooter).ActualHeight)
                {
                    ChangeView(innerScrollViewer.ScrollableHeight - (LoadMoreFooter as Control).ActualHeight);
                }
            }
            else if (GetOffset() > innerScrollViewer.ScrollableWidth - ((Control)LoadMoreFooter).ActualWidth)
            {
                ChangeView(innerScrollViewer.ScrollableWidth - (LoadMoreFooter as Control).ActualWidth);
            }
        }

        private void HandlerNetworkException()
        {
            NormalWarning.ShowNegligible("无网络，请检查网络之后重试", null);
        }

        /// <summary>
        /// Ignored while a whole-list load runs. Otherwise it reruns the action kept after the last
        /// network failure.
        /// </summary>
        private async void Retry_Tapped(object s, TappedRoutedEventArgs e)
        {
            if (!IsLoading)
            {
                await LoadingInternal();
            }
        }
    }
}
