// Stand-in for the UniRate rate-this-app prompt: a component that keeps the prompt's texts. The
// prompt itself is never shown.
using UnityEngine;

public class UniRate : MonoBehaviour
{
	public string messageTitle;
	public string message;
	public string cancelButtonLabel;
	public string remindButtonLabel;
	public string rateButtonLabel;
}
