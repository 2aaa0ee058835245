// Stand-in for the camera blur image effect: a component on the camera that is switched on and off.
// Nothing is rendered.
using UnityEngine;

public class BlurEffect : MonoBehaviour
{
}
