// Stand-in for Bluebit.MatrixLibrary (a commercial .NET matrix library that can't be had here).
// It holds only the members that src/CorrelatedGenerator.cs calls: Matrix built from a double[,],
// Eigen with Eigenvalues (an n x 1 column) and Eigenvectors, the complex matrix CMatrix, its
// column vector CVector and the Complex number. The eigen decomposition is handed on to
// MathNet.Numerics.
using System;

namespace Bluebit.MatrixLibrary
{
	/// <summary>A complex number; a double converts to it with a zero imaginary part.</summary>
	public struct Complex
	{
		private double re;
		private double im;

		internal Complex(double real, double imag)
		{
			re = real;
			im = imag;
		}

		public double Real
		{
			get { return re; }
		}

		public static implicit operator Complex(double value)
		{
			return new Complex(value, 0);
		}

		/// <summary>True when either part is NaN.</summary>
		public static bool IsNaN(Complex value)
		{
			return double.IsNaN(value.re) || double.IsNaN(value.im);
		}

		internal static Complex Add(Complex a, Complex b)
		{
			return new Complex(a.re + b.re, a.im + b.im);
		}

		internal static Complex Multiply(Complex a, Complex b)
		{
			return new Complex(a.re * b.re - a.im * b.im, a.re * b.im + a.im * b.re);
		}
	}

	/// <summary>A real matrix.</summary>
	public class Matrix
	{
		internal double[,] data;

		public Matrix(double[,] values)
		{
			data = (double[,])values.Clone();
		}
	}

	/// <summary>A complex vector.</summary>
	public class CVector
	{
		internal Complex[] data;

		internal CVector(int length)
		{
			data = new Complex[length];
		}

		public Complex Sum()
		{
			Complex sum = 0;
			for(int i=0; i<data.Length; i++)
				sum = Complex.Add(sum, data[i]);
			return sum;
		}
	}

	/// <summary>A complex matrix, indexed [row, column] from 0.</summary>
	public class CMatrix
	{
		private Complex[,] data;

		public CMatrix(int rows, int cols)
		{
			data = new Complex[rows, cols];
		}

		public Complex this[int row, int col]
		{
			get { return data[row, col]; }
			set { data[row, col] = value; }
		}

		public int Rows
		{
			get { return data.GetLength(0); }
		}

		internal int Cols
		{
			get { return data.GetLength(1); }
		}

		/// <summary>Matrix product this * m.</summary>
		public CMatrix Times(CMatrix m)
		{
			CMatrix result = new CMatrix(Rows, m.Cols);
			for(int i=0; i<Rows; i++)
				for(int j=0; j<m.Cols; j++)
				{
					Complex sum = 0;
					for(int k=0; k<Cols; k++)
						sum = Complex.Add(sum, Complex.Multiply(data[i, k], m.data[k, j]));
					result.data[i, j] = sum;
				}
			return result;
		}

		/// <summary>The transpose, without conjugating.</summary>
		public CMatrix Transpose()
		{
			CMatrix result = new CMatrix(Cols, Rows);
			for(int i=0; i<Rows; i++)
				for(int j=0; j<Cols; j++)
					result.data[j, i] = data[i, j];
			return result;
		}

		public CVector ColVector(int col)
		{
			CVector v = new CVector(Rows);
			for(int i=0; i<Rows; i++)
				v.data[i] = data[i, col];
			return v;
		}

		public void SetRow(int row, CVector v)
		{
			for(int j=0; j<Cols; j++)
				data[row, j] = v.data[j];
		}

		public Complex RowSum(int row)
		{
			Complex sum = 0;
			for(int j=0; j<Cols; j++)
				sum = Complex.Add(sum, data[row, j]);
			return sum;
		}
	}

	/// <summary>
	/// Eigen decomposition of a square matrix: Eigenvalues is an n x 1 column and column k of
	/// Eigenvectors belongs to eigenvalue k.
	/// </summary>
	public class Eigen
	{
		private CMatrix values;
		private CMatrix vectors;

		public Eigen(Matrix m)
		{
			MathNet.Numerics.LinearAlgebra.Factorization.Evd<double> evd =
				MathNet.Numerics.LinearAlgebra.Matrix<double>.Build.DenseOfArray(m.data).Evd();
			int n = m.data.GetLength(0);
			values = new CMatrix(n, 1);
			vectors = new CMatrix(n, n);
			for(int i=0; i<n; i++)
			{
				System.Numerics.Complex lambda = evd.EigenValues[i];
				values[i, 0] = new Complex(lambda.Real, lambda.Imaginary);
				for(int j=0; j<n; j++)
					vectors[i, j] = evd.EigenVectors[i, j];
			}
		}

		public CMatrix Eigenvalues
		{
			get { return values; }
		}

		public CMatrix Eigenvectors
		{
			get { return vectors; }
		}
	}
}
