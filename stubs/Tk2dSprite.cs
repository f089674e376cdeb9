// Stand-in for the 2D Toolkit sprite-animation plug-in (tk2dAnimatedSprite and its clips): nothing is drawn; a clip has a name, a frame count, an fps and loops or plays once, and a once clip stops when its frames have run at the fps it was played at.
using UnityEngine;

public sealed class tk2dSpriteAnimationClip
{
	public string name;
	public int frames;
	public float fps;
	public bool loop;
}

public sealed class tk2dSpriteAnimation
{
	public tk2dSpriteAnimationClip[] clips = new tk2dSpriteAnimationClip[0];
}

public sealed class tk2dAnimatedSprite : MonoBehaviour
{
	public tk2dSpriteAnimation anim = new tk2dSpriteAnimation();
	tk2dSpriteAnimationClip playing;
	float startedAt, playedFps;

	public int GetClipIdByName(string name) => System.Array.FindIndex(anim.clips, c => c.name == name);

	/// <summary>Plays the clip from its start time (in seconds) at the given fps.</summary>
	public void Play(tk2dSpriteAnimationClip clip, float clipStartTime, float overrideFps)
	{
		playing = clip;
		playedFps = overrideFps;
		startedAt = Time.time - clipStartTime;
	}

	public void Play(string name)
	{
		int id = GetClipIdByName(name);
		if (id >= 0) Play(anim.clips[id], 0, anim.clips[id].fps);
	}

	public void Stop() => playing = null;

	public bool IsPlaying(string name) =>
		playing != null && playing.name == name && (playing.loop || Time.time - startedAt < playing.frames / playedFps);
}
