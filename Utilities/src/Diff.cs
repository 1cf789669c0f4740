/*
 * Computes the differences between two lists and can replay them as callbacks. FindDifferences
 * runs Lcs, which trims the common head and tail of a range, marks one-sided leftovers as
 * modified, and otherwise splits the range at the point Sms finds where a forward search and a
 * backward search along diagonals meet. CreateDiffs then groups the modified flags into Item
 * blocks, and ProcessDifferences walks those blocks, pairing the unchanged stretches between them.
 * One pair of scratch vectors is shared by every recursive call.
 */
using System;
using System.Collections.Generic;

namespace Utilities
{
	public class Diff<T>
	{
		public Func<T, T, bool> Comparer { get; set; }

		public Diff()
			: this(null)
		{
		}

		public Diff(Func<T, T, bool> comparer)
		{
			Comparer = comparer;
		}

		public Item[] FindDifferences(IList<T> setA, IList<T> setB)
		{
			DiffData dataA = new DiffData(setA);
			DiffData dataB = new DiffData(setB);

			// Diagonals range from -max to max, and the offsets in Sms shift them to non-negative
			// indexes. For 3 and 2 elements, max is 6 and each vector holds 14 entries.
			int max = setA.Count + setB.Count + 1;
			int[] downVector = new int[2 * max + 2];
			int[] upVector = new int[2 * max + 2];

			Lcs(dataA, 0, setA.Count, dataB, 0, setB.Count,
				downVector, upVector);

			return CreateDiffs(dataA, dataB);
		}

		public void ProcessDifferences(IList<T> left, IList<T> right, Action<T, T> changedOrUnchangedAction, Action<T> insertedAction, Action<T> deletedAction)
		{
			int posLeft = 0, posRight = 0;
			foreach (var diff in FindDifferences(left, right))
			{
				// Elements before a block are paired one to one, then the block's deletions and
				// insertions follow in that order.
				while (posLeft < diff.StartA && posRight < diff.StartB && posLeft < left.Count && posRight < right.Count)
				{
					changedOrUnchangedAction(left[posLeft], right[posRight]);
					posLeft++;
					posRight++;
				}
				while (posLeft < diff.StartA + diff.DeletedA)
				{
					deletedAction(left[posLeft]);
					posLeft++;
				}
				while (posRight < diff.StartB + diff.InsertedB)
				{
					insertedAction(right[posRight]);
					posRight++;
				}
			}
			// Elements after the last block are paired until the shorter list runs out.
			while (posLeft < left.Count && posRight < right.Count)
			{
				changedOrUnchangedAction(left[posLeft], right[posRight]);
				posLeft++;
				posRight++;
			}
		}

		/// <summary>
		/// Diagonal k is x - y. The forward pass stores the furthest x reached on each diagonal
		/// after d edits, and the backward pass stores the smallest. The first diagonal where the
		/// backward x is at or below the forward x gives the split point returned.
		/// </summary>
		private SmsReturnData Sms(DiffData dataA, int lowerA, int upperA, DiffData dataB, int lowerB, int upperB, int[] downVector, int[] upVector)
		{
			int max = dataA.Data.Count + dataB.Data.Count + 1;

			int downK = lowerA - lowerB;
			int upK = upperA - upperB;

			int delta = (upperA - lowerA) - (upperB - lowerB);
			bool oddDelta = (delta & 1) != 0;

			int downOffset = max - downK;
			int upOffset = max - upK;

			int maxD = ((upperA - lowerA + upperB - lowerB) / 2) + 1;

			downVector[downOffset + downK + 1] = lowerA;
			upVector[upOffset + upK - 1] = upperA;

			for (int d = 0; d <= maxD; d++)
			{

				for (int k = downK - d; k <= downK + d; k += 2)
				{
					int x, y;
					// On the lowest diagonal the only step comes from k+1. Elsewhere the code
					// takes whichever of k-1 plus one and k+1 reaches further.
					if (k == downK - d)
					{
						x = downVector[downOffset + k + 1];
					}
					else
					{
						x = downVector[downOffset + k - 1] + 1;
						if (k < downK + d && downVector[downOffset + k + 1] >= x)
						{
							x = downVector[downOffset + k + 1];
						}
					}
					y = x - k;

					while (x < upperA && y < upperB && Equals(dataA.Data[x], dataB.Data[y]))
					{
						x++; y++;
					}
					downVector[downOffset + k] = x;

					// With an odd size difference, an overlap can first appear after a forward
					// step. With an even one it appears after a backward step, so each check sits
					// in only one of the two loops.
					if (oddDelta && (upK - d < k) && (k < upK + d))
					{
						if (upVector[upOffset + k] <= downVector[downOffset + k])
						{
							return new SmsReturnData(downVector[downOffset + k],
								downVector[downOffset + k] - k);
						}
					}
				}

				for (int k = upK - d; k <= upK + d; k += 2)
				{
					int x, y;
					if (k == upK + d)
					{
						x = upVector[upOffset + k - 1];
					}
					else
					{
						x = upVector[upOffset + k + 1] - 1;
						if (k > upK - d && upVector[upOffset + k - 1] < x)
						{
							x = upVector[upOffset + k - 1];
						}
					}
					y = x - k;

					while (x > lowerA && y > lowerB && Equals(dataA.Data[x - 1], dataB.Data[y - 1]))
					{
						x--; y--;
					}
					upVector[upOffset + k] = x;

					if (!oddDelta && (downK - d <= k) && (k <= downK + d))
					{
						if (upVector[upOffset + k] <= downVector[downOffset + k])
						{
							return new SmsReturnData(downVector[downOffset + k],
								downVector[downOffset + k] - k);
						}
					}
				}
			}

			throw new ApplicationException("the algorithm should never come here.");
		}

		private void Lcs(DiffData dataA, int lowerA, int upperA, DiffData dataB, int lowerB, int upperB, int[] downVector, int[] upVector)
		{
			// Dropping matching ends first keeps Sms working only on ranges that start and end
			// with a mismatch.
			while (lowerA < upperA && lowerB < upperB && Equals(dataA.Data[lowerA], dataB.Data[lowerB]))
			{
				lowerA++; lowerB++;
			}

			while (lowerA < upperA && lowerB < upperB && Equals(dataA.Data[upperA - 1], dataB.Data[upperB - 1]))
			{
				--upperA; --upperB;
			}

			// If A is used up, every remaining B element counts as inserted. If B is used up,
			// every remaining A element counts as deleted.
			if (lowerA == upperA)
			{
				while (lowerB < upperB)
				{
					dataB.Modified[lowerB++] = true;
				}
			}
			else if (lowerB == upperB)
			{
				while (lowerA < upperA)
				{
					dataA.Modified[lowerA++] = true;
				}
			}
			else
			{
				SmsReturnData sms = Sms(dataA, lowerA, upperA,
					dataB, lowerB, upperB, downVector, upVector);

				// Both halves reuse the scratch vectors. Each Sms call seeds its own starting
				// entries before it reads them.
				Lcs(dataA, lowerA, sms.X, dataB, lowerB, sms.Y,
					downVector, upVector);
				Lcs(dataA, sms.X, upperA, dataB, sms.Y, upperB,
					downVector, upVector);
			}
		}


		/// <summary>
		/// Walks both flag arrays in step. An unmodified pair advances both sides, and a run of
		/// modified A elements plus the modified B elements after it becomes one Item. For [a,b,c]
		/// against [a,x,c], the result is Item(1,1,1,1).
		/// </summary>
		private Item[] CreateDiffs(DiffData dataA, DiffData dataB)
		{
			List<Item> items = new List<Item>();
			int startA, startB;
			int posA = 0, posB = 0;
			while (posA < dataA.Data.Count || posB < dataB.Data.Count)
			{
				if (posA < dataA.Data.Count && !dataA.Modified[posA]
					&& posB < dataB.Data.Count && !dataB.Modified[posB])
				{
					posA++; posB++;
				}
				else
				{
					startA = posA;
					startB = posB;

					// Once B is used up, every remaining A element joins the block, even if it is
					// unflagged. The next loop does the same for B.
					while ((posA < dataA.Data.Count) && (posB >= dataB.Data.Count || dataA.Modified[posA]))
						posA++;

					while ((posB < dataB.Data.Count) && (posA >= dataA.Data.Count || dataB.Modified[posB]))
						posB++;

					if ((startA < posA) || (startB < posB))
					{
						items.Add(new Item(startA, startB, posA - startA, posB - startB));
					}
				}
			}
			return items.ToArray();
		}

		private bool Equals(T item1, T item2)
		{
			if (Comparer != null)
			{
				return Comparer(item1, item2);
			}
			// Two nulls count as equal, and null never equals a non-null value.
			if (item1 == null || item2 == null)
			{
				return item1 == null && item2 == null;
			}
			return item1.Equals(item2);
		}

		/// <summary>
		/// Items describe a block in which DeletedA elements from StartA in A are replaced by
		/// InsertedB elements from StartB in B.
		/// </summary>
		public class Item
		{
			public int StartA { get; private set; }
			public int StartB { get; private set; }
			public int DeletedA { get; private set; }
			public int InsertedB { get; private set; }
			public Item(int startA, int startB, int deletedA, int insertedB)
			{
				StartA = startA;
				StartB = startB;
				DeletedA = deletedA;
				InsertedB = insertedB;
			}
		}

		private class SmsReturnData
		{
			public int X { get; private set; }
			public int Y { get; private set; }
			public SmsReturnData(int x, int y)
			{
				X = x;
				Y = y;
			}
		}

		private class DiffData
		{
			public IList<T> Data { get; set; }
			public bool[] Modified { get; set; }

			public DiffData(IList<T> initData)
			{
				Data = initData;
				Modified = new bool[Data.Count + 2];
			}
		}
	}

}
