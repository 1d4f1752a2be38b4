/*
 * Evaluates the error function family in double precision from piecewise rational approximations.
 * One shared core computes erf, erfc or the scaled exp(x^2)*erfc(x), chosen by an integer mode.
 * The core first picks one of three ranges by |x| and computes a base value there. A final block
 * then turns that base value into the requested function and sign. erfcinv does not depend on the
 * core: it inverts erfc with a central rational in y-1 and two logarithmic tails, and maps the
 * endpoints 0 and 2 to infinities.
 */
namespace PRIBELIO
{
    using System;

    public class ErrorFunction
    {
        /// <summary>
        /// jint 0 gives erf, 1 gives erfc, and any other value gives exp(x^2)*erfc(x). For |x|
        /// &lt;= 0.46875 the branch uses signed x and its result is already final. In the two outer
        /// ranges the branch works on |x| and yields erfc(|x|), or its scaled form in mode 2, which
        /// the block after the branches converts to erf or reflects for negative x.
        /// </summary>
        private static double erfcore(double x, int jint)
        {
            double smallLimit = 0.46875;
            double result = double.NaN;
            if (Math.Abs(x) <= smallLimit)
            {
                double[] numCoef = new double[] { 3.1611237438705655, 113.86415415105016, 377.485237685302, 3209.3775891384694, 0.18577770618460315 };
                double[] denCoef = new double[] { 23.601290952344122, 244.02463793444417, 1282.6165260773723, 2844.236833439171 };
                double absX = Math.Abs(x);
                double xSquared = absX * absX;
                double numerator = numCoef[4] * xSquared;
                double denominator = xSquared;
                // Horner evaluation in y = x^2: the numerator becomes c4*y^4 + c0*y^3 + c1*y^2 +
                // c2*y and the denominator y^4 + d0*y^3 + d1*y^2 + d2*y, with c3 and d3 added on
                // the next line.
                for (int j = 0; j < 3; j++)
                {
                    numerator = (numerator + numCoef[j]) * xSquared;
                    denominator = (denominator + denCoef[j]) * xSquared;
                }
                // Near zero the ratio is numCoef[3]/denCoef[3] = 3209.38/2844.24 ≈ 1.1284, which
                // is 2/sqrt(pi), so result ≈ 2x/sqrt(pi), the slope of erf at 0.
                result = (x * (numerator + numCoef[3])) / (denominator + denCoef[3]);
                // Because x kept its sign here, 1 - erf(x) is erfc(x) for negative x as well, and
                // the later fix-ups skip |x| <= smallLimit.
                if (jint != 0)
                {
                    result = 1.0 - result;
                }
                if (jint == 2)
                {
                    result = Math.Exp(xSquared) * result;
                }
            }
            else if (Math.Abs(x) <= 4.0)
            {
                // This ratio approximates exp(x^2)*erfc(|x|). For large |x| its leading terms
                // reduce to numCoef[0]/|x| ≈ 0.5642/|x|, which is 1/(sqrt(pi)|x|).
                double[] numCoef = new double[] { 0.5641884969886701, 8.883149794388377, 66.11919063714163, 298.6351381974001, 881.952221241769, 1712.0476126340707, 2051.0783778260716, 1230.3393547979972, 2.1531153547440383E-08 };
                double[] denCoef = new double[] { 15.744926110709835, 117.6939508913125, 537.1811018620099, 1621.3895745666903, 3290.7992357334597, 4362.619090143247, 3439.3676741437216, 1230.3393548037495 };
                double absX = Math.Abs(x);
                double numerator = numCoef[8] * absX;
                double denominator = absX;
                for (int k = 0; k < 7; k++)
                {
                    numerator = (numerator + numCoef[k]) * absX;
                    denominator = (denominator + denCoef[k]) * absX;
                }
                result = (numerator + numCoef[7]) / (denominator + denCoef[7]);
                // Mode 2 keeps the scaled value. The other modes multiply by exp(-x^2), split into
                // a multiple of 1/16 and a small remainder: |x| = 2.3 gives floor(36.8) = 36,
                // absXRounded = 2.25 and squareRest = 0.05*4.55 = 0.2275, and 5.0625 + 0.2275 =
                // 5.29 = 2.3^2.
                if (jint != 2)
                {
                    double absXRounded = 0.0;
                    if (absX < 0.0)
                    {
                        // absX is an absolute value, so this branch never runs and Floor always
                        // applies.
                        absXRounded = Math.Ceiling(absX * 16.0) / 16.0;
                    }
                    else
                    {
                        absXRounded = Math.Floor(absX * 16.0) / 16.0;
                    }
                    double squareRest = (absX - absXRounded) * (absX + absXRounded);
                    result = Math.Exp(-absXRounded * absXRounded) * Math.Exp(-squareRest) * result;
                }
            }
            else
            {
                double[] numCoef = new double[] { 0.30532663496123236, 0.36034489994980445, 0.12578172611122926, 0.016083785148742275, 0.0006587491615298378, 0.016315387137302097 };
                double[] denCoef = new double[] { 2.568520192289822, 1.8729528499234604, 0.5279051029514285, 0.06051834131244132, 0.0023352049762686918 };
                double absX = Math.Abs(x);
                // Beyond 4 the rational is in 1/x^2, which is at most 1/16 here.
                double invXSquared = 1.0 / (absX * absX);
                double numerator = numCoef[5] * invXSquared;
                double denominator = invXSquared;
                for (int m = 0; m < 4; m++)
                {
                    numerator = (numerator + numCoef[m]) * invXSquared;
                    denominator = (denominator + denCoef[m]) * invXSquared;
                }
                result = (invXSquared * (numerator + numCoef[4])) / (denominator + denCoef[4]);
                // Forms exp(x^2)*erfc(|x|) as (1/sqrt(pi) - correction)/|x|, the asymptotic shape
                // for large |x|.
                result = (1.0 / Math.Sqrt(Math.PI) - result) / absX;
                if (jint != 2)
                {
                    double absXRounded;
                    if (absX < 0.0)
                    {
                        absXRounded = Math.Ceiling(absX * 16.0) / 16.0;
                    }
                    else
                    {
                        absXRounded = Math.Floor(absX * 16.0) / 16.0;
                    }
                    double squareRest = (absX - absXRounded) * (absX + absXRounded);
                    result = Math.Exp(-absXRounded * absXRounded) * Math.Exp(-squareRest) * result;
                    // When the product or the split of |x| overflows to infinity (|x| infinite or
                    // near it, where the split gives NaN) the result is forced to 0.0.
                    if (double.IsInfinity(result) || double.IsInfinity(absXRounded))
                    {
                        result = 0.0;
                    }
                }
            }
            // In the outer ranges result holds erfc(|x|). For positive x, erf = 1 - erfc. For
            // negative x, erf(x) = -erf(|x|) = erfc(|x|) - 1.
            if (jint == 0)
            {
                if (x > smallLimit)
                {
                    result = 0.5 - result + 0.5;
                }
                if (x < -smallLimit)
                {
                    result = (-0.5 + result) - 0.5;
                }
            }
            else if (jint == 1)
            {
                if (x < -smallLimit)
                {
                    // Reflection erfc(x) = 2 - erfc(|x|), since the branch worked on |x|.
                    result = 2.0 - result;
                }
            }
            else if (x < -smallLimit)
            {
                double xRounded;
                if (x < 0.0)
                {
                    // x is negative here, so Ceiling rounds toward zero and keeps
                    // xRounded*xRounded <= x*x; e.g. x = -1.03 gives -16.48, then -16, so
                    // xRounded = -1.0.
                    xRounded = Math.Ceiling(x * 16.0) / 16.0;
                }
                else
                {
                    xRounded = Math.Floor(x * 16.0) / 16.0;
                }
                // exp(x^2) is formed as exp(xRounded^2)*exp((x-xRounded)*(x+xRounded)), which
                // equals exp(x^2) but loses less accuracy than squaring x directly.
                double squareRest = (x - xRounded) * (x + xRounded);
                double expXSquared = Math.Exp(xRounded * xRounded) * Math.Exp(squareRest);
                // For negative x the scaled form uses erfc(-a) = 2 - erfc(a), giving 2*exp(x^2) -
                // result.
                result = (expXSquared + expXSquared) - result;
            }
            return result;
        }

        private static double erf(double x)
        {
            // Mode 0 of the shared core, returning the unscaled erf(x).
            return erfcore(x, 0);
        }

        public static double erfc(double x)
        {
            // Mode 1 gives erfc(x) over the whole real line, including the reflection for x <
            // -0.46875.
            return erfcore(x, 1);
        }

        /// <summary>
        /// Returns x such that erfc(x) = y, for y in [0, 2]. A y below 0, above 2 or NaN fails
        /// every range test and falls through to NaN.
        /// </summary>
        public static double erfcinv(double y)
        {
            double[] centralNumCoef = new double[] { 0.01370600482778535, -0.3051415712357203, 1.524304069216834, -3.057303267970988, 2.710410832036097, -0.8862269264526915 };
            double[] centralDenCoef = new double[] { -0.05319931523264068, 0.6311946752267222, -2.432796560310728, 4.175081992982483, -3.32017038822143 };
            double[] tailNumCoef = new double[] { 0.005504751339936943, 0.2279687217114118, 1.697592457770869, 1.80293316878195, -3.093354679843504, -2.077595676404383 };
            double[] tailDenCoef = new double[] { 0.007784695709041462, 0.3224671290700398, 2.445134137142996, 3.754408661907416 };
            // The split points are symmetric about 1 (0.0485 + 1.9515 = 2), so the two tails
            // mirror each other.
            double lowSplit = 0.0485;
            double highSplit = 1.9515;
            double yMinusOne;
            if ((y <= highSplit) && (y >= lowSplit))
            {
                yMinusOne = y - 1.0;
                double yMinusOneSquared = yMinusOne * yMinusOne;
                // Odd rational in q = y - 1. Near y = 1 it is ≈ centralNumCoef[5]*q = -0.8862*q,
                // which is -(sqrt(pi)/2)(y-1), and y = 1 gives exactly 0.
                return ((((((centralNumCoef[0] * yMinusOneSquared) + centralNumCoef[1]) * yMinusOneSquared + centralNumCoef[2]) * yMinusOneSquared + centralNumCoef[3]) * yMinusOneSquared + centralNumCoef[4]) * yMinusOneSquared + centralNumCoef[5]) * yMinusOne / ((((((centralDenCoef[0] * yMinusOneSquared) + centralDenCoef[1]) * yMinusOneSquared + centralDenCoef[2]) * yMinusOneSquared + centralDenCoef[3]) * yMinusOneSquared + centralDenCoef[4]) * yMinusOneSquared + 1.0);
            }
            if ((y > 0.0) && (y < lowSplit))
            {
                // For example, y = 0.01 gives ln(0.005) ≈ -5.298, so tailArg ≈ sqrt(10.597) ≈
                // 3.255. The result is positive, since a small erfc needs a large x.
                double tailArg = Math.Sqrt(-2.0 * Math.Log(y / 2.0));
                return ((((((tailNumCoef[0] * tailArg) + tailNumCoef[1]) * tailArg + tailNumCoef[2]) * tailArg + tailNumCoef[3]) * tailArg + tailNumCoef[4]) * tailArg + tailNumCoef[5]) / (((((tailDenCoef[0] * tailArg) + tailDenCoef[1]) * tailArg + tailDenCoef[2]) * tailArg + tailDenCoef[3]) * tailArg + 1.0);
            }
            if ((y > highSplit) && (y < 2.0))
            {
                // Uses erfcinv(2 - y) = -erfcinv(y): 1 - y/2 equals (2 - y)/2, so the same tail
                // rational is evaluated at 2 - y and negated.
                double tailArg = Math.Sqrt(-2.0 * Math.Log(1.0 - (y / 2.0)));
                return -((((((tailNumCoef[0] * tailArg) + tailNumCoef[1]) * tailArg + tailNumCoef[2]) * tailArg + tailNumCoef[3]) * tailArg + tailNumCoef[4]) * tailArg + tailNumCoef[5]) / (((((tailDenCoef[0] * tailArg) + tailDenCoef[1]) * tailArg + tailDenCoef[2]) * tailArg + tailDenCoef[3]) * tailArg + 1.0);
            }
            // The tail ranges exclude 0 and 2, where the logarithm would be infinite, so these
            // endpoints are handled on their own.
            if (y == 0.0)
            {
                return double.PositiveInfinity;
            }
            if (y == 2.0)
            {
                return double.NegativeInfinity;
            }
            return double.NaN;
        }
    }
}
