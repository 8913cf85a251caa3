/*
 * Carries a loading phase and its progress value to loading-screen event listeners, both read-only
 * after construction.
 */
using System;

public class LoadingScreenEventArgs : EventArgs
{
	public LoadingScreenEventArgs (LoadingPhase inPhase, float inProgress)
	{
		_phase = inPhase;
		_progress = inProgress;
	}
	
	public LoadingPhase Phase
	{
		get
		{
			return _phase;
		}
	}

	public float Progress
	{
		get
		{
			return _progress;
		}
	}

	private float _progress;

	private LoadingPhase _phase;
}
