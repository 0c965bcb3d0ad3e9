using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Zenletia.VBUMShell.ViewModel;

namespace Zenletia.VBUC.View
{
    /// <summary>
    /// Interaction logic for ImageButtonInfo.xaml
    /// </summary>
    [DebuggerStepThrough]
    public partial class ImageButtonInfo : UserControl
    {
        public ImageButtonInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Default null. Like the other properties here except IsPressed, it has no change callback
        /// or extra setter logic.
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Text.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(ImageButtonInfo), new UIPropertyMetadata(null));

        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(ImageButtonInfo), new UIPropertyMetadata(null));

        static void hintImageOptionChanged(DependencyObject property, DependencyPropertyChangedEventArgs args)
        {
            var originControl = (ImageButtonInfo)property;
        }

        // Using a DependencyProperty as the backing store for HintImage.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty HintImageProperty =
            DependencyProperty.Register("HintImage", typeof(HintNotification), typeof(ImageButtonInfo), new UIPropertyMetadata(HintNotification.None));

        /// <summary>
        /// Defaults to HintNotification.None, for which HintEnumToPicConverter returns no image.
        /// </summary>
        public HintNotification HintImage
        {
            get { return (HintNotification)GetValue(HintImageProperty); }
            set { SetValue(HintImageProperty, value); }
        }

        // Using a DependencyProperty as the backing store for ImageSize.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ImageSizeProperty =
            DependencyProperty.Register("ImageSize", typeof(int), typeof(ImageButtonInfo), new UIPropertyMetadata(32));

        /// <summary>
        /// Default 32, paired with an OverlaySize default of 16.
        /// </summary>
        public int ImageSize
        {
            get { return (int)GetValue(ImageSizeProperty); }
            set { SetValue(ImageSizeProperty, value); }
        }

        // Using a DependencyProperty as the backing store for overlay picture size.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty OverlaySizeProperty =
            DependencyProperty.Register("OverlaySize", typeof(int), typeof(ImageButtonInfo), new UIPropertyMetadata(16));

        public int OverlaySize
        {
            get { return (int)GetValue(OverlaySizeProperty); }
            set { SetValue(OverlaySizeProperty, value); }
        }

        // Using a DependencyProperty as the backing store for ToolTip title.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ToolTipTitleProperty =
            DependencyProperty.Register("ToolTipTitle", typeof(string), typeof(ImageButtonInfo), new UIPropertyMetadata(null));

        public string ToolTipTitle
        {
            get { return (string)GetValue(ToolTipTitleProperty); }
            set { SetValue(ToolTipTitleProperty, value); }
        }

        // Using a DependencyProperty as the backing store for ToolTip text.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ToolTipTextProperty =
            DependencyProperty.Register("ToolTipText", typeof(string), typeof(ImageButtonInfo), new UIPropertyMetadata(null));

        public string ToolTipText
        {
            get { return (string)GetValue(ToolTipTextProperty); }
            set { SetValue(ToolTipTextProperty, value); }
        }
        public static readonly DependencyProperty DisplayToolTipProperty =
          DependencyProperty.Register("DisplayToolTip", typeof(bool), typeof(ImageButtonInfo), new UIPropertyMetadata(true));

        /// <summary>
        /// Defaults to true.
        /// </summary>
        public bool DisplayToolTip
        {
            get { return (bool)GetValue(DisplayToolTipProperty); }
            set { SetValue(DisplayToolTipProperty, value); }
        }


        // Using a DependencyProperty as the backing store for command.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(ImageButtonInfo), new UIPropertyMetadata(null));



        /// <summary>
        /// Stored only. Nothing in this class invokes the command or observes its CanExecute.
        /// </summary>
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }



        public static readonly DependencyProperty IsPressedProperty =
            DependencyProperty.Register("IsPressed", typeof(bool), typeof(ImageButtonInfo), new UIPropertyMetadata(false));

        /// <summary>
        /// The CLR setter focuses the inner button, so the focus happens only through this wrapper.
        /// Bindings and direct SetValue calls on IsPressedProperty store the value without
        /// focusing.
        /// </summary>
        public bool IsPressed
        {
            get { return (bool)GetValue(IsPressedProperty); }
            set
            {
                SetValue(IsPressedProperty, value);
                // Setting false leaves focus where it is.
                if (value)
                {
                    innerBtn.Focus();
                }
            }
        }
    }
}
