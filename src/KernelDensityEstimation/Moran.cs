using System.Collections.Generic;

namespace fenmeLin
{
	class Moran
	{
		public enum MoranSpatialRelationship { msrInverseDistance, msrInverseDistanceSquared, msrFixedDistance, msrZoneOfIndifference, msrContiguity }
		public enum MoranStandardization { msNone, msRow }
		public enum MoranDistanceMethod { mdmEuclidean, mdmManhattan }

		private List<MoranSamplePoint> samples = new List<MoranSamplePoint>();
		private double[][] matrix;

		public MoranSpatialRelationship SpatialRelationship { get; set; }
		public MoranStandardization Standardization { get; set; }
		public MoranDistanceMethod DistanceMethod { get; set; }
		public double DistanceBand { get; set; }
		public double I { get; private set; }

		public void AddSample(double x, double y, double value)
		{
			samples.Add(new MoranSamplePoint { x = x, y = y, z = value });
		}

		public void AddWeightMatrix(double[][] weights)
		{
			matrix = weights;
		}

		/// <summary>
		/// Maps one matrix entry to a weight; with DistanceBand 5, an entry of 10 gives 0 under
		/// fixed distance and 5/10 = 0.5 under zone of indifference.
		/// </summary>
		private double Weight(double d)
		{
			switch(SpatialRelationship)
			{
				case MoranSpatialRelationship.msrFixedDistance:
					return d <= DistanceBand ? 1 : 0;
				case MoranSpatialRelationship.msrZoneOfIndifference:
					return d <= DistanceBand ? 1 : DistanceBand / d;
				case MoranSpatialRelationship.msrContiguity:
					// The handed values are taken as the neighbour relation: nonzero is a neighbour.
					return d != 0 ? 1 : 0;
				default:
					// Inverse distance (squared): CalculateMoransI hands the inverted distances, the weights themselves.
					return d;
			}
		}

		public void Calculate()
		{
			int n = samples.Count;
			double[][] w = new double[n][];
			double s0 = 0;
			for(int i = 0; i < n; i++)
			{
				w[i] = new double[n];
				double rowSum = 0;
				for(int j = 0; j < n; j++)
				{
					w[i][j] = i == j ? 0 : Weight(matrix[i][j]);
					rowSum += w[i][j];
				}
				// A row that sums to zero is left unscaled, so it adds nothing to s0.
				if(Standardization == MoranStandardization.msRow && rowSum != 0)
				{
					for(int j = 0; j < n; j++)
						w[i][j] /= rowSum;
					rowSum = 1;
				}
				s0 += rowSum;
			}

			double mean = 0;
			foreach(MoranSamplePoint p in samples)
				mean += p.z / n;

			double cross = 0;
			double squares = 0;
			for(int i = 0; i < n; i++)
			{
				double di = samples[i].z - mean;
				squares += di * di;
				for(int j = 0; j < n; j++)
					cross += w[i][j] * di * (samples[j].z - mean);
			}

			// Example: values 1 and 3 with mutual weight 1 give mean 2, cross -2, squares 2 and s0
			// 2, so I = 2/2 * -2/2 = -1.
			I = n / s0 * cross / squares;
		}
	}
}
