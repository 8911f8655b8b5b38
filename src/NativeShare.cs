/*
 * Captures the game's cameras into a fixed-size image and shares it through an Android chooser.
 * Init must run once before anything else, because it creates both textures. DoScreenshot renders
 * into the render texture, and PrepareScreenshotTexture copies that into a readable texture.
 * ShareScreenshotWithText writes the image as a PNG to persistent storage and hands the file to
 * Share.
 */
using UnityEngine;
using System.Collections.Generic;

public class NativeShare
{

    private static NativeShare g_instance;

    private Texture2D screenshotTexture;
    private RenderTexture renderTexture;
    private bool screenshotDone;

    public static NativeShare GetInstance()
    {
        if (g_instance == null)
        {
            g_instance = new NativeShare();
        }
        return g_instance;
    }

    public Texture2D GetScreenshotTexture()
    {
        return screenshotTexture;
    }

    public void Init()
    {
        // The RGB24 read-back drops alpha. Width is fixed at 512, and height comes from
        // SHARE_IMAGE_HEIGHT.
        screenshotTexture = new Texture2D(512, Constants.SHARE_IMAGE_HEIGHT,TextureFormat.RGB24, false);
        renderTexture = new RenderTexture(512, Constants.SHARE_IMAGE_HEIGHT, 24, RenderTextureFormat.ARGB32);
        renderTexture.filterMode = FilterMode.Bilinear;
        renderTexture.antiAliasing = 4;
        renderTexture.autoGenerateMips = false;
    }

    public void DoScreenshot(List<Camera> cameras_to_exclude)
    {
        // Cameras render in Camera.allCameras order into one target, so later ones draw over
        // earlier ones according to their clear settings. Each camera's target is then reset to
        // null so it draws to the screen again.
        for (int i = 0; i < Camera.allCameras.Length; i++)
        {
            Camera cam = Camera.allCameras[i];
            if (cameras_to_exclude.Contains(cam))
            {
                continue;
            }

            cam.targetTexture = renderTexture;
            cam.Render();
            cam.targetTexture = null;
        }

        // This flag stays set, so later shares reuse the last rendered image instead of rendering
        // again.
        screenshotDone = true;
    }

    public void PrepareScreenshotTexture()
    {
        // ReadPixels reads from the active render texture, so this one is made active only for the
        // copy.
        RenderTexture.active = renderTexture;
        screenshotTexture.ReadPixels(new Rect(0, 0, renderTexture.width, renderTexture.height), 0, 0, false);
        screenshotTexture.Apply(false);
        RenderTexture.active = null;
    }

    public void ShareScreenshotWithText(string text)
    {
        // Any failure, including one in the Android calls, is only logged.
        try
        {
            if (!screenshotDone)
            {
                DoScreenshot(new List<Camera>());
            }
            PrepareScreenshotTexture();
            string path = Application.persistentDataPath + "/gibbets_bowmaster.png";
            System.IO.File.WriteAllBytes(path, screenshotTexture.EncodeToPNG());
            Share(text, path, string.Empty, "Gibbets: Bow Master");
        }
        catch (System.Exception ex)
        {
            Debug.Log("Share error: " + ex);
        }
    }

    public void Share(string share_text,string image_path, string url , string subject = "")
    {
        AndroidJavaClass intent_class = new AndroidJavaClass("android.content.Intent");

        AndroidJavaObject shareIntent = new AndroidJavaObject("android.content.Intent");
        shareIntent.Call<AndroidJavaObject>("setAction", intent_class.GetStatic<string>("ACTION_SEND"));

        AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
        // The image is passed as a file URI pointing to the PNG in persistent storage.
        AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + image_path);

        shareIntent.Call<AndroidJavaObject>("putExtra", intent_class.GetStatic<string>("EXTRA_STREAM"), uriObject);
        shareIntent.Call<AndroidJavaObject>("setType", "image/png");
        shareIntent.Call<AndroidJavaObject>("putExtra", intent_class.GetStatic<string>("EXTRA_TEXT"), share_text);
        
         
        AndroidJavaClass unity_class = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity_class.GetStatic<AndroidJavaObject>("currentActivity");


        // The subject becomes the chooser title, and the chooser is started from Unity's current
        // activity.
        AndroidJavaObject jChooser = intent_class.CallStatic<AndroidJavaObject>("createChooser", shareIntent, subject);
        currentActivity.Call("startActivity", jChooser);
    }

}
