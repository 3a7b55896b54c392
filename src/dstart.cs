/*
 * Runs the menu and round flow of a horse-riding scene through UI button handlers and a per-frame
 * check. The static pos field is the round state: 0 is idle at home, 1 is riding, and 3 means the
 * results are shown. tapf moves from 0 to 1, and Update moves the player forward while the state
 * is 1. When pos and npos are both 2, Update saves the score and coins to PlayerPrefs and moves to
 * 3. homef returns to 0 and brings back the tap prompt after one second.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
[Serializable]
public class dstart : MonoBehaviour
{
    [NonSerialized]
    public static int speed = 15;
    public Transform assassin;
    public Transform cam;
    public Transform horse;
    public Transform player;
    public GameObject tap;
    public GameObject home;
    public GameObject nhs;
    [NonSerialized]
    public static int pos = 0;
    [NonSerialized]
    public static int npos = 0;
    [NonSerialized]
    public static int score = 0;
    [NonSerialized]
    public static int coinno = 0;
    [NonSerialized]
    public static int i = 0;
    public int n;
    public GameObject play;
    public GameObject pause;
    public GameObject rate;
    public Transform scoreb;
    public Text scorev;
    public Text coinv;
    public virtual void Start()
    {
        // Shows the stored best score and coin total, using 0 when a key has never been saved.
        scorev.text=string.Empty+PlayerPrefs.GetInt("Ghs",0);
        coinv.text=string.Empty+PlayerPrefs.GetInt("tc",0);
        // Setting n to 2 here means the first homef call raises it to 3.
        i=n=2;
        speed=10;
        pos=0;
        npos=0;
    }

    public virtual void ratef()
    {
        Application.OpenURL(@"market://details?id=your.packagename");
    }

    public virtual void pausef()
    {
        // With a time scale of 0, Time.deltaTime is zero, so the Translate call in Update stops
        // moving the player.
        Time.timeScale=0;
        pause.active=false;
        play.active=true;
    }

    public virtual void playf()
    {
        Time.timeScale=1;
        pause.active=true;
        play.active=false;
    }

    public virtual void tapf()
    {
        score=0;
        coinno=0;
        scorev.text=string.Empty+score;
        coinv.text=string.Empty+coinno;
        scoreb.transform.GetComponent<Animation>().Play("s1");
        assassin.transform.GetComponent<Animation>().CrossFade("H_Warlock_Riding_Galloping_Horse");
        horse.transform.GetComponent<Animation>().CrossFade("horse_galloping");
        // Setting pos to 1 starts the forward movement in Update on the next frame.
        pos=1;
        rate.active=false;
        pause.active=true;
        play.active=false;
        tap.active=false;
        cam.transform.GetComponent<Animation>().Play("cam");
    }

    public virtual void homef()
    {
        n++;
        // n rises by one on each call, so i is reset at n = 4, 6, …, 18 and never again from 20
        // on.
        if(n%2==0 && n<20)
            i=0;
        player.position=new Vector3(0f,0f,0f);
        scoreb.transform.GetComponent<Animation>().Play("s1");
        // s2 is queued, so it starts only after s1 finishes.
        scoreb.transform.GetComponent<Animation>().PlayQueued("s2");
        pos=0;
        speed=10;
        scorev.text=string.Empty+PlayerPrefs.GetInt("Ghs",0);
        coinv.text=string.Empty+PlayerPrefs.GetInt("tc",0);
        home.active=false;
        rate.active=true;
        nhs.active=false;
        assassin.transform.GetComponent<Animation>().CrossFade("H_Warlock_looking_around");
        horse.transform.GetComponent<Animation>().CrossFade("horse_looking_around");
        cam.transform.localPosition=new Vector3(6f,2.75f,1.6f);
        cam.transform.localRotation=Quaternion.Euler(0f,260f,0f);
        StartCoroutine(showtap());
    }

    public virtual IEnumerator showtap()
    {
        yield return new WaitForSeconds(1f);
        tap.active=true;
    }

    public virtual void Update()
    {
        if(pos==1)
            player.transform.Translate(Vector3.forward*Time.deltaTime*speed);
        else if(pos==2 && npos==2)
        {
            // Only a strictly higher score replaces the best and shows the new-best marker.
            if(PlayerPrefs.GetInt("Ghs",0) < score)
            {
                nhs.active=true;
                PlayerPrefs.SetInt("Ghs",score);
            }
            // Coins from every round are added to the running total, not just from record rounds.
            PlayerPrefs.SetInt("tc",PlayerPrefs.GetInt("tc",0)+coinno);
            pause.active=false;
            play.active=false;
            scoreb.transform.GetComponent<Animation>().Play("s2");
            home.active=true;
            // Clearing npos and moving to 3 makes this block run once per round end.
            npos=0;
            pos=3;
        }
    }
}
