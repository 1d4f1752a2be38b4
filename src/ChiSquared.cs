using System;

namespace PRIBELIO
{
    /// <summary>
    /// Chi squared function
    /// </summary>
    /// <remarks>
    /// <para>
    /// This function is a special case of the gamma distribution, it relates to the
    /// distribution of sum of squares.
    /// </para>
    /// <para>
    /// <b>References:</b>
    /// <list type="bullet">
    /// <item>
    /// <description>Distributions in STATISTICA (online), Electronic 
    /// Textbook Statsoft, Inc. http://www.statsoft.com/textbook/stdisfit.html#chisq (accessed April, 2006)</description>
    /// </item>
    /// <item>
    /// <description>Wikipedia (online), Wikimedia Foundation, http://en.wikipedia.org/wiki/Chi-square_distribution 
    /// (accessed April, 2006)</description>
    /// </item>
    /// </list>
    /// </para>
    /// </remarks>
    public class ChiSquared
    {
        /// <summary>
        /// Chi-squared cumulative distribution function
        /// </summary>
        /// <remarks>
        /// <para>
        /// Returns the cdf for Chi-squared distribution with \(\mbox{v} > 0\) degrees of freedom.  This is 
        /// a special case of the Gamma distribution.
        /// </para>
        /// <para>
        /// The cumulative distribuiton function is a result of integrating the pdf over the support space.
        /// </para>
        /// </remarks>
        /// <param name="v">Degrees of freedom, \(\mbox{v} > 0\)</param>
        /// <param name="x">Real value, x, \(x \geq 0\)</param>
        /// <returns>
        /// <para>The CDF for Chi-squared distribution.</para>
        /// <para>If \( v \leq 0\) then <see cref="System.Double.NaN"/> is returned. </para>
        /// </returns>
        public static double CumulativeDistributionFunction(double x, double v)
        {

            // Non-positive degrees of freedom give NaN rather than reaching the gamma routines.
            if (v <= 0) return Double.NaN;

            // Chi-squared with v degrees of freedom is Gamma with shape v/2 and scale 2; for v = 4
            // this is Gamma(2, 2).
            return Gamma.CumulativeDistributionFunction(x, v / 2, 2);
        }
        /// <summary>
        /// Chi-squared probability density function
        /// </summary>
        /// <remarks>
        /// <para>
        /// Returns the pdf for Chi-squared distribution with \(\mbox{v} > 0\) degrees of freedom.  This is 
        /// a special case of the Gamma distribution.
        /// </para>
        /// <para>
        /// The Wikipedia article on chi squared may be of particular interest for the user.  
        /// </para>
        /// </remarks>
        /// <param name="v">Degrees of freedom, \(v &gt; 0\)</param>
        /// <param name="x">Real value, x, \(x \geq 0\).  Also, \(x \sim \chi_{(1/v)}\)</param>
        /// <returns>
        /// <para>The PDF for Chi-squared distribution.</para>
        /// <para>If \( v \leq 0\) then <see cref="System.Double.NaN"/> is returned. </para>
        /// </returns>
        public static double ProbabilityDensityFunction(double x, double v)
        {
            if (v <= 0) return Double.NaN;

            // Same shape and scale mapping as the cdf, so both stay consistent for any v.
            return Gamma.ProbabilityDensityFunction(x, v / 2, 2);
        }
    }
}
