using System;

// Extension method to shuffle random arrays

internal static class RandomExtensions {
	public static void Shuffle<T>(this System.Random rng, T[] array) {
		int n = array.Length;
		while (n > 1) {
			
			// k is drawn from [0, n) before the decrement, then swapped with the new last index n.
			int k = rng.Next(n--);
			T temp = array[n];
			array[n] = array[k];
			array[k] = temp;
		}
	}
}
