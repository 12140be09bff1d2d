namespace TimeManagerEngine
{
	// The scene's game clock, so that a reloaded level starts again at full speed.
	public class AppTimer : wqLocalSingletonBehaviour<AppTimer>
	{
		public float gameTimeScale = 1f;
	}
}
