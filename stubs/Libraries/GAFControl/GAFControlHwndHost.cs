// Stand-in for the host's 3-D control interop: only its calculator, which evaluates typed arithmetic.
namespace GAFControl.Interop
{
    using System;
    using System.Data;
    using System.Globalization;

    /// <summary>Hosts the native 3-D control; here only its expression calculator.</summary>
    public class GAFControlHwndHost : IDisposable
    {
        private readonly DataTable calculator = new DataTable();

        /// <summary>
        /// Evaluates a typed arithmetic expression such as "1/2 + 0.125" to a number. Throws on input
        /// that is not an expression. The unit system does not change the arithmetic.
        /// </summary>
        public double EvaluateExpression(string expression, bool isMetric)
        {
            return Convert.ToDouble(this.calculator.Compute(expression, null), CultureInfo.InvariantCulture);
        }

        /// <summary>Releases the calculator.</summary>
        public void Dispose()
        {
            this.calculator.Dispose();
        }
    }
}
