// Stand-in for the MAT (mobile app tracking) plug-in's binding: each call is logged, nothing is sent.
using UnityEngine;

public static class MATBinding
{
	public static void Init(string advertiserId, string conversionKey) {
		Debug.Log("MATBinding.Init");
	}

	public static void SetPackageName(string packageName) {
		Debug.Log("MATBinding.SetPackageName " + packageName);
	}

	public static void SetExistingUser(bool existingUser) {
		Debug.Log("MATBinding.SetExistingUser " + existingUser);
	}

	public static void MeasureSession() {
		Debug.Log("MATBinding.MeasureSession");
	}
}
