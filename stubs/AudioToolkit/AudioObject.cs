// Stand-in of the audio plug-in's AudioObject: a sound in the scene. The game only passes it on, so
// it has no members.
using UnityEngine;

public class AudioObject : MonoBehaviour
{
}
