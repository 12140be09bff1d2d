using System;
using UnityEngine;

namespace TimeManagerEngine
{
	public class TutorialsManager : wqLocalSingletonBehaviour<TutorialsManager>
	{
		// The levels that have a tutorial.
		[SerializeField]
		int[] levels;

		public bool HasImplementationForLevel(int level)
		{
			return Array.IndexOf(levels, level) >= 0;
		}
	}
}
