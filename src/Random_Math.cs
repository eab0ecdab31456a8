using UnityEngine;

public class Random_Math
{
	/// <summary>
	/// A shuffled copy of the choice numbers; the array given is left as it is.
	/// </summary>
	public static int[] Choice_Shuffle(int[] choice)
	{
		int[] shuffle = (int[])choice.Clone();
		for (int i = shuffle.Length - 1; i > 0; i--)
		{
			int j = Random.Range(0, i + 1);
			int tmp = shuffle[i];
			shuffle[i] = shuffle[j];
			shuffle[j] = tmp;
		}
		return shuffle;
	}
}
