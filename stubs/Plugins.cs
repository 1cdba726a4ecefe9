// Stand-ins for two third-party pieces: the MFPC first-person controller asset and the
// NativeGallery phone gallery plug-in.
using System;

namespace MFPC
{
    // The controller itself is not rebuilt; the game only turns it off.
    public class Player : UnityEngine.MonoBehaviour { }
}

// There is no phone gallery here: the user picks on the console. An empty line or the end of
// input is a cancelled pick.
public static class NativeGallery
{
    public delegate void MediaPickCallback(string path);

    public static void GetVideoFromGallery(MediaPickCallback callback, string title, string mime)
    {
        Console.WriteLine(title);
        var path = Console.ReadLine();
        callback(string.IsNullOrEmpty(path) ? null : path);
    }
}
