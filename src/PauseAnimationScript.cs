/*
 * Respawns the player character and keeps a proximity flag for a tagged object. Pause, when lives
 * remain and sttplayer is false, spends one life and moves rambo to a spot chosen from GameCt's
 * boat and vuc flags. It also resets ammo and animation, and raises GameCt.hoisinh with a delayed
 * call 2.5 seconds out. Update, unless paused, casts short horizontal rays under the object to set
 * GameCt.kclinh.
 */
using UnityEngine;

public class PauseAnimationScript : MonoBehaviour
{
    public GameObject rambo;
    public GameObject defend;
    public GameObject boat1;
    public GameObject boat2;
    public GameObject vuc;
    public GameObject vuc1;
    private Animator _anim;
    public LayerMask layerTrigger1;
    private RaycastHit2D rayCast1;
     private float valueCheck1=0.1f;
    // Start is called before the first frame update
    void OnBeCameInvisible()
    {
        
    }
    void Start()
    {
        _anim=gameObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if(!GameCt.pause)
        {
        CheckLinh();
        }
    }

    public void Pause()
    {
        // sttplayer acts as a guard: it is set true below, so a second call does nothing until
        // other code clears it. With player at 0, no respawn happens.
        if(!GameCt.sttplayer && GameCt.player>0)
        {
        GameCt.heathplayer=5;
        GameCt.player--;
        // The flags are checked in the order boat1, boat2, vuc, so if several are set the first
        // wins. With none set, rambo goes one unit right of GameCt.leftcam and 4 units above its
        // current height.
        if(!GameCt.boat1 && !GameCt.boat2 && !GameCt.vuc)
        {
        rambo.transform.position= new Vector3(GameCt.leftcam+1,rambo.transform.position.y+4,rambo.transform.position.z);
        
        }
        else if(GameCt.boat1)
        {
           rambo.transform.position= new Vector3(boat1.transform.position.x, boat1.transform.position.y+2, boat1.transform.position.z);
        }
        else if(GameCt.boat2)
        {
           rambo.transform.position= new Vector3(boat2.transform.position.x, boat2.transform.position.y+2, boat2.transform.position.z);
        }
        else if(GameCt.vuc)
        {
          // dung chooses between the two vuc anchors: false uses vuc and true uses vuc1.
          if(!GameCt.dung)
          {
           rambo.transform.position= new Vector3(vuc.transform.position.x, vuc.transform.position.y+2, vuc.transform.position.z);
          }
          else
          {
              rambo.transform.position= new Vector3(vuc1.transform.position.x, vuc1.transform.position.y+2, vuc1.transform.position.z);
          }
        }
        // The defend prefab is spawned at this object's position, not at rambo's new one.
        Instantiate(defend,transform.position,Quaternion.identity);
        GameCt.sttplayer=true;
        GameCt.numbulletaka=0;
        GameCt.numbulletcoi=0;
        GameCt.coi=false;
        // Layer 0 gets full weight and layer 1 gets zero, so layer 1 does not override the state
        // played here.
        _anim.SetLayerWeight(0, 1);
        _anim.Play(Animator.StringToHash(EncryptManager.getInstance().decode("Fx8vPUBTAg==")));
        _anim.SetLayerWeight(1, 0);
        GameCt.loaichet=1;
        GameCt.numbom=10;
        GameCt.hoisinh=true;
        // The method with the decoded name runs 2.5 seconds later; hoisinh stays true until some
        // code clears it, as OffHoiSinh does.
        Invoke(EncryptManager.getInstance().decode("Khw/HFlbPSoLEg=="),2.5f);
        }
    }
    void OffHoiSinh()
    {
        GameCt.hoisinh=false;
    }
    public void SoundDie1()
    {
          SoundEffectHelper.Instance.MakesoundPlayerDie();
    }
     public void SoundDie4()
    {
          SoundEffectHelper.Instance.MakesoundPlayerDie1();
    }
    void CheckLinh()
    {
          // All three points sit 0.2 below the object, with C and B 0.3 to each side. That makes
          // distance 0.6, so each ray spans 0.6 units from the centre.
          Vector2 pointA= new Vector2(gameObject.transform.position.x,gameObject.transform.position.y-0.2f);
        Vector2 pointB= new Vector2(gameObject.transform.position.x+0.3f,gameObject.transform.position.y-0.2f);
        Vector2 pointC= new Vector2(gameObject.transform.position.x-0.3f,gameObject.transform.position.y-0.2f);
       

        float distance = Vector2.Distance(pointC, pointB);

        rayCast1= Physics2D.Raycast(pointA,Vector2.right,distance,layerTrigger1);
         Debug.DrawRay(pointA,Vector2.right*distance, Color.yellow);
        // A right hit on the tag sets kclinh and skips the left ray. A right hit on another tag
        // clears the flag, and a right miss leaves the decision to the left ray.
        if(rayCast1){
            if(rayCast1.collider.gameObject.tag==EncryptManager.getInstance().decode("CRM3PA=="))
            {
                GameCt.kclinh=true;
                return;
            }
            else
            {
                GameCt.kclinh=false;
            }
        }
        // A left hit on another tag, or a left miss, clears it.
        rayCast1= Physics2D.Raycast(pointA,Vector2.left,distance , layerTrigger1);
        Debug.DrawRay(pointA,Vector2.left*distance, Color.yellow);
        if(rayCast1){
            if(rayCast1.collider.gameObject.tag==EncryptManager.getInstance().decode("CRM3PA=="))
            {
                GameCt.kclinh=true;
            }
            else
            {
                GameCt.kclinh=false;
            }
        }
        else
        {
                GameCt.kclinh=false;
        }
    }
}
