/*
 * A text box for a time span typed as HH:mm-HH:mm (11 characters), optionally followed by one more
 * character when MaxLength is 12. Most characters other than digits, ':' and '-' are swallowed and
 * reported through KeyRejected. While the user types at the end, OnTextChanged inserts the ':' and
 * '-' separators and pads partial input. On leaving the box, Check24 replaces hours above 23 and
 * minutes above 59 with 00. Period reads the first 11 characters as a Zeitraum or writes one back
 * through the time mask.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Jalbeno.Framework.Extensions;
using Jalbeno.Framework.Tools;

namespace Jalbeno.Framework.Forms.Controls
{
    public class PeriodMask : TextBox
    {
        [Category("Behavior")]
        [Description("Occurs whenever a KeyDown event is suppressed.")]
        public event EventHandler<KeyRejectedEventArgs> KeyRejected;

        /// <summary>
        /// The text as it was after the last handled change. OnTextChanged compares against it to
        /// tell typing at the end apart from other edits, and clears it when it does not begin with
        /// a digit.
        /// </summary>
        private string m_oldtext = string.Empty;
        /// <summary>
        /// Kept so KeyRejected can report a Keys value, and so Delete and Backspace skip the
        /// trailing zero padding at length 10.
        /// </summary>
        private Keys m_lastKeyDown = Keys.None;

        private const string HOUR00 = "00";
        private const int INT23 = 23;
        private const int INT59 = 59;

        private IContainer components;

        public PeriodMask()
        {
            InitializeComponent();
            MaxLength = 11;
            AutoCompleteMinutes = true;
        }

        [DefaultValue(11)]
        public override int MaxLength
        {
            get { return base.MaxLength; }
            set
            {
                // Only 11 (the bare span) or 12 (the span plus one trailing character) are
                // accepted. Any other value is ignored and the old limit stays.
                if ((value == 11) || (value == 12))
                {
                    base.MaxLength = value;
                }
            }
        }

        [DefaultValue(true)]
        public bool AutoCompleteMinutes { get; set; }

        /// <summary>
        /// Handles the lengths a partly typed or complete entry can have: 3 (":mm" or "HH:"), 6 (a
        /// time with a leading or trailing '-'), 11 (the full span) and 12 (the span plus one extra
        /// character, set aside and re-appended). Other lengths come back unchanged.
        /// </summary>
        private string Check24(string editValue)
        {
            if (string.IsNullOrEmpty(editValue))
            {
                return editValue;
            }

            string lastquote = string.Empty;
            string firstquote = string.Empty;
            string angeZeit = string.Empty;

            int iLenWert = editValue.Length;

            switch (iLenWert)
            {
                case 3:
                {
                    if (editValue.StartsWith(":"))
                    {
                        firstquote = editValue.Left(1);
                        int iMinuten;
                        if (Int32.TryParse(editValue.Right(2), out iMinuten))
                        {
                            // Example: ":75" becomes ":00", while ":45" is kept.
                            angeZeit = iMinuten > INT59 ? HOUR00 : editValue.Right(2);
                            editValue = firstquote + angeZeit;
                        }
                    }

                    if (!editValue.EndsWith(":"))
                    {
                        return editValue;
                    }
                    lastquote = editValue.Right(1);

                    int iStunden;
                    if (Int32.TryParse(editValue.Left(2), out iStunden))
                    {
                        // Example: "25:" becomes "00:".
                        angeZeit = iStunden > INT23 ? HOUR00 : editValue.Left(2);
                        editValue = angeZeit + lastquote;
                    }

                    return editValue;
                }

                case 6:
                {
                    // The dash is cut off and re-attached after clamping. For example, "-25:70" is
                    // clamped as "25:70" and returns "-00:00".
                    if (editValue.StartsWith("-"))
                    {
                        firstquote = editValue.Left(1);
                        editValue = editValue.Right(5);
                    }

                    if (editValue.EndsWith("-"))
                    {
                        lastquote = editValue.Right(1);
                        editValue = editValue.Left(5);
                    }

                    int iStunden;
                    if (Int32.TryParse(editValue.Left(2), out iStunden))
                    {
                        angeZeit = iStunden > INT23 ? "00:" : editValue.Left(2) + ":";
                    }

                    int iMinuten;
                    if (Int32.TryParse(editValue.Right(2), out iMinuten))
                    {
                        angeZeit += iMinuten > INT59 ? HOUR00 : editValue.Right(2);
                    }

                    return firstquote + angeZeit + lastquote;
                }

                case 12:
                {
                    lastquote = editValue.Right(1);
                    editValue = editValue.Left(11);
                    break;
                }
            }

            if (editValue.Length == 11)
            {
                var times = editValue.Split('-');
                // Anything that does not split into exactly two times on '-' is left as typed.
                if (times.Length != 2)
                {
                    return editValue + lastquote;
                }

                IList<string> angeStunde = new List<string>();
                IList<string> angeMinute = new List<string>();

                foreach (var time in times)
                {
                    int iStunden;
                    if (Int32.TryParse(time.Left(2), out iStunden))
                    {
                        angeStunde.Add(iStunden > INT23 ? HOUR00 : time.Left(2));
                    }
                    else
                    {
                        return editValue + lastquote;
                    }

                    int iMinuten;
                    if (Int32.TryParse(time.Right(2), out iMinuten))
                    {
                        angeMinute.Add(iMinuten > INT59 ? HOUR00 : time.Right(2));
                    }
                    else
                    {
                        return editValue + lastquote;
                    }
                }

                // Example: "25:10-08:75" becomes "00:10-08:00". The separators are rebuilt rather
                // than copied.
                return angeStunde[0] + ":" + angeMinute[0] + "-" + angeStunde[1] + ":" + angeMinute[1] + lastquote;
            }

            return editValue;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Stored before anything else, so OnKeyPress and OnTextChanged for the same key see
            // it. Ctrl+A selects the whole span.
            m_lastKeyDown = e.KeyCode;
            if (e.KeyCode == Keys.A && e.Modifiers == Keys.Control)
            {
                this.SelectAll();
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Allows only digits, ':', '-' and control keys. At exactly 11 characters the filter
            // is off, so with MaxLength 12 any twelfth character can be typed.
            if ((char.IsControl(e.KeyChar) == false) && (char.IsDigit(e.KeyChar) == false) && (e.KeyChar != ':') && (e.KeyChar != '-') &&
                this.Text.Length != 11)
            {
                e.Handled = true;
                // The reported key is the KeyDown code, e.g. Keys.A for both 'a' and 'A'.
                OnKeyRejected(new KeyRejectedEventArgs(m_lastKeyDown));
            }
            base.OnKeyPress(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        ///     Gibt den Zeitraum des in der Textbox eingebenen Gültigkeitszeitraum als Zeitraum Struktur zurück, falls die
        ///     Eingabe korrekt ist.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Zeitraum? Period
        {
            get
            {
                string editValue = Text;
                // Anything shorter than a full span yields null. A twelfth character is dropped
                // before ts_DateTime.GetTimes parses the rest.
                if (editValue.Length >= 11)
                {
                    return ts_DateTime.GetTimes(editValue.Left(11));
                }

                return null;
            }
            set
            {
                if (value.HasValue)
                {
                    Text = value.Value.ToString(ts_TimeFormat.TimeMask);
                }
                else
                {
                    Text = string.Empty;
                }
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                // Outside design mode OnTextChanged is called again explicitly. The formatting
                // logic and TextChanged subscribers therefore run on every assignment, even one
                // that leaves the text unchanged, and base.Text may already have raised the event
                // once when the value differs.
                base.Text = value;
                if (!DesignMode)
                {
                    OnTextChanged(new EventArgs());
                }
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            // Out-of-range hours and minutes are corrected only when focus leaves, not while
            // typing.
            Text = Check24(Text);
            base.OnLeave(e);
        }

        /// <summary>
        /// Compares Text with m_oldtext and the caret position. Assigning Text inside this method
        /// re-enters it, and by then m_oldtext already equals the new text. The nested call
        /// therefore finds no growth and, if the caret is not at the end, moves it there.
        /// base.OnTextChanged runs last in each call, after the reshaping.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            // An empty box, or one starting with '-', has no time to extend, so the history is
            // cleared.
            if ((Text.Length == 0) || (Text.StartsWith("-")))
            {
                m_oldtext = string.Empty;
            }
            else
            {
                if ((m_oldtext.Length > 0) && (char.IsDigit(m_oldtext.First()) == false))
                {
                    m_oldtext = string.Empty;
                }

                if ((Text.Length > m_oldtext.Length) && (this.SelectionStart == Text.Length) && (char.IsDigit(Text.Last())))
                {
                    // At 3 or 9 characters, an hour typed without a colon is split. For example,
                    // "123" becomes "12:3" and "12:34-567" becomes "12:34-56:7".
                    if ((Text.Length == 3) || (Text.Length == 9))
                    {
                        if (Text.EndsWith(":") == false)
                        {
                            m_oldtext = Text.Insert(Text.Length - 1, ":");
                            if (Text.Length <= 6)
                            {
                                m_oldtext = ts_String.ExtendInputTime(m_oldtext, AutoCompleteMinutes);
                            }
                            else
                            {
                                string temp = ts_String.ExtendInputTime(m_oldtext.Substring(6), AutoCompleteMinutes);
                                m_oldtext = Text.Substring(0, 6) + temp;
                            }

                            Text = m_oldtext;
                        }
                    }
                    // A sixth digit starts the second time, e.g. "12:345" becomes "12:34-5".
                    if ((Text.Length == 6) && Text.EndsWith("-") == false)
                    {
                        m_oldtext = Text.Insert(Text.Length - 1, "-");
                        Text = m_oldtext;
                    }
                    // Only the time being typed is passed to ExtendInputTime. For the second time,
                    // the first six characters "HH:mm-" are kept as they are.
                    if (Text.Length <= 6)
                    {
                        m_oldtext = ts_String.ExtendInputTime(Text, AutoCompleteMinutes);
                    }
                    else
                    {
                        string temp = ts_String.ExtendInputTime(Text.Substring(6), AutoCompleteMinutes);
                        m_oldtext = Text.Substring(0, 6) + temp;
                    }

                    Text = m_oldtext;
                }
                else if (this.SelectionStart == Text.Length)
                {
                    // A doubled separator typed at the end is dropped, e.g. "12::" becomes "12:".
                    if (Text.EndsWith("::") || Text.EndsWith("--"))
                    {
                        m_oldtext = Text.Remove(Text.Length - 1);
                        Text = m_oldtext;
                    }
                    else if (Text.Length == 4 && Text.Length >= m_oldtext.Length && Text.EndsWith("-"))
                    {
                        // A dash typed after "HH:" fills in the minutes, e.g. "12:" followed by
                        // '-' gives "12:00-".
                        m_oldtext += "00-";
                        Text = m_oldtext;
                        Select(Text.Length, 0);
                    }
                    else if (Text.Length == 5 && Text.Length >= m_oldtext.Length)
                    {
                        if (Text.EndsWith("-"))
                        {
                            // Klammert den Fall ab "16:25-1"
                            char letzteZifferMinuten = Text[3];
                            // A single minute digit is padded. Above 5 it is treated as the units
                            // digit, so "12:7-" becomes "12:07-". Otherwise it is treated as the
                            // tens digit, so "12:5-" after "12:5" becomes "12:50-".
                            if (Convert.ToInt32(letzteZifferMinuten.ToString()) > 5)
                            {
                                m_oldtext = Text.Substring(0, 3) + "0" + letzteZifferMinuten + "-";
                            }
                            else
                            {
                                m_oldtext += "0-";
                            }
                        }
                        else
                        {
                            m_oldtext += "-";
                        }
                        Text = m_oldtext;
                        Select(Text.Length, 0);
                    }
                    else if (Text.Length == 9 && Text.Length == m_oldtext.Length)
                    {
                        // The second time's minutes are prefilled with 00 and selected, so the
                        // next digits replace them.
                        m_oldtext += HOUR00;
                        Text = m_oldtext;
                        Select(9, 2);
                    }
                    else if (Text.Length == 10 && char.IsDigit(Text.Last()) && m_lastKeyDown != Keys.Delete && m_lastKeyDown != Keys.Back)
                    {
                        // A trailing 0 is added and selected, e.g. "12:00-13:4" becomes
                        // "12:00-13:40" with only the 0 selected. This is skipped after Delete or
                        // Backspace, so removing characters is not undone.
                        m_oldtext = Text + "0";
                        Text = m_oldtext;
                        Select(10, 1);
                    }
                    m_oldtext = Text;
                }
                else if (m_oldtext == Text)
                {
                    // The text is unchanged but the caret is not at the end. This is the path that
                    // moves the caret to the end after the nested assignments above.
                    Select(Text.Length, 0);
                }
                else
                {
                    m_oldtext = Text;
                }
            }

            base.OnTextChanged(e);
        }

        protected virtual void OnKeyRejected(KeyRejectedEventArgs e)
        {
            // The delegate is copied first, so an unsubscribe between the null check and the call
            // cannot leave it null.
            var handler = KeyRejected;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }

    /// <summary>
    /// Event data for KeyRejected, holding the KeyDown code of the key whose character was
    /// suppressed.
    /// </summary>
    public class KeyRejectedEventArgs : EventArgs
    {
        private readonly Keys m_key;

        [ReadOnly(true)]
        public Keys Key
        {
            get { return m_key; }
        }

        public KeyRejectedEventArgs(Keys key)
        {
            m_key = key;
        }

        public override string ToString()
        {
            return string.Format("Rejected Key: {0}", Key);
        }
    }
}
