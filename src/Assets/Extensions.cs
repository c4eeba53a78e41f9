/*
 * A depth-first search that returns target or its first descendant with the given name, or null if
 * none matches.
 */
using UnityEngine;

public static class Extensions
{
	public static Transform Search(this Transform target, string name)
	{
		if (target.name == name)
		{
			return target;
		}
		for (int i = 0; i < target.childCount; i++)
		{
			Transform found = target.GetChild(i).Search(name);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}
}
