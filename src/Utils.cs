/*
 * Static helpers map values authored for a 960x640 reference screen to the current screen, and
 * also check the back key and network reachability. getX/percX and getY/percY scale proportionally
 * to pixels. The multires helpers scale x by 640/960 times the actual width/height ratio, so they
 * leave values unchanged on a 3:2 screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class Utils
{
    public Utils ()
    {
    }
    
    public static float getX (float valX)
    {
        // For example, valX 480 on a 1920-wide screen gives perc 50 and returns 960.
        float perc = valX / 960 * 100;
        return perc / 100 * Screen.width;
    }
    public static float getY (float valY)
    {
        float perc = valY / 640 * 100;
        return perc / 100 * Screen.height;
    }

    /// <summary>
    /// This is an instance method, so it needs a Utils object. It returns true only in the frame
    /// Escape goes down.
    /// </summary>
    public bool isBackKeyPressed ()
    {
        return Input.GetKeyDown (KeyCode.Escape);
    }


    public static float percX (float valX)
    {
        float perc = valX / 960 * 100;
        return perc / 100 * Screen.width;
    }
    public static float percY (float valY)
    {
        float perc = valY / 640 * 100;
        return perc / 100 * Screen.height;
    }
    public static Vector3  getVector3 (Vector3 vect)
    {
        // Only x is changed: at 1920x1080 the factor is 2/3*16/9, about 1.185.
        vect.x = vect.x * 640 / 960 * Screen.width/Screen.height;
        
         return vect;
    }

    public static void makeMultiresObject (Transform obj)
    {
        float scale_x = obj.localScale.x;
        float scale_y = obj.localScale.y;
        float sc_x = scale_x * 640 / 960 * Screen.width / Screen.height;
        float sc_y = scale_y * 960 / 640 * Screen.width / Screen.height;

        // Only the x scale and the x position are rewritten; y and z keep their values.
        obj.localScale = new Vector3 (sc_x, obj.localScale.y, obj.localScale.z);
        
        float objPosX = obj.localPosition.x * 640 / 960 * Screen.width / Screen.height;
        obj.localPosition = new Vector3 (objPosX, obj.localPosition.y, obj.localPosition.z);

    }

    public static float getMultiObjectX (Transform obj)
    {
        float scale_x = obj.localScale.x;
        return scale_x * 640 / 960 * Screen.width / Screen.height;

    }
    public static float getMultiObjectY (Transform obj)
    {
        float scale_y = obj.localScale.y;
        return scale_y * 960 / 640 * Screen.width / Screen.height;
        
    }

    public static float getMultiObjPosX (float x)
    {
          float objPosX = x * 640 / 960 * Screen.width / Screen.height;
        return objPosX;
    }

    /// <summary>
    /// NotReachable gives false; carrier data or local area network counts as connected.
    /// </summary>
    public static bool isInternetConnected ()
    {
        return (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork);
    }
}
