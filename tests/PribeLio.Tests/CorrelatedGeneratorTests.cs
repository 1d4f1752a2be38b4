using System;
using PRIBELIO;
using Xunit;

namespace PribeLio.Tests
{
	public class CorrelatedGeneratorTests
	{
		static readonly double[,] ThreeGroups = { { 1, 0.6, 0.3 }, { 0.6, 1, -0.2 }, { 0.3, -0.2, 1 } };

		[Fact]
		public void SamplesCarryTheRequestedCorrelations()
		{
			double[] corr = new CorrelatedGenerator(3, 2000, ThreeGroups).getCorr();
			Assert.InRange(corr[0], 0.6 - 0.08, 0.6 + 0.08);
			Assert.InRange(corr[1], 0.3 - 0.08, 0.3 + 0.08);
			Assert.InRange(corr[4], -0.2 - 0.08, -0.2 + 0.08);
		}

		[Fact]
		public void ConsistencyRefusesAMatrixThatIsNotPositiveDefinite()
		{
			CorrelatedGenerator generator = new CorrelatedGenerator();
			Assert.True(generator.checkConsistancy(3, 50, ThreeGroups));
			Assert.False(generator.checkConsistancy(2, 50, new double[,] { { 1, 2 }, { 2, 1 } }));
		}
	}
}
