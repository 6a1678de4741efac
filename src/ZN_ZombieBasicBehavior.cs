/*
 * Runs one zombie as a timed random state machine. Start spawns a random model from createThis as
 * a child and begins walking. Each Update counts stateChangerCD down, and when it drops below zero
 * draws the next state from weights that depend on the current one. It then plays that state's
 * animation on the child and moves this object forward. OnTriggerEnter overrides the state from
 * outside: a barrier forces attacking, and an explosion bleeds, staggers or kills. Each override
 * sets a short stateChangerCD so that Update acts on it almost at once.
 */
using UnityEngine;

[System.Serializable]
public class ZN_ZombieBasicBehavior : MonoBehaviour
{

      /// <summary>
      /// Current state, going by the clips Update plays: 0 idle, 1 shamble, 2 walk, 3 fall to face,
      /// 4 begin to crawl, 5 crawl, 6 stand up, 7 fall back and die, 8 and 9 hit, 10 and 11 attack,
      /// 12 run.
      /// </summary>
      public int zombieState ;
      /// <summary>
      /// Result of the latest draw, copied into zombieState only when the cooldown runs out; a draw
      /// that matches no band leaves the previous value in place.
      /// </summary>
      public int newZombieState ;
      /// <summary>
      /// Seconds until the next state draw; setting it near zero makes the very next Update draw.
      /// </summary>
      public float stateChangerCD ;
      public float rndNr ;
      public BoxCollider myBoxCollider ;
      public GameObject blood ;
      /// <summary>
      /// With the default of 3, two blasts each stagger and take one point, and the third blast,
      /// arriving at HP 1, kills.
      /// </summary>
      public int HP  = 3;
      public float HPCD ;
      public GameObject Zombie ;
      /// <summary>
      /// Model prefabs; the chosen one needs an Animation component holding the clip names that
      /// Update cross-fades.
      /// </summary>
      public GameObject[] createThis ;

      public void  Start ()
    {
            // The first draw comes only after 3 seconds of walking.
            stateChangerCD = 3;
            zombieState = 2;
            // Ceil then minus one maps Random.value into 0..Length-1, e.g. Length 3 and value 0.5
            // give ceil(1.5)=2, index 1. A value of exactly 0 is raised to index 0.
            rndNr = Mathf.Max(1,Mathf.Ceil(UnityEngine.Random.value * createThis.Length));
            rndNr -= 1;
            Zombie = UnityEngine.Object.Instantiate(createThis[(int)rndNr],transform.position,transform.rotation);
            // Parenting makes the model move along with this object, which the state code
            // translates.
            Zombie.transform.parent = transform;
      }

      public void  Update ()
    {
            // The hit cooldown runs down with the frame time.
            if(HPCD > 0)HPCD = HPCD - Time.deltaTime;
            stateChangerCD -= Time.deltaTime;
            // Only one of the blocks below runs per draw, because zombieState is not reassigned
            // until the end.
            if(stateChangerCD < 0)
            {
                  // Default wait of 1.5 to 2.5 seconds; falls, crawl changes and attacks override
                  // it below.
                  stateChangerCD = 1.5F + UnityEngine.Random.value;
                  // From idle: 20% idle, about 10% shamble, 30% walk, 40% run.
                  if(zombieState == 0)
                {
                        rndNr = UnityEngine.Random.value * 100;
                        if(rndNr < 20)newZombieState = 0;
                        if(rndNr >= 20 && rndNr <= 30)newZombieState = 1;
                        if(rndNr > 30 && rndNr <= 60)newZombieState = 2;
                        if(rndNr > 60 && rndNr <= 100)newZombieState = 12;
                  }

                  // From shamble the bands are not in value order: 20% idle, 55% shamble, 5% run
                  // between 75 and 80, 10% walk, 10% fall.
                  if(zombieState == 1)
                {
                        rndNr = UnityEngine.Random.value * 100;
                        if(rndNr < 20)newZombieState = 0;
                        if(rndNr >= 20 && rndNr <= 75)newZombieState = 1;
                        if(rndNr > 80 && rndNr <= 90)newZombieState = 2;
                        if(rndNr > 90 && rndNr <= 100)newZombieState = 3;
                        if(rndNr > 75 && rndNr <= 80)newZombieState = 12;
                  }

                  // From run, a draw of exactly 0 matches no band; otherwise 20% walk, 55% run,
                  // 25% fall.
                  if(zombieState == 12)
                {
                        rndNr = UnityEngine.Random.value * 100;
                        if(rndNr > 0 && rndNr <= 20)newZombieState = 2;
                        if(rndNr > 20 && rndNr <= 75)newZombieState = 12;
                        if(rndNr > 75 && rndNr <= 100)
                    {
                              newZombieState = 3;
                              stateChangerCD = 0.5F;
                    }

                  }

                  // From walk: 20% idle, 40% shamble, 20% walk, 10% run, 10% fall.
                  if(zombieState == 2)
                {
                        rndNr = UnityEngine.Random.value * 100;
                        if(rndNr < 20)newZombieState = 0;
                        if(rndNr >= 20 && rndNr <= 60)newZombieState = 1;
                        if(rndNr > 60 && rndNr <= 80)newZombieState = 2;
                        if(rndNr > 80 && rndNr <= 90)newZombieState = 12;
                        if(rndNr > 90 && rndNr <= 100)
                    {
                              newZombieState = 3;
                              stateChangerCD = 0.5F;
                    }

                  }

                  // A fall is held for 0.5 s, and then always turns into beginning to crawl, also
                  // for 0.5 s.
                  if(zombieState == 3)
                {
                        newZombieState = 4;
                        stateChangerCD = 0.5F;
                  }

                  // Half the time the zombie crawls; otherwise it stands up, held 1 s, and state 6
                  // then returns it to idle.
                  if(zombieState == 4)
                {
                        rndNr = UnityEngine.Random.value * 100;
                        if(rndNr >= 0 && rndNr <= 50)newZombieState = 5;
                        if(rndNr > 50 && rndNr <= 100)
                    {
                              newZombieState = 6;
                              stateChangerCD = 1;
                    }

                  }

                  // Crawling repeats 90% of the time, each repeat waiting a fresh 1.5 to 2.5 s.
                  if(zombieState == 5)
                {
                        rndNr = UnityEngine.Random.value * 100;
                        if(rndNr >= 0 && rndNr <= 90)newZombieState = 5;
                        if(rndNr > 90 && rndNr <= 100)
                    {
                              newZombieState = 6;
                              stateChangerCD = 1;
                    }

                  }

                  if(zombieState == 6)newZombieState = 0;
                  // Death keeps state 7 and sets a 10 s wait, so no further draw happens before
                  // the object is destroyed 1.3 s later.
                  if(zombieState == 7)
                {
                        newZombieState = 7;
                        myBoxCollider.size = new Vector3(0,0,0);
                        Destroy(gameObject,1.3F);
                        stateChangerCD = 10;
                  }

                  // Hit reactions last until the next draw, then return to idle.
                  if(zombieState == 8)newZombieState = 0;
                  if(zombieState == 9)newZombieState = 0;
                  if(zombieState == 10 || zombieState == 11)
                {
                        // Ceil(value*2) is 0, 1 or 2 and is raised to at least 1, so adding 9
                        // gives 10 or 11; attacks keep alternating every 0.5 s until a trigger
                        // sets another state.
                        newZombieState = (int)(Mathf.Max(1,Mathf.Ceil(UnityEngine.Random.value * 2)) + 9);
                        stateChangerCD = 0.5F;
                  }

                  zombieState = newZombieState;
            }

            // Animation and movement follow the current state every frame; a clip is cross-faded
            // in only when it is not already playing, so it is not restarted.
            if(zombieState == 0)
            {
                  bool gss_temp_3 = !Zombie.GetComponent<Animation>().IsPlaying("idle");
                  if(gss_temp_3)Zombie.GetComponent<Animation>().CrossFade("idle",0.3F);
            }

            if(zombieState == 1)
            {
                  // Shamble, walk and crawl move 1 unit per second along this object's local
                  // forward axis.
                  transform.Translate(0,0,1 * Time.deltaTime);
                  bool gss_temp_5 = !Zombie.GetComponent<Animation>().IsPlaying("shamble");
                  if(gss_temp_5)Zombie.GetComponent<Animation>().CrossFade("shamble",0.3F);
            }

            if(zombieState == 2)
            {
                  transform.Translate(0,0,1 * Time.deltaTime);
                  bool gss_temp_7 = !Zombie.GetComponent<Animation>().IsPlaying("walk");
                  if(gss_temp_7)Zombie.GetComponent<Animation>().CrossFade("walk",0.3F);
            }

            if(zombieState == 3)
            {
                  bool gss_temp_9 = !Zombie.GetComponent<Animation>().IsPlaying("fallToFace");
                  if(gss_temp_9)Zombie.GetComponent<Animation>().CrossFade("fallToFace",0.1F);
            }

            if(zombieState == 4)
            {
                  bool gss_temp_11 = !Zombie.GetComponent<Animation>().IsPlaying("beginToCrawl");
                  if(gss_temp_11)Zombie.GetComponent<Animation>().CrossFade("beginToCrawl",0.1F);
            }

            if(zombieState == 5)
            {
                  transform.Translate(0,0,1 * Time.deltaTime);
                  bool gss_temp_13 = !Zombie.GetComponent<Animation>().IsPlaying("crawl");
                  if(gss_temp_13)Zombie.GetComponent<Animation>().CrossFade("crawl",0.1F);
            }

            if(zombieState == 6)
            {
                  bool gss_temp_15 = !Zombie.GetComponent<Animation>().IsPlaying("standUp");
                  if(gss_temp_15)Zombie.GetComponent<Animation>().CrossFade("standUp",0.1F);
            }

            if(zombieState == 7)
            {
                  bool gss_temp_17 = !Zombie.GetComponent<Animation>().IsPlaying("fallBack");
                  if(gss_temp_17)Zombie.GetComponent<Animation>().CrossFade("fallBack",0.1F);
            }

            if(zombieState == 8)
            {
                  bool gss_temp_19 = !Zombie.GetComponent<Animation>().IsPlaying("hit1");
                  if(gss_temp_19)Zombie.GetComponent<Animation>().CrossFade("hit1",0.1F);
            }

            if(zombieState == 9)
            {
                  bool gss_temp_21 = !Zombie.GetComponent<Animation>().IsPlaying("hit2");
                  if(gss_temp_21)Zombie.GetComponent<Animation>().CrossFade("hit2",0.1F);
            }

            if(zombieState == 10)
            {
                  bool gss_temp_23 = !Zombie.GetComponent<Animation>().IsPlaying("attack1");
                  if(gss_temp_23)Zombie.GetComponent<Animation>().CrossFade("attack1",0.1F);
            }

            if(zombieState == 11)
            {
                  bool gss_temp_25 = !Zombie.GetComponent<Animation>().IsPlaying("attack2");
                  if(gss_temp_25)Zombie.GetComponent<Animation>().CrossFade("attack2",0.1F);
            }

            if(zombieState == 12)
            {
                  // Running moves three times as fast, at 3 units per second.
                  transform.Translate(0,0,3 * Time.deltaTime);
                  bool gss_temp_27 = !Zombie.GetComponent<Animation>().IsPlaying("run");
                  if(gss_temp_27)Zombie.GetComponent<Animation>().CrossFade("run",0.3F);
            }

      }

      public void  OnTriggerEnter ( Collider other  )
    {
            float tempCD  = 0.7F;
            // A barrier starts attacking unless the state is already 10; the 0.01 s wait lets the
            // next Update pick attack 1 or 2.
            if(other.tag == "barrier" && zombieState != 10)
            {
                  Debug.Log("Barrier found");
                  zombieState = 10;
                  stateChangerCD = 0.01F;
            }

            if(other.tag == "explo")
            {
                  UnityEngine.Object.Instantiate(blood,transform.position,transform.rotation);
                  // At HP 1 any blast kills, even while the hit cooldown is running.
                  if(HP == 1)
                {
                        zombieState = 7;
                        stateChangerCD = 0.01F;
                  }

                  if(HP > 1 && HPCD <= 0)
                {
                        stateChangerCD = 0.7F;
                        // 7 plus 1 or 2 selects hit state 8 or 9, held for 0.7 s.
                        zombieState = (int)(7 + Mathf.Max(1,Mathf.Ceil(UnityEngine.Random.value * 2)));
                        // Further blasts in the next 0.7 s only bleed.
                        HPCD = tempCD;
                        HP -= 1;
                  }

            }

      }
}
