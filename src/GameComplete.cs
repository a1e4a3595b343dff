/*
 * Handles the end screen of a dress-up scene: saving a screenshot, opening a share sheet,
 * restarting and showing interstitial ads through ADSNetwords. A save starts two coroutines at
 * once, one through ScreenshotManager and one that writes a PNG to persistent storage. It also
 * disables the camera until a callback re-enables it. ScreenshotManager events, subscribed in
 * Start and removed in OnDestroy, call ScreenshotSaved and ImageSaved, and a five-second Invoke
 * shows an error label if no save event comes first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;
using System.Xml.Serialization;



public class GameComplete : MonoBehaviour
{
    /// <summary>
    /// Set false when a save starts and true by ScreenshotSaved or the timeout, so
    /// WaitForSavingScreenShot reports an error at most once per save.
    /// </summary>
    private bool imageSaved;
    public GameObject ShareSheet;
    public GameObject screenshotSavingErrorLabel;
    public UISprite saveButton;
    public Camera cam;
    protected string lastResponse = string.Empty;
    /// <summary>
    /// Shared by every instance: only an instance that starts while no other is alive hides the
    /// share sheet, and OnDestroy decrements the count.
    /// </summary>
    protected static int instanceCount = 0;


    void Start() {
        instanceCount++;
        if(instanceCount < 2)
        {
            ShareSheet.SetActive (false);
           
        }
        ScreenshotManager.ScreenshotFinishedSaving += ScreenshotSaved;
        ScreenshotManager.ImageFinishedSaving += ImageSaved;
    }

    void OnDestroy() {
        instanceCount--;
        ScreenshotManager.ScreenshotFinishedSaving -= ScreenshotSaved;
        ScreenshotManager.ImageFinishedSaving -= ImageSaved;
    }

    void Update()
    {
    }

    void Restart() {
        Application.LoadLevel(Application.loadedLevel);
        ADSNetwords.instance.ShowInterstitial();
    }

    void SaveScreenshot()
    {
        ADSNetwords.instance.ShowInterstitial();
        cam.enabled=false;
        imageSaved = false;
        // ScreenshotSaved cancels this call, so the error label appears only when no
        // ScreenshotFinishedSaving event arrives within five seconds.
        Invoke("WaitForSavingScreenShot", 5.0f);
        Debug.Log("save screenshot");
        GameObject.Find("Soundmanager").GetComponent<Soundmanager>().PlayCaptureSound();
        StartCoroutine(ScreenshotManager.Save ("MyScreenshot", "KidsDressup"));
        // Writes a second copy to persistent storage; the empty handler ignores the returned path.
        StartCoroutine(saveScreenshotToSDCard(
            path => {
            }
            
            ));


    }
    void WaitForSavingScreenShot()
    {
        if(!imageSaved)
        {
            
            cam.enabled=true;
            Debug.Log ("screenshot taking time");

            screenshotSavingErrorLabel.SetActive(true);
            imageSaved = true;
        }
    }

    void Share() {
        ShareSheet.SetActive(true);
    }

    public void Twitterresponce() {
        cam.enabled=true;
    }

    /// <summary>
    /// Runs on ScreenshotFinishedSaving; it shows the 'saved' sprite on the button, and
    /// ReturnSavedName restores 'save' one second later.
    /// </summary>
    void ScreenshotSaved() {
        
       
            cam.enabled = true;
            imageSaved = true;
        
        CancelInvoke("WaitForSavingScreenShot");
        Debug.Log ("screenshot finished saving");

        // change button sprite to display 'saved' image.
        saveButton.spriteName = "saved";
        Invoke("ReturnSavedName", 1.0f);
    }
    void ReturnSavedName() {
        saveButton.spriteName = "save";
    }
    void ImageSaved() {
        cam.enabled=true;
        Debug.Log(" finished saving");
        
    }


    void Dismiss() {
        ShareSheet.SetActive(false);
    }

    
    void SendEmail()
    {
            GameObject.Find("Soundmanager").GetComponent<Soundmanager>().PlayCaptureSound();
            cam.enabled = false;
            StartCoroutine(saveScreenshotToSDCard(
                    path =>
                    {
                    }
                    ));
    }


    private IEnumerator saveScreenshotToSDCard(System.Action<string> completionHandler)
    {

        // Waiting for the end of the frame lets rendering finish, so ReadPixels copies the
        // completed screen.
        yield return new WaitForEndOfFrame();

        Texture2D tex = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
        tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0, false);

        byte[] bytes = tex.EncodeToPNG();

        Destroy(tex);

        // The file name is fixed, so every call overwrites the previous image.
        string path = Path.Combine(Application.persistentDataPath, "myImage.png");
        File.WriteAllBytes(path, bytes);


        completionHandler(path);
        cam.enabled=true;


    }

   
    void OnHideUnity(bool isGameShown)
    {
        Debug.Log("Is game showing? " + isGameShown);
    }


    private IEnumerator TakeScreenshot()
    {
        yield return new WaitForEndOfFrame();

        int width = Screen.width;
        int height = Screen.height;

        Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        tex.Apply();

        byte[] screenshot = tex.EncodeToPNG();
        WWWForm wwwForm = new WWWForm();
        wwwForm.AddBinaryData("image", screenshot, "InteractiveConsole.png");
        wwwForm.AddField("message", "Check out the custom charcter I created with this app. https://share.example/app");
        cam.enabled=true;
    }

    private void LaunchAdd()
    {
        ADSNetwords.instance.ShowInterstitial();
    }

}
