using System;
using System.Drawing.Drawing2D;

namespace PRIBELIO
{
	/// <summary>
	/// Summary description for Histogram.
	/// </summary>
	public class Histogram
	{
		private double[] binBoundaries_;
		private int[] counts_;
		private int numSmaller_;
		private	int numLarger_;


		// creation of the histogram
		public Histogram(int numBins, double[] data)
		{
			if(data != null && data.Length > 0)
			{
				double[] thisdata = new double[data.Length];
				Array.Copy(data, thisdata, data.Length);
				Array.Sort(thisdata);

				counts_ = new int[numBins];
				// Bins span the data's own minimum and maximum, so in practice every value lands
				// in a bin and numSmaller_ and numLarger_ stay 0.
				CalcBinBoundaries(numBins, thisdata[0], thisdata[data.Length-1]);

				AddSortedData(thisdata);
			}
		}
	
		public int[] getCounts()
		{
			return counts_;
		}

		public double[] getbinBoudaries()
		{
			return binBoundaries_;
		}

		private void AddSortedData(double[] data)
		{
			// Adds counts to the histogram assuming the data array is sorted.  Special care 
			// must be taken because it is possible that some of the starting data is less than 
			// the min of the binBoundaries array or there may be data left in the data array after
			// the binBoundaries have been completely used.
	
			// find the begining of the data points
			int i = 0;
			while(data[i] < binBoundaries_[0]) // while the data is smaller than the smallest boundary
			{
				++i;
				++numSmaller_;
			}

			// move thru the bin boundaries one at a time
			for(int j=0; j<counts_.Length; ++j)
			{
				if(i>= data.Length) // check for the end of the data
					break; 

				// The last bin is closed on its right edge so that the maximum value is counted.
				// Every other bin is half-open, [low, high).
				while(i<data.Length && ((j==counts_.Length-1)? data[i]<=binBoundaries_[j+1]:data[i]<binBoundaries_[j+1]))
				{
					++counts_[j];
					++i;
				}
			}

			// count the leftover values as larger than the largest bin boundary
			if(i < data.Length)
			{
				numLarger_ += data.Length - i;
			}
		}

		private void CalcBinBoundaries(int numBins, double minValue, double maxValue)
		{
			// The total number of bin boundaries is numBins+1 => numBins-1 internal boundaries plus the minValue
			// and maxValue.

			binBoundaries_  = new double[numBins+1];
			binBoundaries_[0] = minValue;
			binBoundaries_[binBoundaries_.Length-1] = maxValue;

			// Bins are equal width. For example, min 10, max 20 and 4 bins give boundaries 10,
			// 12.5, 15, 17.5, 20. If all values are equal the width is 0, and every value goes
			// into the last bin.
			double binWidth = (maxValue - minValue)/numBins;

			for(int i=1; i<binBoundaries_.Length-1; ++i)
			{
				binBoundaries_[i] = binBoundaries_[0] + i*binWidth;
			}
		}


		private void CheckBinBoundaries(double[] boundaries)
		{
			// Checks whether the boundaries are strictly increasing 
			for(int i=0; i<boundaries.Length-1; ++i)
			{
				if(boundaries[i] >= boundaries[i+1])
				{
					string st = String.Format("Bin boundary {0} is >= bin boundary {1}", boundaries[i], boundaries[i+1]);
					throw new ArgumentException(st);
				}
			}
		}
	}
}
