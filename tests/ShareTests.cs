/*
 * Checks the store link and the character photo share. ToAppStore must open a URL containing
 * details?id=. Share stops time, moves the camera to a position that depends on the CharactorABC
 * preference and hides canvas1. It writes shared img.png to the temporary cache path one frame
 * later, at screen size.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ShareTests : Lay
{
    [Fact]
    public void ShareOpensTheStorePageAndSharesAPhotoOfTheCharacter()
    {
        Add<Share>().ToAppStore();
        Assert.Contains("details?id=", Application.openedURLs[^1]);

        SharePhoto photo = Wired<SharePhoto>();
        photo.HipsT = new[] { Go("hips0").transform, Go("hips1").transform, Go("hips2").transform, Go("hips3").transform };
        photo.HipsT[3].position = new Vector3(1, 2, 3);
        PlayerPrefs.SetInt("CharactorABC", 4);
        PlayerPrefs.SetInt("CharactorNumber", 1);
        string file = Path.Combine(Application.temporaryCachePath, "shared img.png");
        File.Delete(file);
        Screen.width = 90;
        Screen.height = 160;
        Frames(1);
        photo.Share();
        Assert.Equal(0, Time.timeScale);
        // With kind 4 the camera sits 5 above and 10 behind the last hips transform at (1, 2, 3).
        // With kind 2, further down, it goes to (0, 5, 10) whatever the hips position.
        Assert.Equal(new Vector3(1, 7, 13), photo.cameraT.position);
        Assert.False(photo.canvas1.activeSelf);
        // The file is not written during Share itself, only after the next frame.
        Assert.False(File.Exists(file));
        Frames(1);
        byte[] png = File.ReadAllBytes(file);
        // The first four bytes are the PNG signature. Bytes 16 to 24 hold the IHDR width and
        // height as big-endian integers, here 90 and 160, the screen size set above.
        Assert.Equal(new byte[] { 137, 80, 78, 71 }, png[..4]);
        Assert.Equal(new byte[] { 0, 0, 0, 90, 0, 0, 0, 160 }, png[16..24]);

        PlayerPrefs.SetInt("CharactorABC", 2);
        photo.Share();
        Assert.Equal(new Vector3(0, 5, 10), photo.cameraT.position);
    }
}
