/*
 * Spawns zombies from a prefab list along a line around its own position. A countdown starts at CD
 * seconds and then repeats every 0.2 s, each time placing one randomly chosen prefab up to 5 units
 * to either side on x. Pressing space also spawns a burst of nine copies of one prefab, scattered
 * over x and z.
 */
using UnityEngine;
using System;



    [Serializable]
    public class ZN_ZombieCreator : MonoBehaviour
{

      /// <summary>
      /// Seconds before the first timed spawn; after each spawn it is reset to 0.2, so at most one
      /// timed spawn happens per frame, however far below zero it has run.
      /// </summary>
      public float CD  = 1;
      public GameObject[] createThis ;
      public float rndNr ;

      public void  Update ()
    {
            CD -= Time.deltaTime;
            if(CD < 0)
            {
                  // Same index mapping as elsewhere: ceil(value*Length)-1 gives 0..Length-1, and
                  // a value of exactly 0 is raised to index 0.
                  rndNr = Mathf.Max(1,Mathf.Ceil(UnityEngine.Random.value * createThis.Length));
                  rndNr -= 1;
                  // x is offset by -5 to +5 in world axes; y, z and rotation are copied from this
                  // object.
                  UnityEngine.Object.Instantiate(createThis[(int)rndNr],new Vector3(transform.position.x - 5 + UnityEngine.Random.value * 10,transform.position.y,transform.position.z),transform.rotation);
                  CD = 0.2F;
            }

            if(Input.GetKeyDown("space"))
            {
                  // One prefab index is drawn for the whole burst, so all nine spawns are the same
                  // kind.
                  rndNr = Mathf.Max(1,Mathf.Ceil(UnityEngine.Random.value * createThis.Length));
                  rndNr -= 1;
                  // Each burst spawn draws its own x offset of -5 to +5 and z offset of 0 to 13,
                  // along world axes rather than along this object's facing.
                  UnityEngine.Object.Instantiate(createThis[(int)rndNr],new Vector3(transform.position.x - 5 + UnityEngine.Random.value * 10,transform.position.y,transform.position.z + (UnityEngine.Random.value * 13)),transform.rotation);
                  UnityEngine.Object.Instantiate(createThis[(int)rndNr],new Vector3(transform.position.x - 5 + UnityEngine.Random.value * 10,transform.position.y,transform.position.z + (UnityEngine.Random.value * 13)),transform.rotation);
                  UnityEngine.Object.Instantiate(createThis[(int)rndNr],new Vector3(transform.position.x - 5 + UnityEngine.Random.value * 10,transform.position.y,transform.position.z + (UnityEngine.Random.value * 13)),transform.rotation);
                  UnityEngine.Object.Instantiate(createThis[(int)rndNr],new Vector3(transform.position.x - 5 + UnityEngine.Random.value * 10,transform.position.y,transform.position.z + (UnityEngine.Random.value * 13)),transform.rotation);
                  UnityEngine.Object.Instantiate(createThis[(int)rndNr],new Vector3(transform.position.x - 5 + UnityEngine.Random.value * 10,transform.position.y,transform.position.z + (UnityEngine.Random.value * 13)),transform.rotation);
                  UnityEngine.Object.Instantiate(createThis[(int)rndNr],new Vector3(transform.position.x - 5 + UnityEngine.Random.value * 10,transform.position.y,transform.position.z + (UnityEngine.Random.value * 13)),transform.rotation);
                  UnityEngine.Object.Instantiate(createThis[(int)rndNr],new Vector3(transform.position.x - 5 + UnityEngine.Random.value * 10,transform.position.y,transform.position.z + (UnityEngine.Random.value * 13)),transform.rotation);
                  UnityEngine.Object.Instantiate(createThis[(int)rndNr],new Vector3(transform.position.x - 5 + UnityEngine.Random.value * 10,transform.position.y,transform.position.z + (UnityEngine.Random.value * 13)),transform.rotation);
                  UnityEngine.Object.Instantiate(createThis[(int)rndNr],new Vector3(transform.position.x - 5 + UnityEngine.Random.value * 10,transform.position.y,transform.position.z + (UnityEngine.Random.value * 13)),transform.rotation);
            }

      }
}
