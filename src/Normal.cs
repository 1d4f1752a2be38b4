#region Using directives

using System;

#endregion

namespace PRIBELIO
{
    /// <remarks>Distribution Functions obtained from "Numerical Recipies in C".
    /// Cumulative Normal function implementations use the COMPLIMENTARY Error Function.</remarks>
    public class Normal
    {
        /// <summary>
        /// Inverse Cumulative Distribution Function
        /// </summary>
        /// <param name="p">Cumulative probability</param>
        /// <param name="mu">Mean</param>
        /// <param name="sigma">Standard deviation</param>
        /// <returns>x such that CDF(x) = <i>p</i>.</returns>
        public static double InverseCumulativeDensityFunction(double p, double mu, double sigma)
        {
            // Uses x = mu - sigma*sqrt(2)*erfcinv(2p); p must lie strictly between 0 and 1. For
            // example p = 0.5 gives erfcinv(1) = 0, so x = mu.
            return sigma * (-Math.Sqrt(2.0d) * ErrorFunction.erfcinv(2.0d * p)) + mu;
        }

        /// <summary>Cumulative Distribution Function for the Normal Dist, given a parameter x.</summary>
        public static double CumulativeDistributionFunction(double x, double mu, double sigma)
        {
            // Sigma of zero is not rejected here and makes x_shift infinite or NaN.
            if (sigma < 0.0d)
                throw new ArgumentException("Sigma (Std Dev) cannot be negative");

            double x_shift = (x - mu) / sigma;

            // Phi(z) = 0.5*erfc(-z/sqrt 2); for example z = 0 gives 0.5*erfc(0) = 0.5.
            return 0.5d * ErrorFunction.erfc((-x_shift) / Math.Sqrt(2.0d));
        }

        /// <summary>Cumulative Distribution Function for the Normal Dist, given a parameter x.</summary>
        public static double CumulativeDistributionFunction(double x, double mu)
        {
            return CumulativeDistributionFunction(x, mu, 1.0d);
        }

        /// <summary>Cumulative Distribution Function for the Normal Dist, given a parameter x.</summary>
        public static double CumulativeDistributionFunction(double x)
        {
            return CumulativeDistributionFunction(x, 0.0d, 1.0d);
        }
    }
}
