using System;
using System.Linq;
using UnityEngine;

namespace TimeManagerEngine
{
	// The level's tasks and the progress made on them.
	public class TaskManager : wqLocalSingletonBehaviour<TaskManager>
	{
		[SerializeField]
		TaskType[] tasks;
		[SerializeField]
		int[] amounts;
		int[] progress;

		// Raised on progress once every task has reached its amount.
		public event Action event_tasksCompleted;

		public void AddTaskProgress(TaskType task, int amount)
		{
			progress = progress ?? new int[tasks.Length];
			int index = Array.IndexOf(tasks, task);
			if (index < 0)
				return;
			progress[index] += amount;
			if (Enumerable.Range(0, tasks.Length).All(i => progress[i] >= amounts[i]))
				event_tasksCompleted?.Invoke();
		}
	}
}
