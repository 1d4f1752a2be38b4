using System;
using System.Collections.Generic;

namespace PRIBELIO
{
    /// <summary>
    /// Beta function
    /// </summary>
    /// <remarks>
    /// <para>
    /// Supports benchmark and simple proportion analysis.
    /// </para>
    /// <para>Your baseline function must match the support of this function: 
    /// The beta function assumes support only on the real interval [0, 1].
    /// </para>
    /// <para>
    /// This function <b>is not a valid probability distribution function</b>.  A PDF itself is not defined.
    /// </para>
    /// <para>
    /// <b>References:</b>
    /// <list type="bullet">
    /// <item>
    /// <description>Wikipedia (online), Wikimedia Foundation, http://en.wikipedia.org/
    /// (accessed May, 2007).  Many articles referenced.</description>
    /// </item>
    /// <item>
    /// <description>Numerical Recipes in C++, 2nd Ed. ,  Cambridge Press.</description>
    /// </item>
    /// <item>
    /// <description>Soanes C, Stevenson A Eds. Oxford Dictionary of English Oxford University Press.Oxford 2004.  http://www.oed.com/. (accessed April, 2006)</description>
    /// </item>
    /// </list>
    /// </para>
    /// </remarks>
    public class Beta
    {
        /// <summary>
        /// Log of beta and incomplete beta
        /// </summary>
        /// <remarks>
        /// <para>
        /// This is a supporting function, called by Beta.CalcBeta(double z, double w, double x) 
        /// to evaluate the natural log (base e) of the complete Beta function and the incomplete beta 
        /// function.
        /// </para>
        /// <para>
        /// The value is used to evaluate the incomplete beta with CalcBeta(double z, double w).  This
        /// no longer has probabilistic meaning, and allows one to exchange ordering of the parameters 
        /// z and w without affecting the function.
        /// </para>
        /// </remarks>
        /// <param name="z">Real and positive</param>
        /// <param name="w">Real and positive</param>
        /// <returns>
        /// The Log of beta function
        /// <para> If  \(z + w = 0 \) then positive infinity is returned - as per the accompanying IEEE standard.</para>
        /// </returns>
        public static double Ln(double z, double w)
        {


            // Working in logs avoids overflow of the gamma values for large arguments; Beta(2,3)
            // gives ln(1)+ln(2)-ln(24) = ln(1/12).
            return Gamma.Ln(z) + Gamma.Ln(w) - Gamma.Ln(z + w);
        }

        /// <summary>
        /// Incomplete beta function
        /// </summary>
        /// <remarks>
        /// <para>
        /// Evaluates the incomplete beta function \(B(z, w; x), 0 &lt;= x &lt;= 1\) 
        /// when no explicit cdf exists.  Not the same as the natural log of the complete beta function.
        /// </para>
        /// </remarks>
        /// <param name="z">Real, positive</param>
        /// <param name="w">Real, positive</param>
        /// <param name="v">Real, in the support of the distribution function for B(z, w)</param>
        /// <returns>
        /// Referenced value for every z &gt; 0, w &gt; 0, and 0 &lt;= v &lt;= 1
        /// </returns>
        public static double CalcBeta(double z, double w, double v)
        {
            // Incomplete takes the point first and the two shapes after it.
            return Beta.Incomplete(v, z, w);
        }
        /// <summary>
        /// Beta function
        /// </summary>
        /// <remarks>
        /// <para>Public function to calculate the beta (b) function
        /// \[ B(z,w) = b(z,w) = \frac{\left|\Gamma(z)\right| \left| \Gamma(w) \right|}{\left|\Gamma(z+w)\right|} \]
        /// </para>
        /// </remarks>
        /// <param name="z">Real and positive</param>
        /// <param name="w">Real and positive</param>
        /// <returns>
        /// Referenced value for every \(z > 0, w > 0\) 
        /// </returns>
        public static double CalcBeta(double z, double w)
        {

            // Exponentiates the log form; for z = 2, w = 3 the result is 1/12.
            return System.Math.Exp(Beta.Ln(z, w));
        
        }

        /// <summary>
        /// Core number sequence for evaluating incomplete beta
        /// </summary>
        /// <remarks>
        /// <para> 
        /// Supporting function, called by the Beta.Incomplete() to evaluate the incomplete beta sequence 
        /// at a real value.  This returned value is then weighted to obtain the incomplete beta function.
        /// </para>
        /// <para>Reference:  Numerical Recipes for C++.  Cambridge Press.</para>
        /// </remarks>
        /// <param name="x">Real in \([0, 1]\)</param>
        /// <param name="a">Real, positive</param>
        /// <param name="b">Real, positive</param>
        /// <returns>
        /// Core infinite product &lt;br&gt;
        /// Referenced value for every \(x, \mbox{and all} a, b &gt; 0\) 
        /// </returns>
        public static double Core(double x, double a, double b)
        {
            // Continued-fraction evaluation with terms renormalised by fran each step to keep the
            // partial values from overflowing.
            double ab = a + b;
            double aj = a + 1;
            double am = a - 1;
            double fnorm = 1;
            double fc1 = fnorm;
            double fc0 = fnorm;
            double ci = 1 - ab * x / aj;

            double fa = 0;
            double fne = fa;
            double fran = fa;
            double fo = fa;
            double fm = fa;
            double ff = fa;

            double j = 1;
            do
            {
                double m2 = 2 * j;
                fa = j * (b - j) * x / ((am + m2) * (a + m2));
                fo = fc0 + fa * fnorm;
                fm = ci + fa * fc1;
                fa = -(a + j) * (ab + j) * x / ((a + m2) * (aj + m2));
                fne = fo + fa * fc0;
                fran = fm + fa * ci;
                ff = fc0;
                fnorm = fo / fran;
                fc1 = fm / fran;
                fc0 = fne / fran; ;
                // The first denominator term is only used on the first pass, after which it is
                // held at 1.
                if (j == 1) ci = 1;

                // Converges when successive estimates differ by less than 1000 machine epsilons
                // relative to the current value.
                if (System.Math.Abs(fc0 - ff) <= 1000.0 * StatsSupport.EPS(fc0))
                {
                    return fc0;
                }
                j = j + 1;
            }
            while (j <= 1000);
            // No convergence within 1000 terms yields NaN, which Incomplete later routes to its
            // approximation branch.
            return double.NaN;
        }


        /// <summary>
        /// Incomplete beta
        /// </summary>
        /// <remarks>
        /// <para> 
        /// This is the incomplete beta, which has a lower bound of zero and will intgerate to zero if \(x=0\) and integrate
        /// to the complete beta if \(x=1\).  This function calls alternative continued fractions which in turn 
        /// use the supporting functions Beta.Ln(z, w) to evaluate the logs of the gamma 
        /// functions, and Beta.Core sequence, which defines a continued fraction available for evaluation of the 
        /// formula.
        /// </para>
        /// <para>
        /// Combind with the inverse to arrive at the general Inverse of the Beta distribution.
        /// </para> 
        /// <para>Reference:  Numerical Recipes for C++. Cambridge Press.</para>
        /// </remarks>
        /// <param name="x">Real, in \([0, 1]\). Corresponds to the upper limit of integration.</param>
        /// <param name="a">Real, positive</param>
        /// <param name="b">Real, positive</param>
        /// <returns>
        /// Incomplete Beta function \(B(z, w; x)\) 
        /// </returns>
        public static double Incomplete(double x, double a, double b)
        {   

            double beta_gam;
            // Placeholder start value; each branch below overwrites it, and an x outside [0, 1]
            // leaves this sum as the result.
            double result = x + a + b;

            if (x == 1) result = 1;
            if (x == 0) result = 0;
            // Below the split point (a+1)/(a+b+2) the fraction converges quickly directly; for a =
            // 2, b = 3 that point is 3/7.
            if ((0 < x) && (x < (a + 1) / (a + b + 2)))
            {
                beta_gam = System.Math.Exp(
                    Gamma.Ln(a + b) -
                    Gamma.Ln(a + 1) -
                    Gamma.Ln(b) +
                    a * System.Math.Log(x) +
                    b * StatsSupport.Log1P(-x)
                    );
                result = beta_gam * Beta.Core(x, a, b);
            }
            // At or above the split point the symmetry I(x;a,b) = 1 - I(1-x;b,a) is used so the
            // fraction still converges quickly.
            if (((a + 1) / (a + b + 2) <= x) && (x < 1))
            {
                beta_gam = System.Math.Exp(
                    Gamma.Ln(a + b) -
                    Gamma.Ln(a) -
                    Gamma.Ln(b + 1) +
                    a * System.Math.Log(x) +
                    b * StatsSupport.Log1P(-x)
                    );
                result = 1 - (beta_gam * Beta.Core(1 - x, b, a));
            }
            // Fallback when the continued fraction failed: a cube-root normal approximation via
            // erfc.
            if (Double.IsNaN(result) && (a + b > 0))
            {
                double h = (b * x);
                double h2 = System.Math.Pow(h, (1.0 / 3.0));
                double hh = a * (1 - x);
                double hh2 = System.Math.Pow(hh, (1.0 / 3.0));

                result = 0.5 * ErrorFunction.erfc(
                     (-3 / System.Math.Sqrt(2)) *
                     ((1 - (1 / (9 * b))) * h2 - 
                     (1 - (1 / (9 * a))) * hh2) /
                     System.Math.Sqrt(
                     ((System.Math.Pow(h2, 2)) / b) +
                     (System.Math.Pow(hh2, 2) / a)));

                // For small (a+b-1)(1-x), the result is replaced by an upper incomplete gamma
                // value.
                if ((a + b - 1) * (1 - x) <= 0.8)
                {
                    double e = 0.5 * ((a + b - 1) * (3 - x) - (b - 1)) * (1 - x);
                    result = Gamma.Incomplete((e), b, GammaIncompleteEnum.Upper);

                }
            }

            return result;
        }

        /// <summary>
        /// Beta cumulative distribution function
        /// </summary>
        /// <remarks>
        /// <para>Support is [0, 1].  Call with Beta.Incomplete outside the support.</para>
        /// <para>
        /// Alpha and beta parameters are required.
        /// </para>
        /// </remarks>
        /// <param name="x">Real, positive in [0, 1]</param>
        /// <param name="a">Real, positive Alpha parameter</param>
        /// <param name="b">Real, positive Beta paramter</param>
        /// <returns>
        /// Beta cdf.
        /// <para>
        /// If NaN is returned, either the values of \(\alpha\) or \(\beta\) were less than or equal to zero - 
        /// instability in the code's iterative routine or values outside of [0, 1] were passed into the 
        /// Beta.Incomplete(x, a, b) function, on which this code is recursed.
        /// </para>
        /// </returns>
        public static double CumulativeDistributionFunction(double x, double a, double b)
        {

            // Non-positive shape parameters are rejected before any evaluation.
            if (a <= 0 || b <= 0) return System.Double.NaN;

            double k = 0;

            // Values at or beyond 1 give 1 and values at or below 0 keep k = 0, so no
            // out-of-support x reaches Incomplete.
            if (x >= 1) k = 1;
            if (x > 0 && x < 1 && a > 0 && b > 0)
            {
                k = Incomplete(x, a, b);
            }
            // Clamps rounding overshoot so the result never exceeds 1.
            if (k > 1) k = 1;

            return k;
        }
        /// <summary>
        /// Beta probability density function
        /// </summary>
        /// <remarks>
        /// <para>
        /// This standard two-parameter beta distribution evaluates (per Abramowitz and Stegun) to 
        /// 1, at reals in [0, 1], semi-inclusive.
        /// </para>
        /// <para>
        /// The PDF is
        /// \[ pdf(x \vert a, b) = \frac{x^ {a-1}(1-x)^{b-1}}{B(a,b)} \]
        /// <para>Notes on beta is a distribution bounded in [0, 1], given the transformation (y-a)/(b-a)
        /// one can use this function to calculate on an arbitrary domain, a &lt; b.</para> 
        /// </para>
        /// </remarks>
        /// <param name="x">Real, in [0, 1]</param>
        /// <param name="a">Real, positive shape parameter</param>
        /// <param name="b">Real, positive shape parameter</param>
        /// <returns>
        /// <para>If NaN is returned, <b>either ONE of</b> 
        /// <list type="bullet">
        /// <item> 
        /// <description> <i>or</i> The values of \(\alpha\) or \(\beta\) were less than or equal to zero </description>
        /// </item>
        /// <item> 
        /// <description> <i>or</i> The gamma function could not be evaluated.</description>
        /// </item>
        /// </list>
        /// </para>
        /// <para>If \(x &lt; 0 \) or \(x &gt; 1 \) then 0 is returned.</para>
        /// </returns>
        public static double ProbabilityDensityFunction(double x, double a, double b)
        {

            if (a <= 0)
                return System.Double.NaN;

            if (b <= 0)
                return System.Double.NaN;

            if (x < 0 || x > 1) return 0;

            double A = 0;
            // Skips the log when the exponent is zero at x = 0, avoiding 0 times negative
            // infinity, which is NaN.
            if ((a != 1) || (x != 0))
                A = (a - 1) * System.Math.Log(x);

            double B = 0;
            // Same guard at x = 1 for the (1-x) factor.
            if ((b != 1) || (x != 1))
                B = (b - 1) * System.Math.Log(1 - x);

            // Computed in logs so large shapes do not overflow; a = b = 1 gives exp(0) = 1 across
            // [0, 1].
            return System.Math.Exp(A + B - Beta.Ln(a, b));

        }
        /// <summary>
        /// Returns the value x corresponding to Beta.CumulativeDistributionFunction(x) = p
        /// </summary>
        /// <remarks>
        /// <para>
        /// Iterative procedure for obtaining a real closest beta(v) s.t. beta(v) = (-)0.
        /// </para>
        /// <para>
        /// Function verifies correctness of inverse using simple function returns.
        /// </para>
        /// <para>
        /// Initial values are safeguarded against NaN support for alpha and beta on
        /// the distribution.
        /// </para>
        /// </remarks>
        /// <param name="p">Real positive, corresponds to the quantile \(0 &lt; p &lt; 1\)</param>
        /// <param name="a">Real positive, the first shape parameter \(\alpha (\gt 0) \neq \mbox{NaN} \)</param>
        /// <param name="b">Real positive, the second shape parameter \(\beta (\gt 0) \neq \mbox{NaN} \)</param>
        /// <returns>
        /// <para>NaN if either alpha of beta are nonpositive (undefined), or if \(p &lt; 0\) or \(p &gt; 1 \).</para>
        /// <para>
        /// If Beta.Inverse(0,a,b) then zero is returned.
        /// If Beta.Inverse(1,a,b) then one is returned.
        /// </para>
        /// </returns>
        public static double Inverse(double p, double a, double b)
        {

            if ((p < 0) || (p > 1) || (a <= 0) || (b <= 0)) return System.Double.NaN;


            if ((p == 0) && (a > 0) && (b > 0))
                return 0;

            if (p == 1)
                return 1;


            int ITMAXX = 100;  // max number of steps
            int step = 0;

            if ((p > 0) && (p < 1) && (a > 0) && (b > 0))
            {

                // Square root of machine epsilon, used both as the nudge off the bounds and as the
                // stopping tolerance.
                double h = System.Math.Sqrt(StatsSupport.EPS());

                // Starts Newton's iteration at the distribution mean; a = 2, b = 3 starts at 0.4.
                double x_0 = a / (a + b);

                if (x_0 == 0)
                    x_0 = h;
                if (x_0 == 1)
                    x_0 = 1 - h;

                double dif = 1;
                double js = h;

                double fvalue;
               
                // Stops when the step is small both relative to x and absolutely, or after 100
                // steps; the last estimate is returned either way.
                while (System.Math.Abs(dif) > (js * System.Math.Abs(x_0))
                    && 
                    ((System.Math.Abs(dif) > js) 
                    && 
                    (step < ITMAXX)))
                {
                    step++;
                    // Newton step: cdf error divided by density, the cdf's derivative.
                    dif = (Beta.CumulativeDistributionFunction(x_0, a, b) - p)
                        / Beta.ProbabilityDensityFunction(x_0, a, b);
                    fvalue = x_0 - dif;
                    // Steps that would leave (0, 1) are replaced by moving a tenth of the way
                    // toward the crossed bound, keeping x inside the support.
                    if (fvalue <= 0) fvalue = x_0 / 10;
                    if (fvalue >= 1) fvalue = 1 - (1 - x_0) / 10;
                    x_0 = fvalue;
                }

                return x_0;

            }
            else return 0d;

        }
    }
}
