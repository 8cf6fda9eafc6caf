using UnityEngine;

/// <summary>
/// Inspector-filled sprites, music and sound clips; unlike the other resource holders, this one has
/// no table textures.
/// </summary>
public class ResourcesC3D : MonoBehaviour
{
	public Sprite[] guideSelectionTex;

	public Sprite[] controlsTexArray;

	public AudioClip[] musicsArray;

	public AudioClip buttonClickSound;

	public AudioClip[] cueballHitSounds;

	public AudioClip[] ballPocketSounds;

	public AudioClip[] ballsHitSound;

	public AudioClip railHitSoundClip;

	public AudioClip gameWinSound;
}
