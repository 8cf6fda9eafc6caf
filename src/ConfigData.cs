/*
 * Keeps what's-new lines in the order added; readers take the last.
 */
using System.Collections.Generic;

public static class ConfigData
{
	internal static readonly List<string> defaultWhatsNew = new List<string>();

	internal static void AddDefaultWhatsNew(string line)
	{
		defaultWhatsNew.Add(line);
	}
}
