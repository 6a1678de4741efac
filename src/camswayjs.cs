/*
 * Shakes the main camera by adding random noise to its rotation every frame, with an intensity
 * that decays over time.
 */
using UnityEngine;

[System.Serializable]
public class camswayjs : MonoBehaviour
{

      public float decrease  = 5;
      public float magnitude  = 5;
      /// <summary>
      /// Static, so all instances and other scripts share one intensity; it starts at 50, and F
      /// sets it to 20.
      /// </summary>
      public static float shakeInt  = 50;

      public void  Update ()
    {
            if(Input.GetKeyDown("f"))shakeInt = 20;
            if(shakeInt < 0)shakeInt = 0;
            // Decays by decrease times itself per second; with decrease 5 at 60 fps each frame
            // keeps about 92%, so it only reaches zero once a step overshoots and the check above
            // clamps it.
            if(shakeInt != 0)shakeInt -= 1 * decrease * shakeInt * Time.deltaTime;
            Transform cam  = Camera.main.transform;
            if(shakeInt > 0)
            {
                  // Noise of up to magnitude times intensity is added to the raw quaternion
                  // components, not to Euler angles.
                  float _0 = cam.rotation.x + UnityEngine.Random.Range(-magnitude * shakeInt,magnitude * shakeInt);
                  Quaternion _1 = cam.rotation;
                  _1.x = _0;
                  cam.rotation = _1;
                  float _2 = cam.rotation.y + UnityEngine.Random.Range(-magnitude * shakeInt,magnitude * shakeInt);
                  Quaternion _3 = cam.rotation;
                  _3.y = _2;
                  cam.rotation = _3;
                  float _4 = cam.rotation.z + UnityEngine.Random.Range(-magnitude * shakeInt,magnitude * shakeInt);
                  Quaternion _5 = cam.rotation;
                  _5.z = _4;
                  cam.rotation = _5;
            }

      }
}
