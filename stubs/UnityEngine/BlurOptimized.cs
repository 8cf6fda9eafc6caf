// A plain stand-in for the renderer's blur image effect, which the engine's camera runs.
using UnityEngine;

public class BlurOptimized : MonoBehaviour
{
}
