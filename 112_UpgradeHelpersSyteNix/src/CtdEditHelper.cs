/*
 * Holds one number in a masked text box and shows it as either a date or a time of day. In date
 * mode the number is a whole-day serial from DateTime.ToOADate; in Format_HHMMSS mode it is
 * seconds since midnight, shown as hours and minutes. The Date, Time, Minutes, Value and Text
 * setters each store the number in several fields, and all but Time then redraw the box through
 * DateFormat or MinutesFormat. When focus leaves the box with a complete mask, its text goes back
 * through the Text setter, so user input is parsed and redrawn there. Changing FormatType,
 * MonthFormat, LongYear or MilitaryTime takes effect only at the next redraw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UpgradeHelpers.SyteNix
{
    public partial class CtdEditHelper : UserControl
    {
        /// <summary>
        /// Every setter leaves date, time and value holding the same number, with minutes equal to
        /// that number divided by 60 and truncated (the Minutes setter stores minutes and
        /// multiplies by 60 for the rest).
        /// </summary>
        private int minutes;
        private long time;
        private long date;
        private long value;
        private bool militaryTime;
        private bool longYear;
        private FormatTypeEnum formatType;
        private MonthFormatEnum monthFormat;

        public CtdEditHelper()
        {
            // Must come first, because MaskedTextBox is created inside InitializeComponent;
            // subscribing to Leave before that would throw NullReferenceException.
            InitializeComponent();

            MaskedTextBox.Leave += OnleaveMaskedTextBox;
        }

        private void OnleaveMaskedTextBox(object sender, EventArgs e)
        {
            // With an incomplete mask the typed text stays in the box as it is, and the stored
            // number is not updated.
            if( MaskedTextBox.MaskCompleted )
            {
                // Passing the box's own text through the Text setter parses it and writes it back
                // in the configured layout.
                Text = MaskedTextBox.Text;
            }
        }

        /// <summary>
        /// Forwards to the inner box, so the UserControl's own background is left as it is.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return MaskedTextBox.BackColor;
            }

            set
            {
                MaskedTextBox.BackColor = value;
            }
        }

        public string DataField { get; set; }

        public long Date
        {
            get
            {
                return date;
            }
            set
            {
                this.value = value;
                date = value;
                // Convert.ToInt32 throws OverflowException for values outside the int range. A
                // serial of 45000 gives 750 minutes.
                minutes = Convert.ToInt32(value) / 60;
                time = value;
                // Redraws only in a date mode; in Format_HHMMSS, DateFormat does nothing.
                DateFormat();
            }
        }

        public int CaretPosition()
        {
            // This is a character index into the inner box's text, counted from 0.
            return MaskedTextBox.SelectionStart;
        }

        public long CurrentTime()
        {
            long tempTime = 0;
            // The time of day in seconds since midnight, the unit the Time, Minutes and Text
            // setters keep, without the fraction of a second.
            Time = tempTime = (long)System.DateTime.Now.TimeOfDay.TotalSeconds;
            return tempTime;
        }

        public long CurrentDate()
        {
            long tempDate = 0;
            // Today's serial, taken at midnight so that the time of day does not round it. The
            // assignment to Date also redraws the box.
            Date = tempDate = Convert.ToInt64(System.DateTime.Today.ToOADate()); ;
            return tempDate;
        }

        private void DateFormat()
        {
            // A serial of 0 or below, or time mode, leaves the box text unchanged.
            if (date > 0 && FormatType != FormatTypeEnum.Format_HHMMSS)
            {
                // FromOADate throws ArgumentException for serials outside the range DateTime can
                // hold.
                System.DateTime dt = System.DateTime.FromOADate(date);

                if (FormatType == FormatTypeEnum.Format_DDMMYY)
                {
                    // Numeric uses "MM", Long the full month name ("MMMM") and any other value the
                    // abbreviated name ("MMM"). Month names come from the current culture, and the
                    // parts are always separated by spaces.
                    if (MonthFormat == MonthFormatEnum.Numeric)
                    {
                        if (LongYear)
                        {
                            MaskedTextBox.Text = dt.ToString("dd MM yyyy");
                        }
                        else
                        {
                            MaskedTextBox.Text = dt.ToString("dd MM yy");
                        }
                    }
                    else if (MonthFormat == MonthFormatEnum.Long)
                    {
                        if (LongYear)
                        {
                            MaskedTextBox.Text = dt.ToString("dd MMMM yyyy");
                        }
                        else
                        {
                            MaskedTextBox.Text = dt.ToString("dd MMMM yy");
                        }
                    }
                    else
                    {
                        if (LongYear)
                        {
                            MaskedTextBox.Text = dt.ToString("dd MMM yyyy");
                        }
                        else
                        {
                            MaskedTextBox.Text = dt.ToString("dd MMM yy");
                        }
                    }
                }
                else if (FormatType == FormatTypeEnum.Format_YYMMDD)
                {
                    if (MonthFormat == MonthFormatEnum.Numeric)
                    {
                        if (LongYear)
                        {
                            MaskedTextBox.Text = dt.ToString("yyyy MM dd");
                        }
                        else
                        {
                            MaskedTextBox.Text = dt.ToString("yy MM dd");
                        }
                    }
                    else if (MonthFormat == MonthFormatEnum.Long)
                    {
                        if (LongYear)
                        {
                            MaskedTextBox.Text = dt.ToString("yyyy MMMM dd");
                        }
                        else
                        {
                            MaskedTextBox.Text = dt.ToString("yy MMMM dd");
                        }
                    }
                    else
                    {
                        if (LongYear)
                        {
                            MaskedTextBox.Text = dt.ToString("yyyy MMM dd");
                        }
                        else
                        {
                            MaskedTextBox.Text = dt.ToString("yy MMM dd");
                        }
                    }
                }
                else
                {
                    if (MonthFormat == MonthFormatEnum.Numeric)
                    {
                        if (LongYear)
                        {
                            MaskedTextBox.Text = dt.ToString("MM dd yyyy");
                        }
                        else
                        {
                            MaskedTextBox.Text = dt.ToString("MM dd yy");
                        }
                    }
                    else if (MonthFormat == MonthFormatEnum.Long)
                    {
                        if (LongYear)
                        {
                            MaskedTextBox.Text = dt.ToString("MMMM dd yyyy");
                        }
                        else
                        {
                            MaskedTextBox.Text = dt.ToString("MMMM dd yy");
                        }
                    }
                    else
                    {
                        if (LongYear)
                        {
                            MaskedTextBox.Text = dt.ToString("MMM dd yyyy");
                        }
                        else
                        {
                            MaskedTextBox.Text = dt.ToString("MMM dd yy");
                        }
                    }
                }
            }
        }

        private void MinutesFormat()
        {
            // Zero minutes leaves the box unchanged, so midnight is never drawn.
            if (minutes > 0 && FormatType == FormatTypeEnum.Format_HHMMSS)
            {
                System.DateTime dt = new System.DateTime();
                // Starting from the default DateTime keeps only the time of day. For example, 810
                // minutes gives 13:30, and 1500 minutes wraps past one day and shows 01:00.
                dt = dt.AddMinutes(minutes);

                if (MilitaryTime)
                {
                    MaskedTextBox.Text = dt.ToString("HH:mm");
                }
                else
                {
                    // The 12-hour form has no AM/PM marker, so 810 minutes shows as 01:30.
                    MaskedTextBox.Text = dt.ToString("hh:mm");
                }
            }
        }

        [Category("Appereance"), Description("Gets or sets the input format to use"), Browsable(true)]
        [DefaultValue(typeof(FormatTypeEnum), "Format_MMDDYY")]
        public FormatTypeEnum FormatType
        {
            get
            {
                return formatType;
            }
            set
            {
                formatType = value;
            }
        }

        public bool IncludeAmPm { get; set; }

        [Category("Appereance"), Description("Specifies whether a time value will be displayed in long year."), Browsable(true), DefaultValue(typeof(bool), "False")]
        public bool LongYear
        {
            get
            {
                return longYear;
            }
            set
            {
                longYear = value;
            }
        }

        [Category("Appereance"), Description("Gets or sets the input mask to use"), Browsable(true)]

        public string Mask
        {
            get
            {
                return MaskedTextBox.Mask;
            }
            set
            {
                // The mask decides MaskCompleted, which gates both the Text setter and the Leave
                // handler.
                MaskedTextBox.Mask = value;
            }
        }

        [Category("Appereance"), Description("Gets or sets the month format input to use"), Browsable(true)]
        [DefaultValue(typeof(FormatTypeEnum), "Numeric")]
        public MonthFormatEnum MonthFormat 
        { 
            get
            {
                return monthFormat;
            }

            set
            {
                monthFormat = value;
            }
        }

        [Category("Appereance"), Description("Specifies whether a time value will be displayed in military time.")]
        [Browsable(true), DefaultValue(typeof(bool), "False")]
        public bool MilitaryTime
        {
            get
            {
                return militaryTime;
            }
            set
            {
                militaryTime = value;
            }
        }

        public int Minutes
        {
            get
            {
                return minutes;
            }
            set
            {
                minutes = value;
                this.value = value * 60;
                date = value * 60;
                time = value * 60;
                MinutesFormat();
            }
        }

        private string monthNames = "January,February,March,April,May,June,July,August,September,October,November,December";

        [Category("Appereance"), Description("Gets or sets the input month format to use")]
        [Browsable(true), DefaultValue("January,February,March,April,May,June,July,August,September,October,November,December")]
        public string MonthNames
        {
            get
            {
                return monthNames;
            }

            set
            {
                // Null or empty input is ignored, and the previous names stay.
                if (!string.IsNullOrEmpty(value))
                {
                    // IsMatch finds the pattern anywhere in the string, so any value with two
                    // letter runs joined by a comma is accepted, such as "a,b". A single name with
                    // no comma is rejected silently.
                    if (new System.Text.RegularExpressions.Regex("(([a-zA-Z]+,)+)[a-zA-Z]+").IsMatch(value))
                    {
                        monthNames = value;
                    }
                }
            }
        }

        public bool SpinButton { get; set; }

        /// <summary>
        /// The first three members choose the order of day, month and year in DateFormat.
        /// Format_HHMMSS switches Text, Value and Minutes to time-of-day handling.
        /// </summary>
        public enum FormatTypeEnum
        {
            Format_MMDDYY,
            Format_DDMMYY,
            Format_YYMMDD,
            Format_HHMMSS
        }

        public enum MonthFormatEnum
        {
            Numeric,
            Long,
            Short
        }

        /// <summary>
        /// Declared without override, these members hide Control's TabIndex, TabStop and Tag. Code
        /// that holds this control as a Control reaches the UserControl's own members, not the
        /// inner box's.
        /// </summary>
        public int TabIndex
        {
            get
            {
                return MaskedTextBox.TabIndex;
            }
            set
            {
                MaskedTextBox.TabIndex = value;
            }
        }

        public bool TabStop
        {
            get
            {
                return MaskedTextBox.TabStop;
            }
            set
            {
                MaskedTextBox.TabStop = value;
            }
        }

        [Bindable( true )]
        [EditorBrowsable( EditorBrowsableState.Always )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        [Category( "Appereance" )]
        [Description( "The text displayed by the control." )]
        [Browsable( true )]
        public override string Text
        {
            get
            {
                // Returns whatever the box shows, whether formatted by the control or typed but
                // not yet committed.
                return MaskedTextBox.Text;
            }
            set
            {
                // The check is on the box's current mask state, not on the incoming string. When
                // it fails, or the value is blank, the assignment is dropped without an error.
                if (MaskedTextBox.MaskCompleted && !string.IsNullOrWhiteSpace(value))
                {
          
                    long tempValue;

                    if (FormatType != FormatTypeEnum.Format_HHMMSS)
                    {
                        // Parsing follows the current culture and throws FormatException on text
                        // it cannot read. The time of day is dropped, so an afternoon time such as
                        // 45000.75 stays day 45000.
                        DateTime tempDate = Convert.ToDateTime(value);
                        tempValue = Convert.ToInt64(tempDate.Date.ToOADate());
                        date = tempValue;
                        // Minutes follow the same divide-by-60 rule as the other setters, applied
                        // to the day serial.
                        minutes = Convert.ToInt32(tempValue) / 60;
                        time = tempValue;
                        this.value = tempValue;

                        // Redraws in the configured layout, so "3/15/2023"-style input is replaced
                        // by the formatted form.
                        DateFormat();
                    }
                    else
                    {
                        // Only the first two colon-separated parts are read, and seconds are
                        // ignored. For example, "13:30" gives 13*60+30 = 810 minutes and 48600
                        // seconds. Text with no colon throws IndexOutOfRangeException, and a
                        // non-numeric part throws FormatException.
                        string[] splitTime = value.Split(new char[] { ':' });
                        int totalMins = Convert.ToInt32(splitTime[0]) * 60 + Convert.ToInt32(splitTime[1]);

                        time = totalMins * 60;
                        date = totalMins * 60;
                        minutes = totalMins;
                        this.value = totalMins * 60;

                        MinutesFormat();
                    }
                }
            }
        }

        public long Time
        {
            get
            {
                return time;
            }
            set
            {
                // Unlike Date, Value and Minutes, this setter does not redraw the box. For
                // example, 48600 seconds gives 810 minutes.
                this.value = value;
                time = value;
                date = value;
                minutes = Convert.ToInt32(value) / 60;
            }
        }

        public object Tag
        {
            get
            {
                return MaskedTextBox.Tag;
            }
            set
            {
                MaskedTextBox.Tag = value;
            }
        }

        public long Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
                time = value;
                date = value;
                minutes = Convert.ToInt32(value) / 60;

                // The redraw follows the current FormatType. For example, Value = 48600 in
                // Format_HHMMSS sets minutes to 810 and shows 13:30.
                if (FormatType != FormatTypeEnum.Format_HHMMSS)
                {
                    DateFormat();
                }
                else
                {
                    MinutesFormat();
                }
            }
        }
    }
}
