/*
 * Controls an enemy that follows rambo from above, drops pooled bombs in bursts, takes damage from
 * tagged projectiles and falls once its health runs out. Each frame, unless GameCt.hoisinh is set,
 * a living plane eases toward a point 2 units above rambo and fires when SetStateEnm's timer
 * allows. CheckLife and Checkheath run every such frame, even after death. Once dead, the plane
 * moves each frame, and CheckBg deactivates it and leaves a planeno instance when its bottom edge
 * meets the tagged object.
 */
using UnityEngine;

public class PlaneEnemyScript : MonoBehaviour
{
    private Transform rambo;
    public GameObject bulletenemy;
    public GameObject posBullet;
   /// <summary>
   /// isFire is raised by SetStateEnm when timeFire passes and cleared after each drop, so at most
   /// one bomb goes out per timer period.
   /// </summary>
   private bool isFire=true;
       public float timeRate =2f;
       public float timeRate1 =2f;
    private float timeFire;
    private float timeFire1;
    private float smoothTime=0.5f;
    private Vector3 velocity=Vector3.zero;
    /// <summary>
    /// demNumBullet counts drops in the current burst. Firing is allowed while the count is at most
    /// numbullet, so the default 4 gives bursts of 5 bombs.
    /// </summary>
    public int numbullet=4;
    private int demNumBullet;
    public int heathenemy=2; 
     private Animator _animator;
    public GameObject expbullet;
    private GameObject targetPosition;
    public GameObject planeno;
    public bool die;
     public LayerMask layerTrigger;
    private RaycastHit2D rayCast;
     private float valueCheck=0.1f;
    /// <summary>
    /// trungbom lets one tag's contact cost health only once; it is re-armed only by a frame in
    /// which the ray hits nothing.
    /// </summary>
    private bool trungbom=true;
      public LayerMask layerTrigger1;
    private RaycastHit2D rayCast1;
     private float valueCheck1=0.1f;
    public float lobHeight=-5;
    public float lobTime=2;
    public float lobm=2f;
    public Vector2 speed = new Vector2(1, 1);
    public Vector2 direction = new Vector2(0, -1);
    private bool trungbom1=true;
    // Start is called before the first frame update
    void Start()
    {
        _animator = GetComponent<Animator>();
        // The target is found once by name and read every frame in Update, so it must exist when
        // Start runs.
        rambo = GameObject.Find(EncryptManager.getInstance().decode("FRY4LVNA")).transform;
    }

    // Update is called once per frame
    void Update()
    {
         if(!GameCt.hoisinh)
         {
        if(!die)
        {
        // SmoothDamp carries velocity between frames, so velocity must be this field rather than a
        // local variable. z is kept so the plane stays at its own depth.
        transform.position= Vector3.SmoothDamp(transform.position,new Vector3(rambo.position.x,rambo.position.y+2,transform.position.z),ref velocity,smoothTime);
        SetStateEnm();
       
        if(isFire && demNumBullet<=numbullet)
        {
            GameObject bullet = NewObjectPoolerScript.current.GetPooledObjectBomPlane();
            // A null from the pool returns from Update, which also skips CheckLife and Checkheath
            // for this frame.
            if (bullet == null) return;
            bullet.transform.position = posBullet.transform.position;
            bullet.transform.rotation=Quaternion.identity;
             bullet.SetActive(true);
            demNumBullet=demNumBullet+1;
            SoundEffectHelper.Instance.MakesoundBomPlane();
            isFire=false;
            // After the 5th drop with numbullet 4, the count becomes 5 and SetBomEnm sets the
            // burst pause.
            if(demNumBullet>numbullet)
            {
                SetBomEnm();
                
            }
        }
        }
        CheckLife();
        Checkheath();
    }
    }

    void Moveplane()
     {
       transform.position= Vector3.SmoothDamp(transform.position,new Vector3(rambo.position.x,rambo.position.y+2,transform.position.z),ref velocity,smoothTime);
     }

     void SetStateEnm()
     {
         // For example, with timeRate 2 and Time.time at 10.1 past a timeFire of 10, firing is
         // enabled and the next chance comes at 12.1.
         if (Time.time >timeFire){
         isFire= true;
         timeFire=Time.time+timeRate;
        }
     }
     void SetBomEnm()
     {
         // timeFire1 is not written in this class, so it stays 0 and this check passes once play
         // time is positive. The pause then uses timeRate1, overwriting the timeRate set earlier
         // in the same frame, and the counter restarts at 0.
         if (Time.time >timeFire1){
         timeFire=Time.time+timeRate1;
        isFire=false;
        demNumBullet=0;
        }
     }
    void CheckLife()
    {
        Bounds bounds=GetComponent<BoxCollider2D>().bounds;
        // All four points sit at the box's vertical middle, so A equals C and B equals D; distance
        // is the box width and distance1 is zero. Only one ray is cast, across the middle from
        // left to right.
        Vector2 pointA= new Vector2(bounds.min.x,(bounds.min .y+bounds.max .y)/2);
        Vector2 pointB= new Vector2(bounds.max.x,(bounds.min .y+bounds.max .y)/2);
        Vector2 pointC= new Vector2(bounds.min.x,(bounds.min .y+bounds.max .y)/2);
        Vector2 pointD= new Vector2(bounds.max.x,(bounds.min .y+bounds.max .y)/2);
       
       

        float distance = Vector2.Distance(pointD, pointC);
        float distance1 = Vector2.Distance(pointD, pointB);

        rayCast= Physics2D.Raycast(pointA,Vector2.right,distance,layerTrigger);
        Debug.DrawRay(pointA,Vector2.right*distance, Color.yellow);
        if(rayCast){
            if(rayCast.collider.gameObject.tag==EncryptManager.getInstance().decode("ARs3"))
            {
                _animator.SetTrigger(EncryptManager.getInstance().decode("BBQ9NVg="));
                GameObject expbullet=NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy();
                // If the pool is empty, the method returns before deactivating the projectile or
                // lowering health, so the same projectile can be counted on a later frame.
                if (expbullet == null) return;
                expbullet.transform.position=rayCast.collider.gameObject.transform.position;
                expbullet.transform.rotation=transform.rotation;
                expbullet.SetActive(true);
                SoundEffectHelper.Instance.Makesoundattackgunwall();
                  rayCast.collider.gameObject.SetActive(false);
                heathenemy=heathenemy-1;
            }
            else if(rayCast.collider.gameObject.tag==EncryptManager.getInstance().decode("ARs3NV1T"))
            {
               GameObject expbullet=NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy();
                if (expbullet == null) return;
                expbullet.transform.position=rayCast.collider.gameObject.transform.position;
                expbullet.transform.rotation=transform.rotation;
                expbullet.SetActive(true);
                SoundEffectHelper.Instance.Makesoundattackgunwall();
                  rayCast.collider.gameObject.SetActive(false);
                heathenemy=heathenemy-2;
            }
            else if(rayCast.collider.gameObject.tag==EncryptManager.getInstance().decode("ARs3N1lb"))
            {
                _animator.SetTrigger(EncryptManager.getInstance().decode("BBQ9NVg="));
                 // This tag's explosion is placed at the plane rather than at the projectile, and
                 // it costs 10.
                 GameObject expbullet=NewObjectPoolerScript.current.GetPooledObjectExpBom();
                if (expbullet == null) return;
                expbullet.transform.position=gameObject.transform.position;
                expbullet.transform.rotation=Quaternion.identity;
                expbullet.SetActive(true);
                SoundEffectHelper.Instance.MakesoundExpbom();
                rayCast.collider.gameObject.SetActive(false);
                heathenemy=heathenemy-10;
            }
            else if(rayCast.collider.gameObject.tag==EncryptManager.getInstance().decode("BxU0") && trungbom)
            {
                _animator.SetTrigger(EncryptManager.getInstance().decode("BBQ9NVg="));
                heathenemy=heathenemy-10;
                trungbom=false;
            }
            
        }
        else
        {
            trungbom=true;
        }
       
        

    }

    void Checkheath()
    {
        // This check runs every frame after death too, so MoveDie and CheckBg repeat until the
        // plane is deactivated.
        if(heathenemy<=0)
        {
          die=true;
         MoveDie();
         CheckBg();
         GameCt.dung=false;
        }
    }

    void MoveDie()
    {
        // After the 90 degree turn about z, Translate's local axes are rotated. With the defaults,
        // the local (0,-1) step at 1 unit per second moves the plane toward world +x at 1 unit per
        // second.
        transform.rotation= Quaternion.Euler(0f,0f,90f);
        Vector3 movement = new Vector3(speed.x * direction.x, speed.y * direction.y, 0);
        movement *= Time.deltaTime;
        transform.Translate(movement);
    }

     void CheckBg()
    {
         Bounds bounds=GetComponent<BoxCollider2D>().bounds;
        Vector2 pointA= new Vector2(bounds.min.x,bounds.min .y);
        Vector2 pointB= new Vector2(bounds.max.x,bounds.min .y);
        Vector2 pointC= new Vector2(bounds.min.x,bounds.max .y);
        Vector2 pointD= new Vector2(bounds.max.x,bounds.max .y);
       
       

        float distance = Vector2.Distance(pointD, pointC);
        float distance1 = Vector2.Distance(pointD, pointB);

        // Only the bottom edge is probed, from bottom-left rightward across the box width.
        rayCast1= Physics2D.Raycast(pointA,Vector2.right,distance,layerTrigger1);
        Debug.DrawRay(pointA,Vector2.right*distance, Color.yellow);
        if(rayCast1 && rayCast1.collider.gameObject.tag==EncryptManager.getInstance().decode("Bx0="))
        {
           Instantiate(planeno,gameObject.transform.position,Quaternion.identity);
            print(EncryptManager.getInstance().decode("BBg6ZQQBX3FRS2tn"));
           gameObject.SetActive(false) ;
            
        }
    }
}
