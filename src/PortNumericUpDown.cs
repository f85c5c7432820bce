using System;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// A text box for a whole or decimal number (a port number): only digits are typed, the value is shown with its mask.
/// </summary>
internal sealed class PortNumericUpDown : TextBox
{
    public bool AllowBlank { get; set; }
    public int Digits { get; set; }
    public string Mask { get; set; } = string.Empty;
    public string Prefix { get; set; } = string.Empty;
    public string Suffix { get; set; } = string.Empty;
    public string DefaultText { get; set; } = string.Empty;
    public decimal MinValue { get; set; }

    public decimal Value
    {
        get
        {
            string text = this.Text;
            if (!string.IsNullOrEmpty(this.Prefix) && text.StartsWith(this.Prefix))
            {
                text = text.Substring(this.Prefix.Length);
            }
            if (!string.IsNullOrEmpty(this.Suffix) && text.EndsWith(this.Suffix))
            {
                text = text.Substring(0, text.Length - this.Suffix.Length);
            }
            decimal value;
            if (!decimal.TryParse(text.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out value) || value < this.MinValue)
            {
                value = this.MinValue;
            }
            return Math.Round(value, this.Digits);
        }
        set
        {
            value = Math.Round(Math.Max(value, this.MinValue), this.Digits);
            this.Text = this.Prefix + value.ToString(string.IsNullOrEmpty(this.Mask) ? "F" + this.Digits : this.Mask, CultureInfo.CurrentCulture) + this.Suffix;
        }
    }

    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !(this.Digits > 0 && separator.IndexOf(e.KeyChar) >= 0))
        {
            e.Handled = true;
        }
        base.OnKeyPress(e);
    }

    protected override void OnLeave(EventArgs e)
    {
        if (this.Text.Trim().Length == 0)
        {
            this.Text = this.AllowBlank ? this.DefaultText : this.Prefix + this.MinValue.ToString(CultureInfo.CurrentCulture) + this.Suffix;
        }
        else
        {
            this.Value = this.Value;
        }
        base.OnLeave(e);
    }
}
