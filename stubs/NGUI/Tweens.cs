// Stand-in for the NGUI tween plug-in (a small working replacement, written from this game's
// calls): UITweener with TweenPosition, TweenScale and TweenRotation, and EventDelegate.Callback.
using System;
using System.Collections.Generic;
using AnimationOrTween;
using UnityEngine;

public class EventDelegate
{
	public delegate void Callback();
}

/// <summary>
/// Plays from its current point towards the end its direction gives, after the delay. A Once tween
/// stops at that end and runs its finished callbacks; a PingPong tween turns and runs on.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
	public enum Method
	{
		Linear,
		BounceIn
	}

	public enum Style
	{
		Once,
		PingPong
	}

	const float Epsilon = 0.0001f;
	public Method method = Method.Linear;
	public Style style = Style.Once;
	public float delay = 0f;
	public float duration = 1f;
	readonly List<EventDelegate.Callback> onFinished = new List<EventDelegate.Callback>();
	Direction direction = Direction.Forward;
	float factor;
	bool waiting = true;
	float startTime;

	/// <summary>Each call adds one more callback.</summary>
	public void AddOnFinished(EventDelegate.Callback callback)
	{
		onFinished.Add(callback);
	}

	public void PlayForward()
	{
		Play(Direction.Forward);
	}

	public void PlayReverse()
	{
		Play(Direction.Reverse);
	}

	void Play(Direction towards)
	{
		direction = towards;
		waiting = true;
		enabled = true;
	}

	internal override void OnEnabled()
	{
		waiting = true;
	}

	void Update()
	{
		if (waiting)
		{
			waiting = false;
			startTime = Engine.time + delay;
		}
		if (Engine.time < startTime)
			return;
		factor += (duration > 0 ? Engine.FrameTime / duration : 1f) * (int)direction;
		if (style == Style.PingPong)
		{
			if (factor > 1 || factor < 0)
			{
				factor = factor > 1 ? 2 - factor : -factor;
				direction = factor > 0.5f ? Direction.Reverse : Direction.Forward;
			}
			Sample(Ease(factor));
			return;
		}
		bool finished = direction == Direction.Forward ? factor >= 1 - Epsilon : factor <= Epsilon;
		factor = Math.Max(0, Math.Min(1, factor));
		Sample(Ease(factor));
		if (!finished)
			return;
		enabled = false;
		foreach (EventDelegate.Callback callback in onFinished.ToArray())
			callback();
	}

	float Ease(float value)
	{
		return method == Method.BounceIn ? 1f - BounceOut(1f - value) : value;
	}

	static float BounceOut(float value)
	{
		if (value < 1 / 2.75f)
			return 7.5625f * value * value;
		if (value < 2 / 2.75f)
			return 7.5625f * (value -= 1.5f / 2.75f) * value + 0.75f;
		if (value < 2.5f / 2.75f)
			return 7.5625f * (value -= 2.25f / 2.75f) * value + 0.9375f;
		return 7.5625f * (value -= 2.625f / 2.75f) * value + 0.984375f;
	}

	protected abstract void Sample(float value);
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample(float value)
	{
		transform.localPosition = Vector3.Lerp(from, to, value);
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = new Vector3(1, 1, 1);
	public Vector3 to = new Vector3(1, 1, 1);

	protected override void Sample(float value)
	{
		transform.localScale = Vector3.Lerp(from, to, value);
	}
}

/// <summary>from and to are Euler angles.</summary>
public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample(float value)
	{
		Vector3 angles = Vector3.Lerp(from, to, value);
		transform.localRotation = Quaternion.Euler(angles.x, angles.y, angles.z);
	}
}
