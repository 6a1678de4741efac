/*
 * Destroys its own GameObject destroyTime seconds after Start; Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class ZN_destroyThisTimed : MonoBehaviour
{

      public float destroyTime  = 5;

      public void  Start ()
    {
            Destroy(gameObject,destroyTime);
      }

      public void  Update ()
    {
      }
}
