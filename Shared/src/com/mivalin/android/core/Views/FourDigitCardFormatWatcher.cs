/*
 * Formats a card number field into groups of four digits joined by dashes. It keeps the first
 * sixteen digits, rebuilds the text, and writes it back only when it differs. A flag stops the
 * nested notification that the write causes.
 */
using System;
using System.Linq;
using Android.Text;
using Android.Widget;
using Java.Lang;

namespace com.mivalin.android.core.Views
{
    /// <summary>
    /// Keeps a card number as up to sixteen digits in groups of four: "1234-5678-9012-3456".
    /// </summary>
    public class FourDigitCardFormatWatcher : Java.Lang.Object, ITextWatcher
    {
        private readonly EditText editText;
        private bool formatting;

        public FourDigitCardFormatWatcher(EditText editText)
        {
            this.editText = editText;
        }

        public void AfterTextChanged(IEditable s)
        {
            if (formatting)
            {
                return;
            }
            var digits = new string(s.ToString().Where(char.IsDigit).Take(16).ToArray());
            // There are (length + 3) / 4 groups. Ten digits give three groups, "1234-5678-90", and
            // empty text gives none, so the result is "".
            var groups = Enumerable.Range(0, (digits.Length + 3) / 4)
                .Select(i => digits.Substring(i * 4, System.Math.Min(4, digits.Length - i * 4)));
            var formatted = string.Join("-", groups);
            if (formatted != s.ToString())
            {
                // Replace fires AfterTextChanged again, and that call returns at once because of
                // the flag.
                formatting = true;
                s.Replace(0, s.Length(), formatted);
                formatting = false;
            }
        }

        public void BeforeTextChanged(ICharSequence s, int start, int count, int after)
        {
        }

        public void OnTextChanged(ICharSequence s, int start, int before, int count)
        {
        }
    }
}
