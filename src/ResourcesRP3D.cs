using UnityEngine;

/// <summary>
/// Unity component with public fields for guide and control sprites, table textures and patterns,
/// music and hit, pocket and win sounds. It holds references only and has no methods.
/// </summary>
public class ResourcesRP3D : MonoBehaviour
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
