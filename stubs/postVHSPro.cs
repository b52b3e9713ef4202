// Stand-in for the third-party VHS camera effect: it keeps the six settings that the game's scripts
// set and prints each change. Nothing is drawn.
using UnityEngine;

public class postVHSPro : MonoBehaviour
{
    bool fisheye, tapeNoise, scanLines, feedback;
    float bleed, screenLines;

    public bool fisheyeOn { get => fisheye; set => Host.Change(ref fisheye, value, $"VHS fisheye {value}"); }
    public bool tapeNoiseOn { get => tapeNoise; set => Host.Change(ref tapeNoise, value, $"VHS tape noise {value}"); }
    public bool scanLinesOn { get => scanLines; set => Host.Change(ref scanLines, value, $"VHS scan lines {value}"); }
    public bool feedbackOn { get => feedback; set => Host.Change(ref feedback, value, $"VHS feedback {value}"); }
    public float bleedAmount { get => bleed; set => Host.Change(ref bleed, value, $"VHS bleed {value}"); }
    public float screenLinesNum { get => screenLines; set => Host.Change(ref screenLines, value, $"VHS screen lines {value}"); }
}
