/*
 * Hands out the scene's one effect per EffectType, indexed by the enum's number, activating it and
 * optionally playing it. CanFinishLevel is false while any effect still plays.
 */
using System.Linq;
using UnityEngine;

namespace TimeManagerEngine
{
	public enum EffectType
	{
		kEffect_LevelFinish
	}

	public class EffectManager : wqLocalSingletonBehaviour<EffectManager>
	{
		// One effect per EffectType.
		[SerializeField]
		EffectBase[] effects;

		public EffectBase CreateEffect(EffectType type, bool autoPlay)
		{
			EffectBase effect = effects[(int)type];
			effect.gameObject.SetActive(true);
			if (autoPlay)
				effect.Play();
			return effect;
		}

		public bool CanFinishLevel()
		{
			return !effects.Any(e => e.IsPlaying);
		}
	}
}
