/*
 * Wraps one benchmark sample whose properties are serialized under one-letter names; the numeric
 * values pass through unchanged.
 */
using System;

public static class BenchmarkSamples
{
	public sealed class BenchmarkSample
	{
		private string name;

		private int score;

		private string method;

		private double factor;

		private int cores;

		[SerializedName("n")]
		public string Name
		{
			get
			{
				// The stored text keeps its case, and only the getter lower-cases it with the
				// invariant culture: "Alpha" reads back as "alpha", and null stays null.
				string text = name;
				if (text == null)
				{
					return null;
				}
				return text.ToLowerInvariant();
			}
			set
			{
				name = value;
			}
		}

		[SerializedName("s")]
		public int Score
		{
			get
			{
				return score;
			}
			set
			{
				score = value;
			}
		}

		[SerializedName("m")]
		public string Method
		{
			get
			{
				// Same rule as Name: lower-cased on read, with null passed through.
				string text = method;
				if (text == null)
				{
					return null;
				}
				return text.ToLowerInvariant();
			}
			set
			{
				method = value;
			}
		}

		[SerializedName("f")]
		public double Factor
		{
			get
			{
				return factor;
			}
			set
			{
				factor = value;
			}
		}

		[SerializedName("c")]
		public int Cores
		{
			get
			{
				return cores;
			}
			set
			{
				cores = value;
			}
		}
	}
}
