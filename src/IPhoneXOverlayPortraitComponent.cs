using UnityEngine;

/// <summary>
/// Iphone X set
/// </summary>
	[ExecuteInEditMode]

	public class IPhoneXOverlayPortraitComponent : MonoBehaviour {
		
			    public IPhoneXOverlay overlayManager;
			
				    public Canvas canvas;
				
					    void Update () {
						
						        // Runs in edit mode as well, so the canvas follows the portrait
						        // toggle while editing.
						        canvas.enabled = overlayManager.portraitOvelay;

						    }
    }
