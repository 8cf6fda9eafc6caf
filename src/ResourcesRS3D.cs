/*
 * Unity component holding inspector-assigned assets: guide and control sprites, plus border, table
 * and pattern textures. It also holds border and leg cubemaps, music and sound effect clips. It is
 * the only resource holder here with border and leg assets.
 */
using UnityEngine;

public class ResourcesRS3D : MonoBehaviour
{
	public Sprite[] guideSelectionTex;

	public Sprite[] controlsTexArray;

	public Texture[] borderTextures;

	public Texture[] tableTextures;

	public Texture[] tablePatterns;

	public Texture[] borderCubemaps;

	public Texture[] legsCubemaps;

	public AudioClip[] musicsArray;

	public AudioClip buttonClickSound;

	public AudioClip[] cueballHitSounds;

	public AudioClip[] ballPocketSounds;

	public AudioClip[] ballsHitSound;

	public AudioClip railHitSoundClip;

	public AudioClip gameWinSound;
}
