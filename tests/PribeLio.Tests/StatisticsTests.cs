/*
 * Compares the statistics routines against reference values, mostly to 9 decimal places, and
 * checks that bad parameters either throw or give NaN.
 */
using System;
using PRIBELIO;
using Xunit;

namespace PribeLio.Tests
{
	public class StatisticsTests
	{
		[Fact]
		public void NormalGivesTextbookQuantilesAndRefusesNegativeSigma()
		{
			Assert.Equal(0.9750021048517795, Normal.CumulativeDistributionFunction(1.96), 9);
			Assert.InRange(Normal.InverseCumulativeDensityFunction(0.975, 0, 1), 1.959963985 - 1e-8, 1.959963985 + 1e-8);
			Assert.Throws<ArgumentException>(() => Normal.CumulativeDistributionFunction(0, 0, -1));
		}

		[Fact]
		public void ErrorFunctionComplement()
		{
			Assert.Equal(0.479500122186953, ErrorFunction.erfc(0.5), 9);
		}

		[Fact]
		public void GammaLogIncompleteAndDensity()
		{
			Assert.Equal(0.5723649429247001, Gamma.Ln(0.5), 9);
			// ln Gamma(x) is -ln x - 0.5772x near 0, also at exactly machine epsilon.
			Assert.Equal(-Math.Log(StatsSupport.EPS()), Gamma.Ln(StatsSupport.EPS()), 9);
			// The lower regularised value for shape 2 at 3 is 1 − e⁻³(1 + 3) = 1 − 4e⁻³ ≈ 0.3233.
			Assert.Equal(0.323323583816937, Gamma.Incomplete(2, 3), 9);
			Assert.Equal(0.124652019483081, Gamma.Incomplete(5, 3, GammaIncompleteEnum.Upper), 9);
			// At x = 1 with shape 2 and scale 1, the density is x·e⁻ˣ/Γ(2) = e⁻¹.
			Assert.Equal(Math.Exp(-1), Gamma.ProbabilityDensityFunction(1, 2, 1), 9);
			// No mass at or below zero for shape above 1.
			Assert.Equal(0.0, Gamma.ProbabilityDensityFunction(0, 2, 1));
			Assert.Equal(0.0, Gamma.ProbabilityDensityFunction(-1, 2, 1));
		}

		[Fact]
		public void ChiSquaredCriticalValueOfOneDegree()
		{
			Assert.Equal(0.95, ChiSquared.CumulativeDistributionFunction(3.841458820694124, 1), 9);
		}

		[Fact]
		public void BetaCompleteIncompleteAndInverse()
		{
			// B(2,3) = Γ(2)Γ(3)/Γ(5) = 1·2/24 = 1/12.
			Assert.Equal(1.0 / 12, Beta.CalcBeta(2, 3), 9);
			// The regularised incomplete value at 0.5 is (6 + 4 + 1)/16 = 11/16 = 0.6875.
			Assert.Equal(0.6875, Beta.CalcBeta(2, 3, 0.5), 9);
			Assert.Equal(0.6875, Beta.CumulativeDistributionFunction(0.5, 2, 3), 9);
			// The inverse maps 0.6875 back to the 0.5 it came from.
			Assert.Equal(0.5, Beta.Inverse(0.6875, 2, 3), 9);
			Assert.True(double.IsNaN(Beta.CumulativeDistributionFunction(0.5, 0, 3)));
			Assert.True(double.IsNaN(Beta.CumulativeDistributionFunction(0.5, 2, -1)));
		}

		[Fact]
		public void HistogramClosesTheLastBinOnTheMaximum()
		{
			// Five values from 10 to 20 in four bins of width 2.5. The maximum 20 sits on the top
			// edge and is counted in the last bin with 17.5, which gives that bin 2.
			Histogram h = new Histogram(4, new double[] { 20, 10, 12.5, 15, 17.5 });
			Assert.Equal(new double[] { 10, 12.5, 15, 17.5, 20 }, h.getbinBoudaries());
			Assert.Equal(new int[] { 1, 1, 1, 2 }, h.getCounts());
		}
	}
}
