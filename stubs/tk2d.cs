// Replacement for the 2D Toolkit sprite and animator classes (tk2dSprite, tk2dSpriteAnimator,
// tk2dSpriteAnimationClip), written from the scripts' calls: nothing is drawn, but an animator
// plays its clip frame by frame and reports the end of a clip that doesn't loop.
using System;
using UnityEngine;

public class tk2dSprite : Component
{
	public int SortingOrder;
	public Color color = new Color(1f, 1f, 1f, 1f);
}

/// <summary>Its frame count, fps and whether it loops are set by the level.</summary>
public class tk2dSpriteAnimationClip
{
	public int frames = 1;
	public float fps = 30f;
	public bool loops;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public tk2dSpriteAnimationClip DefaultClip = new tk2dSpriteAnimationClip();
	/// <summary>Called after the last frame of a clip that doesn't loop, in a later frame than Play.</summary>
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	public bool Playing { get; private set; }
	public int CurrentFrame { get; private set; }
	float clipTime;

	public void Play()
	{
		Playing = true;
		clipTime = 0f;
		CurrentFrame = 0;
	}

	void Update()
	{
		if (!Playing)
			return;
		int frame = (int)(clipTime * DefaultClip.fps);
		if (frame >= DefaultClip.frames && !DefaultClip.loops) {
			Playing = false;
			if (AnimationCompleted != null)
				AnimationCompleted(this, DefaultClip);
			return;
		}
		CurrentFrame = frame % DefaultClip.frames;
		clipTime += Time.deltaTime;
	}
}
