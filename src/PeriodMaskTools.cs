/*
 * Applies PeriodMask's typing rules without a control. GetNewText takes the current text, caret
 * and previous text as a TextSettings, applies the same separator insertion and padding, and
 * returns the same instance with Text, OldText and the intended selection updated. The caller
 * applies the result to a text box, if any, and must pass the returned OldText back on the next
 * call. TextSettings is a mutable holder whose equality compares all four properties.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Jalbeno.Framework.Tools;

namespace Jalbeno.Framework.Forms.Controls
{
    public static class PeriodMaskTools
    {
        /// <summary>
        /// Unlike PeriodMask.OnTextChanged, assigning text.Text here triggers nothing, so the final
        /// block does the caret move the control gets from its nested call. Text and OldText must
        /// not be null, and an empty OldText is the starting state.
        /// </summary>
        public static TextSettings GetNewText(TextSettings text, Keys lastKeyDown, bool autoCompleteMinutes)
        {
            if ((text.Text.Length == 0) || (text.Text.StartsWith("-")))
            {
                text.OldText = string.Empty;
            }
            else
            {
                if ((text.OldText.Length > 0) && (char.IsDigit(text.OldText.First()) == false))
                {
                    text.OldText = string.Empty;
                }

                // A digit was typed at the end. The text is reshaped as in PeriodMask, e.g. "123"
                // becomes "12:3" and "12:345" becomes "12:34-5".
                if ((text.Text.Length > text.OldText.Length) && (text.SelectionStart == text.Text.Length) && (char.IsDigit(text.Text.Last())))
                {
                    if ((text.Text.Length == 3) || (text.Text.Length == 9))
                    {
                        if (text.Text.EndsWith(":") == false)
                        {
                            text.OldText = text.Text.Insert(text.Text.Length - 1, ":");
                            if (text.Text.Length <= 6)
                            {
                                text.OldText = ts_String.ExtendInputTime(text.OldText, autoCompleteMinutes);
                            }
                            else
                            {
                                string temp = ts_String.ExtendInputTime(text.OldText.Substring(6), autoCompleteMinutes);
                                text.OldText = text.Text.Substring(0, 6) + temp;
                            }

                            text.Text = text.OldText;
                        }
                    }
                    if ((text.Text.Length == 6) && text.Text.EndsWith("-") == false)
                    {
                        text.OldText = text.Text.Insert(text.Text.Length - 1, "-");
                        text.Text = text.OldText;
                    }
                    if (text.Text.Length <= 6)
                    {
                        text.OldText = ts_String.ExtendInputTime(text.Text, autoCompleteMinutes);
                    }
                    else
                    {
                        string temp = ts_String.ExtendInputTime(text.Text.Substring(6), autoCompleteMinutes);
                        text.OldText = text.Text.Substring(0, 6) + temp;
                    }

                    text.Text = text.OldText;
                }
                else if (text.SelectionStart == text.Text.Length)
                {
                    if (text.Text.EndsWith("::") || text.Text.EndsWith("--"))
                    {
                        text.OldText = text.Text.Remove(text.Text.Length - 1);
                        text.Text = text.OldText;
                    }
                    else if (text.Text.Length == 4 && text.Text.Length >= text.OldText.Length && text.Text.EndsWith("-"))
                    {
                        // Example: OldText "12:" with Text "12:-" gives "12:00-" with the caret at
                        // the end.
                        text.OldText += "00-";
                        text.Text = text.OldText;

                        text.SelectionStart = text.Text.Length;
                        text.SelectionLenght = 0;
                    }
                    else if (text.Text.Length == 5 && text.Text.Length >= text.OldText.Length)
                    {
                        if (text.Text.EndsWith("-"))
                        {
                            // Klammert den Fall ab "16:25-1"
                            char letzteZifferMinuten = text.Text[3];
                            // Example: "12:7-" gives "12:07-", while "12:5-" after OldText "12:5"
                            // gives "12:50-".
                            if (Convert.ToInt32(letzteZifferMinuten.ToString()) > 5)
                            {
                                text.OldText = text.Text.Substring(0, 3) + "0" + letzteZifferMinuten + "-";
                            }
                            else
                            {
                                text.OldText += "0-";
                            }
                        }
                        else
                        {
                            text.OldText += "-";
                        }

                        text.Text = text.OldText;

                        text.SelectionStart = text.Text.Length;
                        text.SelectionLenght = 0;
                    }
                    else if (text.Text.Length == 9 && text.Text.Length == text.OldText.Length)
                    {
                        // The added 00 is reported as a two-character selection starting at index
                        // 9, for the caller to apply.
                        text.OldText += "00";
                        text.Text = text.OldText;
                        text.SelectionStart = 9;
                        text.SelectionLenght = 2;
                    }
                    else if (text.Text.Length == 10 && char.IsDigit(text.Text.Last()) && lastKeyDown != Keys.Delete && lastKeyDown != Keys.Back)
                    {
                        // Example: "12:00-13:4" becomes "12:00-13:40" with only the new 0
                        // selected. This is skipped after Delete or Backspace.
                        text.OldText = text.Text + "0";
                        text.Text = text.OldText;
                        text.SelectionStart = 10;
                        text.SelectionLenght = 1;
                    }

                    text.OldText = text.Text;
                }

                // Runs after every branch. With no selection recorded, the caret goes to the end.
                // A selection set above is kept, and OldText already equals Text then. For
                // example, after the length-9 branch SelectionLenght is 2, so the else branch runs
                // and the selection at 9 with length 2 survives.
                if (text.OldText == text.Text && text.SelectionLenght == 0)
                {
                    text.SelectionStart = text.Text.Length;
                    text.SelectionLenght = 0;
                }
                else
                {
                    text.OldText = text.Text;
                }
            }
            return text;
        }
    }

    /// <summary>
    /// Mutable snapshot passed into and returned from GetNewText. SelectionLenght is the selection
    /// length.
    /// </summary>
    public class TextSettings
    {
        public string Text { get; set; }
        public int SelectionStart { get; set; }
        public int SelectionLenght { get; set; }
        public string OldText { get; set; }

        /// <summary>
        /// Compares all four members, using ordinal string equality for the two strings.
        /// </summary>
        protected bool Equals(TextSettings other)
        {
            return string.Equals(Text, other.Text) && SelectionStart == other.SelectionStart && SelectionLenght == other.SelectionLenght
                   && string.Equals(OldText, other.OldText);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // The exact runtime type must match, so an instance of a derived type never equals a
            // plain TextSettings.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((TextSettings)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Null strings hash as 0. Each member is mixed in turn with the multiplier 397,
                // covering the same members Equals compares.
                int hashCode = (Text != null ? Text.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ SelectionStart;
                hashCode = (hashCode * 397) ^ SelectionLenght;
                hashCode = (hashCode * 397) ^ (OldText != null ? OldText.GetHashCode() : 0);
                return hashCode;
            }
        }

        public static bool operator ==(TextSettings left, TextSettings right)
        {
            // object.Equals handles null on either side before calling the override, so two nulls
            // compare equal and null never equals an instance.
            return Equals(left, right);
        }

        public static bool operator !=(TextSettings left, TextSettings right)
        {
            return !Equals(left, right);
        }
    }
}
