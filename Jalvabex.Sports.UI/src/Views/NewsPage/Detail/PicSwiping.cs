/*
 * Pages through a list of image tasks with horizontal swipes. A finished drag of at least 50 units
 * moves one picture, or raises an edge event when there is no picture that way. Setting Images
 * resets to the first picture. Show awaits the placeholder task and then the picture's task, and
 * drops the result if the index moved meanwhile. Nothing shows until the template supplies an
 * Image named "image".
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace Jalvabex.Sports.UI.Views.NewsPage.Detail
{
    /// <summary>
    /// Shows one picture of an album at a time: a swipe left or right moves to the next or
    /// previous one (Flick), a swipe past either end says so (FlickStart, FlickEnd), a tap is a
    /// Click. The default image shows while a picture is loading.
    /// </summary>
    public sealed class PicSwiping : Control
    {
        /// <summary>
        /// Minimum absolute horizontal drag for a swipe; shorter drags do nothing.
        /// </summary>
        private const double SwipeDistance = 50;

        private Image image;
        private int index;
        /// <summary>
        /// Each picture is a task, awaited only when that picture is shown.
        /// </summary>
        private IList<Task<ImageSource>> images = new List<Task<ImageSource>>();
        private Task<ImageSource> defaultImage;

        public event Action<int> Flick;
        public event Action FlickStart;
        public event Action FlickEnd;
        public event Action<int> Click;

        public PicSwiping()
        {
            DefaultStyleKey = typeof(PicSwiping);
            // Only horizontal translation is tracked, so the completed manipulation reports an X
            // drag.
            ManipulationMode = ManipulationModes.TranslateX;
            ManipulationCompleted += PicSwiping_ManipulationCompleted;
            Tapped += PicSwiping_Tapped;
        }

        public IList<Task<ImageSource>> Images
        {
            set
            {
                images = value;
                // A new list always starts at its first picture.
                index = 0;
                Show();
            }
        }

        public Task<ImageSource> DefaultImage
        {
            set
            {
                defaultImage = value;
                Show();
            }
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            image = GetTemplateChild("image") as Image;
            Show();
        }

        private void PicSwiping_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (Click != null)
            {
                Click(index);
            }
        }

        private void PicSwiping_ManipulationCompleted(object sender, ManipulationCompletedRoutedEventArgs e)
        {
            var distance = e.Cumulative.Translation.X;
            if (Math.Abs(distance) < SwipeDistance)
            {
                return;
            }
            // A negative X is a drag to the left and moves forward: from index 2, X = -80 gives 3
            // and X = 80 gives 1.
            var next = distance < 0 ? index + 1 : index - 1;
            if (next < 0)
            {
                if (FlickStart != null)
                {
                    FlickStart();
                }
                return;
            }
            // With an empty list, any swipe ends here or at the start check: a left drag gives 1
            // (FlickEnd) and a right drag gives -1 (FlickStart).
            if (next >= images.Count)
            {
                if (FlickEnd != null)
                {
                    FlickEnd();
                }
                return;
            }
            index = next;
            Show();
            if (Flick != null)
            {
                Flick(index);
            }
        }

        private async void Show()
        {
            // With no template yet, or an index past the list (e.g. an empty list), nothing is
            // shown.
            if (image == null || index >= images.Count)
            {
                return;
            }
            var shown = index;
            // When a placeholder is set, it replaces the previous picture first, so a slow load
            // never leaves the old picture on screen.
            if (defaultImage != null)
            {
                image.Source = await defaultImage;
            }
            var source = await images[shown];
            // A later swipe may have moved on while this picture loaded.
            if (shown == index)
            {
                image.Source = source;
            }
        }
    }
}
