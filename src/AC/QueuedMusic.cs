/*
 * Holds one queued music request: the track, whether it loops, its fade length and whether to
 * crossfade.
 */
using UnityEngine;

namespace AC
{
	public struct QueuedMusic
	{
		public int trackID;
		public bool trackLoop;
		public float fadeTime;
		public bool isCrossfade;


		public QueuedMusic (int _trackID, bool _trackLoop, float _fadeTime = 0f, bool _isCrossfade = false)
		{
			trackID = _trackID;
			trackLoop = _trackLoop;
			fadeTime = _fadeTime;
			// Crossfading needs a positive fade time, so fadeTime 0 with _isCrossfade true stores
			// false.
			if (fadeTime > 0f)
			{
				isCrossfade = _isCrossfade;
			}
			else
			{
				isCrossfade = false;
			}
		}


		public QueuedMusic (QueuedMusic _queueMusic)
		{
			trackID = _queueMusic.trackID;
			trackLoop = _queueMusic.trackLoop;
			fadeTime = _queueMusic.fadeTime;
			isCrossfade = _queueMusic.isCrossfade;
		}

	}
}
