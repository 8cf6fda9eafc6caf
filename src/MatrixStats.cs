public static class MatrixStats
{
	/// <summary>
	/// The share of balls 1 to 15 that are off the table, from 0 to 1.
	/// </summary>
	internal static float matrixPotRatio;

	internal static void SetMatrixPotRatio()
	{
		int offTable = 0;
		for (int i = 1; i < 16; i++)
		{
			if (!MainScript.instance.ballOnTop[i])
			{
				offTable++;
			}
		}
		matrixPotRatio = offTable / 15f;
	}
}
