using UnityEngine;

/// <summary>
/// Iphone X set
/// </summary>
	[ExecuteInEditMode]

	public class IPhoneXOverlayPortraitComponent : MonoBehaviour {
		
			    public IPhoneXOverlay overlayManager;
			
				    public Canvas canvas;
				
					    void Update () {
						
						        // Runs in edit mode as well, following the portraitOvelay field as
						        // it is named.
						        canvas.enabled = overlayManager.portraitOvelay;

						    }
    }
