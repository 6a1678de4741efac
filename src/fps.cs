/*
 * Measures frame rate over windows of about 0.5 s and writes the latest value to a text field each
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang.Runtime;

[System.Serializable]
public class fps : MonoBehaviour
{

      public int m_frameCounter ;
      public float m_timeCounter ;
      public float m_lastFramerate ;
      public float m_refreshTime ;
      public string apiv ;
      public Text ah ;

      public void  Start ()
    {
            m_frameCounter = 0;
            m_timeCounter = 0;
            m_lastFramerate = 0;
            m_refreshTime = 0.5F;
      }

      public void  Update ()
    {
            if(m_timeCounter >= m_refreshTime)
            {
                  // Frames divided by elapsed time, e.g. 30 frames in 0.5 s gives 60; the frame
                  // that does this division is counted in neither total.
                  m_lastFramerate = m_frameCounter / m_timeCounter;
                  m_frameCounter = 0;
                  m_timeCounter = 0;
            }
            else
            {
                  m_timeCounter += Time.deltaTime;
                  m_frameCounter += 1;
            }

            // Shows 0 until the first window completes.
            ah.text = RuntimeServices.op_Addition(string.Empty,m_lastFramerate);
      }
}
