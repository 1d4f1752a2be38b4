/*
 * Computes the regularized incomplete gamma function, the gamma distribution density and CDF, and
 * the natural log of the gamma function. Incomplete uses a power series when x < a + 1 and a
 * continued fraction otherwise, and both paths call Ln for the normalizing factor. The CDF scales
 * x by b and hands the result to the lower tail of Incomplete. Ln evaluates a separate rational
 * approximation on each range of x.
 */
using System;
namespace PRIBELIO {
    public class Gamma {
        public static double Incomplete(double x, double a) {
            return Incomplete(x, a, GammaIncompleteEnum.Lower);
        }

        public static double Incomplete(double x, double a, GammaIncompleteEnum tail) {
            bool IsUpper;

            // Initialize result
            double gamCom = x + a; // To avoid compiler warning

            // Normalize input
            if (a > System.Math.Pow(2, 20)) {
                // Shapes above 2^20 are replaced by 2^20, and x is moved so its distance from a −
                // 1/3, measured in units of sqrt(a), stays the same, clamped at zero; e.g. a =
                // 4·2^20 and x = a − 1/3 + 2048 become a = 2^20 and x = 2^20 − 1/3 + 1024.
                x = System.Math.Max(System.Math.Pow(2, 20) - 1.0 / 3.0 + System.Math.Sqrt(System.Math.Pow(2, 20) / a) * (x - (a - 1.0 / 3.0)), 0);
                a = System.Math.Pow(2, 20);
            }

            // Determine desired tail (alpha argument is Lower tail)
            if (tail == GammaIncompleteEnum.Lower) {
                IsUpper = false;
            } else {
                IsUpper = true;
            }

            // Lower incomplete gamma using elementary series
            if ((a != 0) && (x != 0) && (x < a + 1)) {
                double temp; // Temporary variable for series sum

                double t = x;
                double an = a;
                double ap = an;
                double sum = 1.0;
                double del = sum;

                // Adds the terms x/(a+1), x²/((a+1)(a+2)), … until a term drops below 100 times
                // StatsSupport.EPS of the running sum.
                while (Math.Abs(del) >= (100.0 * StatsSupport.EPS(Math.Abs(sum)))) {
                    ap += 1.0;
                    del = t * del / ap;
                    sum = sum + del;
                }
                // Multiplies by x^a e^-x / Γ(a+1); for x = 1 and a = 1 the sum reaches about
                // 1.718, so the lower tail is 1.718 × e^-1 ≈ 0.632. Rounding can push the product
                // just above 1, so it is capped.
                temp = sum * Math.Exp(-t + an * Math.Log(t) - Ln(an + 1));
                if (t > 0.0 && temp > 1.0) {
                    temp = 1;
                }
                if (!IsUpper) {
                    gamCom = temp;
                } else {
                    gamCom = 1.0 - temp;
                }
            }

            // Upper incomplete gamma using Legendre's continued fraction algorithm
            if (a != 0 && x >= a + 1) {
                double temp;

                // Temporary variable for continued fraction expansion

                double t = x;
                // a1, b1 and a0, p carry the denominator and numerator recurrences of the
                // fraction, rescaled by 1/b1 each step so they stay bounded. pn = p / b1 is the
                // current convergent, and the loop stops once two successive convergents agree to
                // within 100 EPS.
                double a1 = 1.0;
                double b1 = x;
                double a0 = 0.0;
                double p = a1;
                double an = a;
                double invB1 = 1.0 / b1;
                double n = 1.0;
                double pn = p * invB1;
                double sum = a0;
                while (Math.Abs(pn - sum) >= (100.0 * StatsSupport.EPS(Math.Abs(pn)))) {
                    sum = pn;
                    double dif = n - an;
                    a1 = (b1 + a1 * dif) * invB1;
                    a0 = (p + a0 * dif) * invB1;
                    double c = n * invB1;
                    b1 = t * a1 + c * b1;
                    p = t * a0 + c * p;
                    invB1 = 1.0 / b1;
                    pn = p * invB1;
                    n++;
                }
                // The upper tail is x^a e^-x / Γ(a) times the fraction; for a = 1 and x = 3 the
                // first pass gives pn = 1/3 again, so the loop ends and the result is 3e^-3 × 1/3
                // ≈ 0.0498.
                temp = Math.Exp(-t + an * Math.Log(t) - Ln(an)) * pn;
                if (!IsUpper) {
                    gamCom = 1.0 - temp;
                } else {
                    gamCom = temp;
                }
            }

            // Output discontinuities and bound
            if (x == 0) {
                if (!IsUpper) {
                    gamCom = 0.0;
                } else {
                    gamCom = 1;
                }
            }
            if (a == 0) {
                if (!IsUpper) {
                    gamCom = 1.0;
                } else {
                    gamCom = 0.0;
                }
            }
            return gamCom;
        }

        public static double ProbabilityDensityFunction(double x, double a, double b) {
            // Make sure we have legal input
            if (a <= 0 || b <= 0)
                return double.NaN;

            // Works in log space as (a−1)·ln c − c − ln Γ(a), then divides by b; e.g. x = 2, a =
            // 2, b = 1 gives ln 2 − 2, so 2e^-2 ≈ 0.271.
            double c = x / b;
            if (c < 0)
                return 0.0;

            double p = 0;
            // At zero the density is infinite for a below 1 and zero for a above 1. For a = 1, p
            // stays 0, so the result is 1/b.
            if (c == 0.0) {
                if (a < 1)
                    return double.PositiveInfinity;
                if (a > 1)
                    return 0.0;
                p = 0.0;
            } else {
                p = (a - 1) * Math.Log(c) - c - Gamma.Ln(a);
            }
            return Math.Exp(p) / b;
        }

        public static double CumulativeDistributionFunction(double x, double a, double b) {
            // Make sure we have legal input
            if (a <= 0 || b <= 0) {
                return double.NaN;
            }

            // Negative x is clamped, so the CDF is 0 there; an infinite c returns 1 without
            // calling Incomplete.
            if (x < 0.0) {
                x = 0.0;
            }

            double c = x / b;
            if (double.IsInfinity(c) == true) {
                return 1.0;
            }
            return Gamma.Incomplete(c, a, GammaIncompleteEnum.Lower);
        }

        public static double CumulativeDistributionFunction(double x, double a) {
            return CumulativeDistributionFunction(x, a, 1);
        }

        public static double Ln(double x) {
            double a = -0.5772156649015329;
            /* x < eps (log returns -Inf with warning) */
            double[] c = new double[] { 4.945235359296727, 201.8112620856775, 2290.8383738313464, 11319.672059033808, 28557.246356716354, 38484.962284437934, 26377.487876241954, 7225.813979700288 };
            double[] d = new double[] { 67.48212550303778, 1113.3323938571993, 7738.757056935398, 27639.870744033407, 54993.102062261576, 61611.22180066002, 36351.2759150194, 8785.536302431014 };
            /* x{range} = gam(2) and gam(3) */
            double gam23b = 0.42278433509846713;
            double[] e = new double[] { 4.974607845568932, 542.4138599891071, 15506.93864978365, 184793.29044456323,
                1.0882047694688288E+6, 3.33815296798703E+6, 5.106661678927353E+6, 3.0741090548505397E+6 };
            double[] f = new double[] { 183.03283993705926, 7765.049321445006, 133190.38279660742, 1.1367058213219696E+6,
                5.267964117437947E+6, 1.3467014543111017E+7, 1.7827365303532742E+7, 9.533095591844354E+6 };
            /* x{incr.|decr.} = 1 + gam(newx) */
            double aincrm = 1.791759469228055;
            double[] g = new double[] { 14745.0216605994, 2.4268133694867045E+6, 1.2147555740450932E+8, 2.663432449630977E+9,
                2.940378956634554E+10, 1.702665737765399E+11, 4.926125793377431E+11, 5.606251856223951E+11 };
            double[] h = new double[] { 2690.5301758708993, 639388.5654300093, 4.135599930241388E+7, 1.120872109616148E+9, 
                1.4886137286788137E+10, 1.0168035862724382E+11, 3.4174763455073773E+11, 4.463158187419713E+11 };
            /* x{large} = |log(2*pi)/2 - (x - 1/2) - log(x) + (x - 1) * log(x)| /
                         |(x - 1) * log(x)| */

            double[] i = new double[] { -0.001910444077728, 0.00084171387781295, -0.0005952379913043012, 0.0007936507935003503,
                -0.0027777777777776816, 0.08333333333333333, 0.0057083835261 };
            double r;
            
            double t;
            // Negative input gives NaN, and zero falls into the epsilon branch, giving positive
            // infinity. Every larger x matches exactly one range below, each with an inclusive
            // upper bound.
            if (x < 0) {
                return double.NaN;
            }

            t = x;
            // At or below machine epsilon the result is -log(x), and no later branch overwrites it.
            if (x <= StatsSupport.EPS()) {
                t = -Math.Log(x);
            }

            // x > eps \& x <= 0.5
            if (x > StatsSupport.EPS() && x <= 0.5) {
                r = x;
                double w = 1;
                double v = 0;

                // Horner's rule on r: after eight steps v = c0 r^7 + … + c7 and w = r^8 + d0 r^7 +
                // … + d7, and v / w is the rational correction.
                for (int j = 1; j <= 8; j++) {

                    v = v * r + c[j - 1];
                    w = w * r + d[j - 1];
                }
                t = -Math.Log(r) + r * (a + r * (v / w));
            }

            // x > 0.5 \& x <= 0.6796875 */
            if (x > 0.5 && x <= 0.6796875) {
                // The later ranges shift x to r = x − 1, x − 2 or x − 4 so that r stays small,
                // reusing the same Horner form with the e/f or g/h tables.
                r = x - 1;
                double w = 1;
                double v = 0;
                
                for (int j = 1; j <= 8; j++) {
                    
                    v = v * r + e[j-1];
                    w = w * r + f[j-1];
                }
                t = -Math.Log(x) + r * (gam23b + r * (v / w));
            }

            // x > 0.6796875 && x <= 1.5
            if (x > 0.6796875 && x <= 1.5) {
                r = x - 1;
                double w = 1;
                double v = 0;
                
                for (int j = 1; j <= 8; j++) {

                    v = v * r + c[j - 1];
                    w = w * r + d[j - 1];
                }
                t = r * (a + r * (v / w));
            }

            // x > 1.5 && x <= 4
            if (x > 1.5 && x <= 4) {
                r = x - 2;
                double w = 1;
                double v = 0;
               
                for (int j = 1; j <= 8; j++) {

                    v = v * r + e[j - 1];
                    w = w * r + f[j - 1];
                }
                t = r * (gam23b + r * (v / w));
            }

            // x > 4 && x <= 12
            if (x > 4 && x <= 12) {
                r = x - 4;
                double w = -1;
                double v = 0;
                
                for (int j = 1; j <= 8; j++) {

                    v = v * r + g[j - 1];
                    w = w * r + h[j-1];
                }

                t = aincrm + r * (v / w);
            }

            // x > 12 
            if (x > 12) {
                // Above 12, v becomes a polynomial in 1/x² built from the i table and divided by
                // x. It is added to a constant plus −0.5·ln x + x(ln x − 1).
                r = x;
                double w = r * r;
                double v = i[6];
                
                for (int j = 1; j <= 6; j++) {

                    v = v / w + i[j-1];
                }

                v /= r;
                double u = Math.Log(r);
                double r1 = 0.9189385332046728;
                t = v + r1 - 0.5 * u + r * (u - 1);
            }

            return t;
        }
    }
}
