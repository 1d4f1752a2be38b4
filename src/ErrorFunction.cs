namespace PRIBELIO
{
    using System;

    public class ErrorFunction
    {
        /// <summary>
        /// jint picks the result: 0 gives erf(x), 1 gives erfc(x), 2 gives exp(x^2)*erfc(x). Any
        /// other value follows the jint == 2 path. Three ranges of |x| each use their own rational
        /// approximation, split at 0.46875 and 4.
        /// </summary>
        private static double erfcore(double x, int jint)
        {
            double num = 0.46875;
            double num2 = double.NaN;
            if (Math.Abs(x) <= num)
            {
                double[] numArray = new double[] { 3.1611237438705655, 113.86415415105016, 377.485237685302, 3209.3775891384694, 0.18577770618460315 };
                double[] numArray2 = new double[] { 23.601290952344122, 244.02463793444417, 1282.6165260773723, 2844.236833439171 };
                double num3 = Math.Abs(x);
                double num4 = num3 * num3;
                double num5 = numArray[4] * num4;
                double num6 = num4;
                for (int j = 0; j < 3; j++)
                {
                    num5 = (num5 + numArray[j]) * num4;
                    num6 = (num6 + numArray2[j]) * num4;
                }
                num2 = (x * (num5 + numArray[3])) / (num6 + numArray2[3]);
                // For |x| <= 0.46875 the fit gives erf(x) with its sign, so erfc is 1 - erf for
                // every x in this range.
                if (jint != 0)
                {
                    num2 = 1.0 - num2;
                }
                if (jint == 2)
                {
                    num2 = Math.Exp(num4) * num2;
                }
            }
            else if (Math.Abs(x) <= 4.0)
            {
                double[] numArray3 = new double[] { 0.5641884969886701, 8.883149794388377, 66.11919063714163, 298.6351381974001, 881.952221241769, 1712.0476126340707, 2051.0783778260716, 1230.3393547979972, 2.1531153547440383E-08 };
                double[] numArray4 = new double[] { 15.744926110709835, 117.6939508913125, 537.1811018620099, 1621.3895745666903, 3290.7992357334597, 4362.619090143247, 3439.3676741437216, 1230.3393548037495 };
                double num7 = Math.Abs(x);
                double num8 = numArray3[8] * num7;
                double num9 = num7;
                for (int k = 0; k < 7; k++)
                {
                    num8 = (num8 + numArray3[k]) * num7;
                    num9 = (num9 + numArray4[k]) * num7;
                }
                num2 = (num8 + numArray3[7]) / (num9 + numArray4[7]);
                if (jint != 2)
                {
                    double num11 = 0.0;
                    if (num7 < 0.0)
                    {
                        // num7 is an absolute value, so this branch never runs and Floor always
                        // applies.
                        num11 = Math.Ceiling((double) (num7 * 16.0)) / 16.0;
                    }
                    else
                    {
                        // Rounding |x| down to a multiple of 1/16 splits exp(-x^2) into two
                        // factors with the same sum; e.g. |x| = 1.3 gives floor(20.8)/16 = 1.25.
                        num11 = Math.Floor((double) (num7 * 16.0)) / 16.0;
                    }
                    double num12 = (num7 - num11) * (num7 + num11);
                    num2 = Math.Exp(-num11 * num11) * Math.Exp(-num12) * num2;
                }
            }
            else
            {
                double[] numArray5 = new double[] { 0.30532663496123236, 0.36034489994980445, 0.12578172611122926, 0.016083785148742275, 0.0006587491615298378, 0.016315387137302097 };
                double[] numArray6 = new double[] { 2.568520192289822, 1.8729528499234604, 0.5279051029514285, 0.06051834131244132, 0.0023352049762686918 };
                double num13 = Math.Abs(x);
                double num14 = 1.0 / (num13 * num13);
                double num15 = numArray5[5] * num14;
                double num16 = num14;
                for (int m = 0; m < 4; m++)
                {
                    num15 = (num15 + numArray5[m]) * num14;
                    num16 = (num16 + numArray6[m]) * num14;
                }
                num2 = (num14 * (num15 + numArray5[4])) / (num16 + numArray6[4]);
                // Subtracting the correction from 1/sqrt(pi) and dividing by |x| gives
                // erfc(|x|)*exp(x^2) for |x| > 4, so the scaled result needs no further work in
                // this region.
                num2 = (1.0 / Math.Sqrt(3.1415926535897931) - num2) / num13;
                if (jint != 2)
                {
                    if (num13 < 0.0)
                    {
                        num14 = Math.Ceiling((double) (num13 * 16.0)) / 16.0;
                    }
                    else
                    {
                        num14 = Math.Floor((double) (num13 * 16.0)) / 16.0;
                    }
                    double num17 = (num13 - num14) * (num13 + num14);
                    num2 = Math.Exp(-num14 * num14) * Math.Exp(-num17) * num2;
                    // When the product or the split of |x| overflows to infinity (|x| infinite or
                    // near it, where the split gives NaN) the result is forced to 0.0.
                    if (double.IsInfinity(num2) || double.IsInfinity(num14))
                    {
                        num2 = 0.0;
                    }
                }
            }
            // The rational fits are computed for |x|, so the sign of x is restored here: erf(x) =
            // 1 - erfc(|x|) for x > 0.46875, and erf(x) = erfc(|x|) - 1 for x < -0.46875.
            if (jint == 0)
            {
                if (x > num)
                {
                    num2 = 0.5 - num2 + 0.5;
                }
                if (x < -num)
                {
                    num2 = ((-0.5 + num2) - 0.5);
                }
            }
            else if (jint == 1)
            {
                if (x < -num)
                {
                    num2 = 2.0 - num2;
                }
            }
            else if (x < -num)
            {
                double num18;
                if (x < 0.0)
                {
                    // x is negative here, so Ceiling rounds toward zero and keeps num18*num18 <=
                    // x*x; e.g. x = -1.03 gives -16.48, then -16, so num18 = -1.0.
                    num18 = Math.Ceiling((double) (x * 16.0)) / 16.0;
                }
                else
                {
                    num18 = Math.Floor((double) (x * 16.0)) / 16.0;
                }
                // exp(x^2) is formed as exp(num18^2)*exp((x-num18)*(x+num18)), which equals
                // exp(x^2) but loses less accuracy than squaring x directly.
                double num20 = (x - num18) * (x + num18);
                double num19 = Math.Exp(num18 * num18) * Math.Exp(num20);
                // For negative x the scaled form uses erfc(-a) = 2 - erfc(a), giving 2*exp(x^2) -
                // num2.
                num2 = (num19 + num19) - num2;
            }
            return num2;
        }

        private static double erf(double x)
        {
            return erfcore(x, 0);
        }

        public static double erfc(double x)
        {
            return erfcore(x, 1);
        }

        /// <summary>
        /// Valid input is 0 &lt;= y &lt;= 2. y = 0 gives +infinity, y = 2 gives -infinity, and any
        /// other value outside the range, including NaN, gives NaN.
        /// </summary>
        public static double erfcinv(double y)
        {
            double[] numArray = new double[] { 0.01370600482778535, -0.3051415712357203, 1.524304069216834, -3.057303267970988, 2.710410832036097, -0.8862269264526915 };
            double[] numArray2 = new double[] { -0.05319931523264068, 0.6311946752267222, -2.432796560310728, 4.175081992982483, -3.32017038822143 };
            double[] numArray3 = new double[] { 0.005504751339936943, 0.2279687217114118, 1.697592457770869, 1.80293316878195, -3.093354679843504, -2.077595676404383 };
            double[] numArray4 = new double[] { 0.007784695709041462, 0.3224671290700398, 2.445134137142996, 3.754408661907416 };
            double num2 = 0.0485;
            double num3 = 1.9515;
            double num4;
            // The middle range uses a rational fit in y - 1, an odd series, so y = 1 gives exactly
            // 0.
            if ((y <= num3) && (y >= num2))
            {
                num4 = y - 1.0;
                double num5 = num4 * num4;
                return ((((((numArray[0] * num5) + numArray[1]) * num5 + numArray[2]) * num5 + numArray[3]) * num5 + numArray[4]) * num5 + numArray[5]) * num4 / ((((((numArray2[0] * num5) + numArray2[1]) * num5 + numArray2[2]) * num5 + numArray2[3]) * num5 + numArray2[4]) * num5 + 1.0);
            }
            // The tails use a substitution in sqrt(-2 ln(y/2)). The upper tail reuses the same
            // coefficients on 2 - y and negates the result, since erfcinv(2 - y) = -erfcinv(y).
            if ((y > 0.0) && (y < num2))
            {
                double num6 = Math.Sqrt((-2.0 * Math.Log(y / 2.0)));
                return ((((((numArray3[0] * num6) + numArray3[1]) * num6 + numArray3[2]) * num6 + numArray3[3]) * num6 + numArray3[4]) * num6 + numArray3[5]) / (((((numArray4[0] * num6) + numArray4[1]) * num6 + numArray4[2]) * num6 + numArray4[3]) * num6 + 1.0);
            }
            if ((y > num3) && (y < 2.0))
            {
                double num7 = Math.Sqrt((-2.0 * Math.Log((1.0 - (y / 2.0)))));
                return -((((((numArray3[0] * num7) + numArray3[1]) * num7 + numArray3[2]) * num7 + numArray3[3]) * num7 + numArray3[4]) * num7 + numArray3[5]) / (((((numArray4[0] * num7) + numArray4[1]) * num7 + numArray4[2]) * num7 + numArray4[3]) * num7 + 1.0);
            }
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
