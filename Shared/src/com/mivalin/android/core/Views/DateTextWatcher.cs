/*
 * Formats a card expiry field as "MM/YY" while the user types. It flags the field with the alert
 * icon when the month is out of range or the date is over. AfterTextChanged keeps only the digits,
 * rewrites the text when the formatted form differs, and then sets or clears the error from
 * isValid.
 */
using System;
using System.Globalization;
using System.Linq;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Widget;
using Java.Lang;
using Shared;

namespace com.mivalin.android.core.Views
{
    /// <summary>
    /// Keeps a card expiry as "MM/YY" and marks the field with the alert icon while the month is
    /// not 01-12, or the complete date has passed.
    /// </summary>
    public class DateTextWatcher : Java.Lang.Object, ITextWatcher
    {
        private readonly EditText editText;
        private readonly Drawable alertIcon;
        private bool formatting;

        public DateTextWatcher(EditText editText, Drawable alertIcon)
        {
            this.editText = editText;
            this.alertIcon = alertIcon;
        }

        public void AfterTextChanged(IEditable s)
        {
            if (formatting)
            {
                return;
            }
            // At most four digits are kept; for example "1a2/345" gives "1234", which becomes
            // "12/34".
            var digits = new string(s.ToString().Where(char.IsDigit).Take(4).ToArray());
            // The slash appears only once a third digit exists: "123" gives "12/3", while "12"
            // stays without a slash.
            var formatted = digits.Length > 2 ? digits.Substring(0, 2) + "/" + digits.Substring(2) : digits;
            if (formatted != s.ToString())
            {
                // Replace notifies this watcher again, and the flag makes that nested call return
                // at once instead of formatting twice.
                formatting = true;
                s.Replace(0, s.Length(), formatted);
                formatting = false;
            }
            editText.SetError(isValid(formatted) ? null : LanguageUtils.LocalizedString("invalidExpDate"), alertIcon);
        }

        private static bool isValid(string date)
        {
            // With fewer than two characters, including empty text, no error is shown while
            // typing.
            if (date.Length < 2)
            {
                return true;
            }
            int month = int.Parse(date.Substring(0, 2), CultureInfo.InvariantCulture);
            if (month < 1 || month > 12)
            {
                return false;
            }
            if (date.Length < 5)
            {
                return true;
            }
            // The year is read as 2000 plus YY, and the card counts as valid until the first day
            // of the month after MM. For month 12, AddMonths rolls over into the next year.
            var firstDayAfter = new DateTime(2000 + int.Parse(date.Substring(3, 2), CultureInfo.InvariantCulture), month, 1).AddMonths(1);
            return firstDayAfter > DateTime.Today;
        }

        public void BeforeTextChanged(ICharSequence s, int start, int count, int after)
        {
        }

        public void OnTextChanged(ICharSequence s, int start, int before, int count)
        {
        }
    }
}
