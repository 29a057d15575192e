/*
 * Screenshots the current character and passes the image to the native share sheet. Share freezes
 * time, moves the camera near a hip transform and hides canvas1. A coroutine then captures the
 * frame, saves it as a PNG in the temporary cache and shares that file.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;

public class SharePhoto : MonoBehaviour
{

	public Transform cameraT;
	public Transform[] HipsT;

	public GameObject canvas1;

    void Start()
    {
		
	}


    void Update()
    {
		
	}

	public void Share()
	{
		//找到當前角色的"腰點" 鎖定座標且縮放鏡頭
		//關閉canvas1

		Time.timeScale = 0;
        int n = PlayerPrefs.GetInt("CharactorNumber");
        int pointN= 0;
        // Example: CharactorABC 4 with CharactorNumber 2 picks hip 3, and an unlisted value keeps
        // hip 0.
        switch(PlayerPrefs.GetInt("CharactorABC"))
        {
            case 0:
				pointN = 0;
                break;
            case 1:
                pointN = 0;
                break;
            case 2:
                pointN = 1;
                break;
            case 3:
                pointN = 1;
                break;
            case 4:
                if(n==0||n==4)
                {
                    pointN = 2;
                }
                else
                {
                    pointN = 3;
                }
                break;
            default:
                break;
        }

        cameraT.position = HipsT[pointN].position + new Vector3(0, 5, 10);
		canvas1.SetActive(false);
		StartCoroutine(TakeSSAndShare());
	}

	private IEnumerator TakeSSAndShare()
	{
		// Waiting for the end of the frame lets the moved camera and hidden canvas render before
		// ReadPixels copies the screen. This wait is unscaled, so it still completes with
		// timeScale at 0.
		yield return new WaitForEndOfFrame();

		Texture2D ss = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
		ss.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		ss.Apply();

		string filePath = Path.Combine(Application.temporaryCachePath, "shared img.png");
		File.WriteAllBytes(filePath, ss.EncodeToPNG());
		// Destroyed once the PNG bytes are written, freeing the texture's memory.
		Destroy(ss);

		new NativeShare().AddFile(filePath)
			.SetSubject("Subject goes here").SetText("Hello world!")
			.Share();
	}
	
}
