/*
 * Plays clips through one AudioSource. PlaySound indexes clips by the AudioClipId's number, so
 * clips must follow the enum's order.
 */
using UnityEngine;

namespace TimeManagerEngine
{
	public enum AudioClipId
	{
		sound_mission_completed,
		sound_firework
	}

	public class AudioManager : wqLocalSingletonBehaviour<AudioManager>
	{
		// One clip per AudioClipId.
		[SerializeField]
		AudioClip[] clips;
		[SerializeField]
		AudioSource source;

		public void PlaySound(AudioClipId id, float volume)
		{
			source.PlayOneShot(clips[(int)id], volume);
		}
	}
}
