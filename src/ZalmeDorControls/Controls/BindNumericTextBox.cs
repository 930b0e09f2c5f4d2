/*
 * Keeps the value as a decimal in m_Value. BindingControl reads and writes it through
 * NumericValue, and is notified through ValueChanged whenever it changes. ShowValue formats the
 * text with the focused or unfocused scale and raises m_Formatting, so OnTextChanged ignores those
 * writes. Typed text is parsed in OnTextChanged and accepted only when IsAllowed passes it.
 * OnKeyPress filters keys, and OnValidating holds focus on a zero value when ZeroIsValid is false.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using ZalmeDor.DataBinding;
using ZalmeDor.RuleEngine;

namespace ZalmeDor.Controls
{
    /// <summary>
    /// Numeric entry bound through iBindingControl. The value is a decimal in NumericValue, shown
    /// with NumericScaleOnFocus decimals while focused and NumericScaleOnLostFocus otherwise.
    /// Read-only while its navigator is browsing.
    /// </summary>
    public class BindNumericTextBox : TextBox, IBoundControl
    {
        private readonly BindingControl m_BindingControl;
        private bool m_AllowNegative = true;
        private int m_NumericPrecision = 12;
        private int m_NumericScaleOnFocus = 2;
        private int m_NumericScaleOnLostFocus = 2;
        private decimal m_Value;
        private bool m_ZeroIsValid = true;
        private BindRuleManager m_RuleManager;
        private string m_ValidteRule = "";
        /// <summary>
        /// Set only while ShowValue writes Text. Without it, the rounded text would be parsed back
        /// into m_Value and ValueChanged would fire a second time.
        /// </summary>
        private bool m_Formatting;

        public BindNumericTextBox()
        {
            this.TextAlign = HorizontalAlignment.Right;
            m_BindingControl = new BindingControl(this,
                () => this.NumericValue,
                value => this.NumericValue = value,
                editable => this.ReadOnly = !editable);
        }

        public IBindingControl iBindingControl
        {
            get { return m_BindingControl; }
        }

        public bool AllowNegative
        {
            get { return m_AllowNegative; }
            set { m_AllowNegative = value; }
        }

        /// <summary>
        /// Total number of digits, NumericScaleOnFocus of them after the decimal point.
        /// </summary>
        public int NumericPrecision
        {
            get { return m_NumericPrecision; }
            set { m_NumericPrecision = value; }
        }

        public int NumericScaleOnFocus
        {
            get { return m_NumericScaleOnFocus; }
            set { m_NumericScaleOnFocus = value; }
        }

        public int NumericScaleOnLostFocus
        {
            get { return m_NumericScaleOnLostFocus; }
            set { m_NumericScaleOnLostFocus = value; }
        }

        /// <summary>
        /// The value as a boxed decimal; null is taken as 0.
        /// </summary>
        public object NumericValue
        {
            get { return m_Value; }
            set
            {
                // The value is stored first, then Text is reformatted (OnTextChanged ignores that
                // write), and then the binding is notified once.
                m_Value = value == null ? 0m : Convert.ToDecimal(value);
                ShowValue();
                m_BindingControl.ValueChanged();
            }
        }

        /// <summary>
        /// Whether 0 passes validation.
        /// </summary>
        public bool ZeroIsValid
        {
            get { return m_ZeroIsValid; }
            set { m_ZeroIsValid = value; }
        }

        public BindRuleManager RuleManager
        {
            get { return m_RuleManager; }
            set { m_RuleManager = value; }
        }

        public string ValidteRule
        {
            get { return m_ValidteRule; }
            set { m_ValidteRule = value; }
        }

        private void ShowValue()
        {
            int scale = this.Focused ? m_NumericScaleOnFocus : m_NumericScaleOnLostFocus;
            m_Formatting = true;
            try
            {
                // A negative scale is treated as 0. For example, with m_Value 3.456 and scale 2,
                // Math.Round gives 3.46 and "F2" shows "3.46" in the current culture's format.
                this.Text = Math.Round(m_Value, Math.Max(0, scale)).ToString("F" + Math.Max(0, scale), CultureInfo.CurrentCulture);
            }
            finally
            {
                m_Formatting = false;
            }
        }

        /// <summary>
        /// Typed text that parses to an allowed number becomes the value, and an emptied box is 0;
        /// other text is replaced by the last value when the box loses focus.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (m_Formatting)
                return;

            decimal value = 0m;
            // An empty or blank box leaves value at 0 and so counts as 0. Text that fails to parse
            // or fails IsAllowed leaves m_Value and the binding unchanged. Pasted text skips the
            // key filter but is still checked here.
            if ((this.Text.Trim().Length == 0 || decimal.TryParse(this.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value)) && IsAllowed(value))
            {
                m_Value = value;
                m_BindingControl.ValueChanged();
            }
        }

        private bool IsAllowed(decimal value)
        {
            if (value < 0 && !m_AllowNegative)
                return false;
            // Only integer digits are limited: precision minus the focused scale, kept between 0
            // and 28 so that the power of ten fits in a decimal. With 12 and 2, the limit is
            // 10^10, so 9999999999.99 passes and 10000000000 fails.
            int digits = Math.Min(28, Math.Max(0, m_NumericPrecision - m_NumericScaleOnFocus));
            decimal limit = 1m;
            for (int i = 0; i < digits; i++)
                limit *= 10m;
            // Truncate drops the fraction, so the number of fractional digits typed is not checked
            // here.
            return Math.Abs(Math.Truncate(value)) < limit;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            NumberFormatInfo format = CultureInfo.CurrentCulture.NumberFormat;
            string key = e.KeyChar.ToString();
            // Control keys such as Backspace pass, along with digits and the culture's decimal
            // separator. The culture's negative sign passes only when AllowNegative is set.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
                key != format.NumberDecimalSeparator && !(m_AllowNegative && key == format.NegativeSign))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Gaining focus switches to the focused scale.
            ShowValue();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Losing focus switches to the unfocused scale and replaces any unparsed text with the
            // last accepted value.
            ShowValue();
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            // Cancelling keeps focus in the box while the value is 0 and zero is not allowed. A
            // read-only box, as while browsing, is not checked.
            if (!this.ReadOnly && !m_ZeroIsValid && m_Value == 0m)
                e.Cancel = true;
            base.OnValidating(e);
        }
    }
}
