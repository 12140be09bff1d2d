/*
 * Marks itself playing for duration seconds: Play starts a coroutine that sets IsPlaying, waits,
 * then clears it.
 */
using System.Collections;
using UnityEngine;

namespace TimeManagerEngine
{
	public class EffectBase : MonoBehaviour
	{
		[SerializeField]
		float duration;

		public bool IsPlaying { get; private set; }

		public void Play()
		{
			StartCoroutine(IE_Play());
		}

		IEnumerator IE_Play()
		{
			IsPlaying = true;
			yield return new WaitForSeconds(duration);
			IsPlaying = false;
		}
	}
}
