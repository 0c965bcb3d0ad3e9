/*
 * Displays an animated image in WPF by animating a private integer FrameIndex dependency property
 * whose change callback swaps Source to the matching frame. Setting ExtendedSource runs
 * Initialize, which chooses between a GIF decoded from an application pack URI, a numbered PNG
 * sequence described by the file name, or a single static image. Both animated paths build a
 * forever-repeating Int32Animation over the frame indexes at ten frames per second.
 * StartAnimation, StopAnimation, Show and Hide attach or remove that animation, and StartAnimation
 * initializes on demand if Initialize has not yet run.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Controls;

using System.Text.RegularExpressions;


namespace Zenletia.VBUC.View
{
    public class AnimationImage : Image
    {
        /// <summary>
        /// Tells ChangingFrameIndex which frame store FrameIndex indexes into: the GIF decoder or
        /// the PNG list.
        /// </summary>
        private enum AnimationFormat
        {
            GIF,
            PNG
        }
        private GifBitmapDecoder _gifDecoder;
        private Int32Animation _animation;
        /// <summary>
        /// Set by every Initialize path. While it is false, StartAnimation calls Initialize first.
        /// </summary>
        private bool _isInitialized = false;

        /// <summary>
        /// Animation target only: the Int32Animation drives it from 0 to the last frame index, and
        /// the change callback renders each value.
        /// </summary>
        private static readonly DependencyProperty FrameIndexProperty =
            DependencyProperty.Register("FrameIndex", typeof(Int32), typeof(AnimationImage), new FrameworkPropertyMetadata(0,
            new PropertyChangedCallback(ChangingFrameIndex)));

        private AnimationFormat _currentFormat;
        private ReadOnlyCollection<BitmapImage> _pngFrames;

        private int FrameIndex
        {
            get
            {
                return (int)GetValue(FrameIndexProperty);
            }
            set
            {
                SetValue(FrameIndexProperty, value);
            }
        }

        /// <summary>
        /// Runs on each FrameIndex change. The new value is used directly as a frame index, so it
        /// must stay below the frame count of the store chosen by _currentFormat.
        /// </summary>
        private static void ChangingFrameIndex(DependencyObject obj, DependencyPropertyChangedEventArgs ev)
        {
            var animatedImage = obj as AnimationImage;
            if (animatedImage._currentFormat == AnimationFormat.GIF)
            {
                animatedImage.Source = animatedImage._gifDecoder.Frames[(int)ev.NewValue];
            }
            else
            {
                animatedImage.Source = animatedImage._pngFrames[(int)ev.NewValue];
            }
            
        }

        public static readonly DependencyProperty AutoStartProperty =
            DependencyProperty.Register("AutoStart", typeof(bool), typeof(AnimationImage),
            new UIPropertyMetadata(false, new PropertyChangedCallback(AutoStartPropertyChanged)));

        public bool AutoStart
        {
            get
            {
                return (bool)GetValue(AutoStartProperty);
            }
            set
            {
                SetValue(AutoStartProperty, value);
            }
        }

        /// <summary>
        /// Only a change to true starts the animation; switching to false leaves a running
        /// animation alone.
        /// </summary>
        private static void AutoStartPropertyChanged(DependencyObject sender,
           DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                (sender as AnimationImage).StartAnimation();
            }
        }
        public static readonly DependencyProperty ExtendedSourceProperty =
            DependencyProperty.Register("ExtendedSource", typeof(string), typeof(AnimationImage),
            new UIPropertyMetadata(string.Empty, new PropertyChangedCallback(ExtendedSourcePropertyChanged)));

        public string ExtendedSource
        {
            get
            {
                return (string)GetValue( ExtendedSourceProperty);
            }
            set
            {
                SetValue(ExtendedSourceProperty, value);
            }
        }

        /// <summary>
        /// Every new ExtendedSource value re-runs Initialize, replacing the frame store and the
        /// animation.
        /// </summary>
        private static void ExtendedSourcePropertyChanged(DependencyObject sender,
           DependencyPropertyChangedEventArgs e)
        {
            (sender as AnimationImage).Initialize();
        }

        private void Initialize()
        {
            var isGif = true;
            // An empty or null source skips both animated paths and reaches the static branch,
            // which clears Source.
            isGif = !string.IsNullOrEmpty(ExtendedSource);

            if (isGif)
            {
                var fileInfo = new FileInfo(ExtendedSource);
                isGif = fileInfo.Extension.ToUpperInvariant() == ".GIF";

                if (!isGif && fileInfo.Extension.ToUpperInvariant() == ".PNG")
                {
                    //try to obtain a sequence
                    Regex rx = new Regex(@"(.*\.anim\.)([0-9]+)[-_]([0-9]+)");
                    // For a source such as Resources/wait.anim.1-12.png, the groups are the prefix
                    // Resources/wait.anim., the start 1 and the end 12. A dash or an underscore
                    // may separate the numbers.
                    MatchCollection matches = rx.Matches(ExtendedSource);

                    //if a sequnce pattern was found
                    if (matches.Count == 1 && matches[0].Groups != null && matches[0].Groups.Count == 4)
                    {
                        var started = 0;
                        var ending = 0;

                        if (int.TryParse(matches[0].Groups[2].Value, out started) && int.TryParse(matches[0].Groups[3].Value, out ending))
                        {
                            // Counts both ends inclusive, in either direction: 3_7 and 7_3 each
                            // give 5 frames.
                            var totalFrames = Math.Abs(ending - started) + 1;
                            var frames = new List<BitmapImage>(totalFrames);
                            try
                            {
                                int step = 1;
                                if (started > ending)
                                {
                                    step = -1;
                                }
                                
                                var pathPattern = matches[0].Groups[1].Value + "{0}.png";

                                // Walks from start toward end with a step of plus or minus one and
                                // stops one past end, so 12_1 loads frames 12, 11, ... 1. Each
                                // path is the prefix, then the number, then .png, as a relative
                                // URI.
                                for (int i = started; i != ending + step; i = i + step)
                                {
                                    frames.Add(new BitmapImage(new Uri(string.Format(pathPattern, i), UriKind.Relative)));
                                }
                                _pngFrames = new ReadOnlyCollection<BitmapImage>(frames);

                                // The duration is totalFrames / 10 seconds, split into whole
                                // seconds plus the fraction as milliseconds. For example, 25
                                // frames give 2 s + 500 ms, which is one loop at ten frames per
                                // second.
                                _animation = new Int32Animation(0, totalFrames - 1, new System.Windows.Duration(new TimeSpan(0, 0, 0, totalFrames / 10, (int)(((totalFrames / 10d) - (totalFrames / 10)) * 1000))));
                                _animation.RepeatBehavior = RepeatBehavior.Forever;
                                _currentFormat = AnimationFormat.PNG;
                                _isInitialized = true;
                                if (AutoStart)
                                {
                                    StartAnimation();
                                }
                                // If AutoStart was false, this change fires
                                // AutoStartPropertyChanged, which starts the animation, so the
                                // sequence plays after initialization either way.
                                AutoStart = true;
                                return;
                            }
                            catch (Exception)
                            {
                                //image no found
                            }
                        }
                    }           
                }
            }

            // Reached for empty sources, extensions other than GIF or PNG, PNG names without the
            // sequence pattern, and sequences whose loading threw. Any running animation is
            // removed and AutoStart is reset.
            if (!isGif)
            {
                StopAnimation();
                _isInitialized = true;
                AutoStart = false;
                if (!string.IsNullOrEmpty(this.ExtendedSource))
                {
                    this.Source = new BitmapImage(new Uri(ExtendedSource, UriKind.Relative));
                }
                else
                {
                    this.Source = null;
                }
                
                return;
            }
            
            // Resolves ExtendedSource as an application pack resource, unlike the relative URIs
            // used for PNG and static images.
            _gifDecoder = new GifBitmapDecoder(new Uri("pack://application:,,,/" + ExtendedSource), BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.Default);
            // Uses the same ten-frames-per-second duration, computed from the decoder's frame
            // count.
            _animation = new Int32Animation(0, _gifDecoder.Frames.Count - 1, new System.Windows.Duration(new TimeSpan(0, 0, 0, _gifDecoder.Frames.Count / 10, (int)(((_gifDecoder.Frames.Count / 10d) - (_gifDecoder.Frames.Count / 10)) * 1000))));
            _animation.RepeatBehavior = RepeatBehavior.Forever;
            _currentFormat = AnimationFormat.GIF;
            _isInitialized = true;
            if (AutoStart)
            {
                StartAnimation();
            }
            AutoStart = true;
        }

        public void Show()
        {
            this.Visibility = Visibility.Visible;
            StartAnimation();
        }

        public void Hide()
        {
            this.Visibility = Visibility.Hidden;
            StopAnimation();
        }

        /// <summary>
        /// Initializing on demand means a call made before ExtendedSource has triggered Initialize
        /// still builds the frame state. The animation then drives FrameIndex and, through it,
        /// Source.
        /// </summary>
        public void StartAnimation()
        {
            if (!_isInitialized)
                Initialize();
            this.BeginAnimation(FrameIndexProperty, _animation);
        }

        /// <summary>
        /// Passing null removes the animation applied to FrameIndex.
        /// </summary>
        public void StopAnimation()
        {
            this.BeginAnimation(FrameIndexProperty, null);
        }
    }
}
