/*
 * Unity component whose public arrays hold guide and control sprites, table textures and patterns,
 * music and sound effects, all assigned in the inspector. It has no logic of its own.
 */
using UnityEngine;

public class Resources3DPG : MonoBehaviour
{
	public Sprite[] guideSelectionTex;

	public Sprite[] controlsTexArray;

	public Texture[] tableTextures;

	public Texture[] tablePatterns;

	public AudioClip[] musicsArray;

	public AudioClip buttonClickSound;

	public AudioClip[] cueballHitSounds;

	public AudioClip[] ballPocketSounds;

	public AudioClip[] ballsHitSound;

	public AudioClip railHitSoundClip;

	public AudioClip gameWinSound;
}
