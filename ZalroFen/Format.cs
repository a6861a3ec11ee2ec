using System;
using System.Windows.Forms;

namespace ZalroFen
{
    internal abstract class Format
    {
        public static string FormatTimeSpan(double totalSeconds)
        {
            int intSeconds = (int)Math.Floor(totalSeconds);
            // The fraction is truncated, not rounded, so 1.9996 seconds shows as 1.999.
            int intMilliseconds = (int)Math.Floor((totalSeconds - intSeconds) * 1000);
            int minutes;
            int hours;

            // The shortest form is chosen: under a minute gives "s.mmm", under an hour "m:ss.mmm",
            // otherwise "h:mm:ss.mmm". For example, 3725.5 gives "1:02:05.500".
            if (intSeconds > 59)
            {
                // The subtraction before dividing makes the division exact; this equals intSeconds
                // / 60 for non-negative input.
                minutes = (int)Math.Floor((intSeconds - (intSeconds % 60)) / 60.0);
                intSeconds = intSeconds % 60;

                if (minutes > 59)
                {
                    hours = (int)Math.Floor((minutes - (minutes % 60)) / 60.0);
                    minutes = minutes % 60;
                    return (String.Format("{0}:{1:00}:{2:00}.{3:000}", hours, minutes, intSeconds, intMilliseconds));
                }
                else
                {
                    return (String.Format("{0}:{1:00}.{2:000}", minutes, intSeconds, intMilliseconds));
                }
            }
            else
            {
                return (String.Format("{0}.{1:000}", intSeconds, intMilliseconds));
            }
        }
    }

    /// <summary>
    /// Use with a Windows Forms Combo box control to associate a data
    /// value with the (display) text item in the list instead of simply using
    /// the (display) text item in the list.  Allows for sorting of items
    /// by keeping in natural sorting format in collection (i.e. null value
    /// causes problems with a list containing (Empty)).
    /// </summary>
    internal class ComboItem
    {
        private object _value;
        private string _text;

        public ComboItem(object value, string text)
        {
            _value = value; _text = text;
        }

        /// <summary>
        /// Get the data value associated with this item.
        /// </summary>
        public object Value
        {
            get { return (_value); }
        }

        /// <summary>
        /// Controls display ToString, so the text appears in the list and sorting while Value stays
        /// hidden.
        /// </summary>
        public override string ToString()
        {
            return (_text);
        }

        /// <summary>
        /// Gets the data value associated with the selected combo box item.
        /// </summary>
        public static object GetValue(ComboBox combo)
        {
            // Plain items that are not ComboItem are returned as they are, and null is returned
            // when nothing is selected.
            if (combo.SelectedItem is ComboItem)
                return (((ComboItem)combo.SelectedItem).Value);
            else
                return (combo.SelectedItem);
        }
    }

}
