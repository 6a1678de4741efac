/*
 * Menu buttons: shows the saved high score and best distance, opens an external page, and starts
 * the game scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang.Runtime;

[System.Serializable]
public class buttonfn : MonoBehaviour
{

      public Text hs ;
      public Text bd ;
      public GameObject can1 ;

      public void  Start ()
    {
            // Scores are read from the keys hs and bd, and show 0 when none is stored.
            hs.text = RuntimeServices.op_Addition("HIGHSCORE  : ",PlayerPrefs.GetInt("hs",0));
            bd.text = RuntimeServices.op_Addition("BEST DISTANCE  : ",PlayerPrefs.GetInt("bd",0));
      }

      public void  rate ()
    {
            Application.OpenURL("market://details?id=com.example.zombieshooter");
      }

      public void  play ()
    {
            can1.active = true;
            // can1 is switched on before scene index 1 is loaded.
            Application.LoadLevel(1);
      }
}
