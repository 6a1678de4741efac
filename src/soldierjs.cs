/*
 * Reacts to trigger contacts on a soldier, logging each by name. An object whose name starts with
 * bullet spawns blood at its own position and is destroyed, and man then cross-fades to hit, with
 * death queued after it.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class soldierjs : MonoBehaviour
{

      public Transform man ;
      public Transform blood ;

      public void  Start ()
    {
      }

      public void  OnTriggerEnter ( Collider o  )
    {
            Debug.Log(RuntimeServices.op_Addition(string.Empty,o.transform.name));
            if(o.transform.name.StartsWith("bullet"))
            {
                  UnityEngine.Object.Instantiate(blood,o.transform.position,Quaternion.identity);
                  Destroy(o.gameObject);
                  man.transform.GetComponent<Animation>().CrossFade("hit");
                  man.transform.GetComponent<Animation>().CrossFadeQueued("death");
            }

      }

      public void  Update ()
    {
      }
}
