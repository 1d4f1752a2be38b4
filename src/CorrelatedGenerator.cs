/*
 * Generates rows of correlated normal samples from a given matrix by eigen-decomposition and can
 * measure the sample correlations of what it produced. Each entry point decomposes the matrix M
 * into eigenvectors V and eigenvalues D and builds P = V·sqrt(D). For each row it multiplies P by
 * a column of independent deviates from getRandomNormal, so for a symmetric M with non-negative
 * eigenvalues the rows have covariance M. The sampling constructor then runs Correlation, which
 * fills the corr array read through getCorr. getCorrelatedMatrix returns the rows instead, and
 * checkConsistancy only tests them for NaN.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using Bluebit.MatrixLibrary;

namespace PRIBELIO
{
	public class CorrelatedGenerator
	{
		/// <summary>
		/// Pearson coefficients for column pairs in the order 12, 13, 14, 15, 23, 24, 25, 34, 35,
		/// 45 (columns counted from 1); all zero until the sampling constructor runs Correlation.
		/// </summary>
		double[] corr = new double[10];
		public CorrelatedGenerator()
		{

		}

		/// <summary>
		/// n is the matrix order and sample column count, iteration the number of sample rows; n
		/// must be at least 2 because Correlation reads column index 1.
		/// </summary>
		public CorrelatedGenerator(int n, int iteration, double[,] _matrix)
		{
			Matrix M = new Matrix(_matrix);

			Eigen eigen = new Eigen(M);
			CMatrix W = (CMatrix)eigen.Eigenvalues;
			CMatrix V = eigen.Eigenvectors;

			CMatrix W2 = new CMatrix(n,n);
			// Only the first five eigenvalues are placed on the diagonal, so this layout serves n
			// up to five. A negative eigenvalue makes Math.Sqrt return NaN, which then spreads
			// into the samples.
			if(n>0)W2[0,0] = Math.Sqrt(W[0,0].Real);
			if(n>1)W2[1,1] = Math.Sqrt(W[1,0].Real);
			if(n>2)W2[2,2] = Math.Sqrt(W[2,0].Real);
			if(n>3)W2[3,3] = Math.Sqrt(W[3,0].Real);
			if(n>4)W2[4,4] = Math.Sqrt(W[4,0].Real);
			// A = sqrt(D)·Vᵀ, so P = Aᵀ and P·Pᵀ = V·D·Vᵀ reproduces the input; for an identity
			// input, P is orthogonal and the samples stay uncorrelated.
			CMatrix A = (W2.Times(V.Transpose()));
			CMatrix P = A.Transpose();
			CMatrix X = new CMatrix(iteration, n);

			//generate N(0,1) deviates, z, and set 
			//x =Az to obtain required random numbers 

			CMatrix Z = new CMatrix(n,1);
			Random rnds = new Random();
			CVector x;
			for(int t=0;t<iteration;t++)
			{
				Z=getZs(n, rnds);
				x = P.Times(Z).ColVector(0);
				X.SetRow(t, x);
			}
			Correlation(X, iteration, n);
			
			
		}

		/// <summary>
		/// Same sampling as the constructor, but it reports one progress step to load per row and
		/// returns the iteration×n matrix without touching corr.
		/// </summary>
		public Bluebit.MatrixLibrary.CMatrix getCorrelatedMatrix(int n, int iteration, double[,] _matrix, Loading load)
		{
			Matrix M = new Matrix(_matrix);

			Eigen eigen = new Eigen(M);
			CMatrix W = (CMatrix)eigen.Eigenvalues;
			CMatrix V = eigen.Eigenvectors;
			CMatrix W2 = new CMatrix(n,n);
			if(n>0)W2[0,0] = Math.Sqrt(W[0,0].Real);
			if(n>1)W2[1,1] = Math.Sqrt(W[1,0].Real);
			if(n>2)W2[2,2] = Math.Sqrt(W[2,0].Real);
			if(n>3)W2[3,3] = Math.Sqrt(W[3,0].Real);
			if(n>4)W2[4,4] = Math.Sqrt(W[4,0].Real);
			CMatrix A = (W2.Times(V.Transpose()));
			CMatrix P = A.Transpose();
			CMatrix X = new CMatrix(iteration, n);

			//generate N(0,1) deviates, z, and set 
			//x =Az to obtain required random numbers 

			CMatrix Z = new CMatrix(n,1);
			Random rnds = new Random();
			CVector x;
			for(int t=0;t<iteration;t++)
			{
				Z=getZs(n, rnds);
				x = P.Times(Z).ColVector(0);
				X.SetRow(t, x);
				load.updateProgress();
			}
			return X;
		}

		/// <summary>
		/// Samples only to see whether the matrix yields usable numbers: returns true once any row
		/// sums to a non-NaN value, false when every row is NaN or iteration is zero.
		/// </summary>
		public bool checkConsistancy(int n, int iteration, double[,] _matrix)
		{
			Matrix M = new Matrix(_matrix);

			Eigen eigen = new Eigen(M);
			CMatrix W = (CMatrix)eigen.Eigenvalues;
			CMatrix V = eigen.Eigenvectors;

			CMatrix W2 = new CMatrix(n,n);
			if(n>0)W2[0,0] = Math.Sqrt(W[0,0].Real);
			if(n>1)W2[1,1] = Math.Sqrt(W[1,0].Real);
			if(n>2)W2[2,2] = Math.Sqrt(W[2,0].Real);
			if(n>3)W2[3,3] = Math.Sqrt(W[3,0].Real);
			if(n>4)W2[4,4] = Math.Sqrt(W[4,0].Real);
			CMatrix A = (W2.Times(V.Transpose()));
			CMatrix P = A.Transpose();
			CMatrix X = new CMatrix(iteration, n);

			//generate N(0,1) deviates, z, and set 
			//x =Az to obtain required random numbers 

			CMatrix Z = new CMatrix(n,1);
			Random rnds = new Random();
			CVector x;
			for(int t=0;t<iteration;t++)
			{
				Z=getZs(n, rnds);
				x = P.Times(Z).ColVector(0);
				X.SetRow(t, x);
				
			}
			for(int i=0;i<X.Rows;i++)
			{
				if(Complex.IsNaN(X.RowSum(i))==false)
				{
					return true;
				}
			}
			return false;
		}

		private CMatrix getZs(int size, Random random)
		{
			CMatrix matrix = new CMatrix(size, 1);
			for(int i=0;i<size;i++)
			{
				matrix[i,0]=getRandomNormal(random);
			}
			return matrix;
		}

		/// <summary>
		/// Computes r = Σ(dx·dy)/sqrt(Σdx²·Σdy²) per column pair from deviations about the column
		/// means. Columns at or beyond n keep zero totals, so their entries become 0/0 = NaN; for n
		/// = 3 only corr[0], corr[1] and corr[4] carry values.
		/// </summary>
		private void Correlation(CMatrix biv, int iterations, int n)
		{
			Complex x1_sum = biv.ColVector(0).Sum();
			Complex x2_sum = biv.ColVector(1).Sum();
			Complex x3_sum = 0;
			Complex x4_sum = 0;
			Complex x5_sum = 0;
			if(n>2)			
			{x3_sum = biv.ColVector(2).Sum();}
			if(n>3)
			{x4_sum = biv.ColVector(3).Sum();}
			if(n>4)
			{x5_sum = biv.ColVector(4).Sum();}

			double x1_mean = x1_sum.Real/iterations;
			double x2_mean = x2_sum.Real/iterations;
			double x3_mean = x3_sum.Real/iterations;
			double x4_mean = x4_sum.Real/iterations;
			double x5_mean = x5_sum.Real/iterations;

			double mult12 = 0;
			double mult13 = 0;
			double mult14 = 0;
			double mult15 = 0;
			double mult23 = 0;
			double mult24 = 0;
			double mult25 = 0;
			double mult34 = 0;
			double mult35 = 0;
			double mult45 = 0;

			double x1m2 = 0;
			double x2m2 = 0;
			double x3m2 = 0;
			double x4m2 = 0;
			double x5m2 = 0;

			for(int i=0;i<iterations;i++)
			{
				x1m2 += Math.Pow((biv[i,0].Real-x1_mean),2);
				x2m2 += Math.Pow((biv[i,1].Real-x2_mean),2);
				if(n>2)
				{x3m2 += Math.Pow((biv[i,2].Real-x3_mean),2);}
				if(n>3)
				{x4m2 += Math.Pow((biv[i,3].Real-x4_mean),2);}
				if(n>4)
				{x5m2 += Math.Pow((biv[i,4].Real-x5_mean),2);}

				mult12 += (biv[i,0].Real-x1_mean)*(biv[i,1].Real-x2_mean);

				if(n>2)
				{mult13 += (biv[i,0].Real-x1_mean)*(biv[i,2].Real-x3_mean);}

				if(n>3)
				{mult14 += (biv[i,0].Real-x1_mean)*(biv[i,3].Real-x4_mean);}
				if(n>4)
				{mult15 += (biv[i,0].Real-x1_mean)*(biv[i,4].Real-x5_mean);}

				if(n>2)
				{mult23 += (biv[i,1].Real-x2_mean)*(biv[i,2].Real-x3_mean);}
				if(n>3)
				{mult24 += (biv[i,1].Real-x2_mean)*(biv[i,3].Real-x4_mean);}
				if(n>4)
				{mult25 += (biv[i,1].Real-x2_mean)*(biv[i,4].Real-x5_mean);}

				if(n>3)
				{mult34 += (biv[i,2].Real-x3_mean)*(biv[i,3].Real-x4_mean);}
				if(n>4)
				{mult35 += (biv[i,2].Real-x3_mean)*(biv[i,4].Real-x5_mean);}

				if(n>4)
				{mult45 += (biv[i,3].Real-x4_mean)*(biv[i,4].Real-x5_mean);}
			}

			corr[0] = mult12/(Math.Sqrt(x1m2*x2m2));	
			corr[1] = mult13/(Math.Sqrt(x1m2*x3m2));	
			corr[2] = mult14/(Math.Sqrt(x1m2*x4m2));	
			corr[3] = mult15/(Math.Sqrt(x1m2*x5m2));	

			corr[4] = mult23/(Math.Sqrt(x2m2*x3m2));	
			corr[5] = mult24/(Math.Sqrt(x2m2*x4m2));	
			corr[6] = mult25/(Math.Sqrt(x2m2*x5m2));	

			corr[7] = mult34/(Math.Sqrt(x3m2*x4m2));	
			corr[8] = mult35/(Math.Sqrt(x3m2*x5m2));	

			corr[9] = mult45/(Math.Sqrt(x4m2*x5m2));	
		}

		/// <summary>
		/// Returns the field itself, so callers share the array the generator holds.
		/// </summary>
		public double[] getCorr()
		{
			return corr;
		}

		/// <summary>
		/// Polar method: picks a point in the square [-1,1)², keeps it only when w &lt; 1, then
		/// scales by sqrt(-2 ln w / w) to get an N(0,1) value; only the deviate from x2 is
		/// returned.
		/// </summary>
		private double getRandomNormal(Random random)
		{
			double w;
			double x1, x2;
			do
			{
				double d1 = random.NextDouble();
				x1 = 2.0 * d1 - 1.0;
				d1 = random.NextDouble();
				x2 = 2.0 * d1 - 1.0;
				w = Math.Pow(x1,2) + Math.Pow(x2, 2);
			}while(w >= 1.0);
			w = Math.Sqrt((-2.0 * Math.Log(w))/w);
			return x2*w;
		}

		/// <summary>
		/// Shows the top-left n×n block in a message box, each value rounded to three decimals in
		/// brackets, one row per line.
		/// </summary>
		public void outPut(double[,] matrix, int n)
		{
			string output= "";
			for(int i=0;i<n;i++)
			{
				for(int j=0;j<n;j++)
				{
					output = output + "["+Math.Round(matrix[i,j], 3).ToString() + "]\t";
				}
				output+="\n";
			}
			MessageBox.Show(output);
		}

		public void outPut(CMatrix matrix, int n)
		{
			string output= "";
			for(int i=0;i<n;i++)
			{
				for(int j=0;j<n;j++)
				{
					output = output + "["+Math.Round(matrix[i,j].Real , 3).ToString() + "]\t";
				}
				output+="\n";
			}
			MessageBox.Show(output);
		}

		public void outPut(double[] matrix, int n)
		{
			string output= "";
			for(int i=0;i<n;i++)
			{
				output = output + "["+Math.Round(matrix[i], 3).ToString() + "]\t";
				output+="\n";
			}
			MessageBox.Show(output);
		}
	}
}
