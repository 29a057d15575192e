using UnityEngine;

/// <summary>
/// Iphone X overlay switches, read by the overlay components
/// </summary>
public class IPhoneXOverlay : MonoBehaviour {

	public bool portraitOvelay;
	public bool landscapeOverlay;
}
