/*
 * Drives a character linked to a container object (thung), which is released by damage and then
 * reacts to the player. While heath is positive, Update casts rays along the collider edges and
 * lowers heath for tagged hits. Once heath is spent, FixedUpdate switches on gravity and an
 * animator flag and destroys thung, and Update paces the object around its start x while probing
 * for the player. A player touch sets thoat, which plays a sound once, shrinks the collider and
 * schedules destruction. InsItem and Exit are public entry points for spawning a drop and for
 * leaving.
 */
using UnityEngine;

public class OlderManScript : MonoBehaviour
{
    /// <summary>
    /// stt selects which of three animator states Start plays; values other than 1, 2 or 3 play
    /// none.
    /// </summary>
    public int stt;
    /// <summary>
    /// loaiitem picks InsItem's drop: 1 to 4 map to fixed prefabs, 0 means a random pick among
    /// seven prefabs, and any other value spawns nothing.
    /// </summary>
    public int loaiitem;
    public GameObject itemaka;
    public GameObject itemfire;
    public GameObject itembom;
    public GameObject itemcoi;
    public GameObject itemconhat;
    public GameObject itembac;
    public GameObject itemkey;
    public GameObject itemnho;
    public GameObject itemtao;
    public GameObject itemvang;
    public GameObject itemdan;
    public GameObject itemxanh;
    public GameObject itemthuoc;
    public GameObject itemkimcuong;
    /// <summary>
    /// kt is a one-shot latch: it stays 1 until the release sound has played, then becomes 2, so
    /// ChangeAnim plays that sound only once.
    /// </summary>
    private int kt=1;
    /// <summary>
    /// light is set by Alight once heath drops to zero or below; from then on ChangeAnim sets an
    /// animator flag and gravity on every fixed step.
    /// </summary>
    public bool light;
    private Animator _animator;
    public GameObject thung;
   /// <summary>
   /// heath counts remaining hits before release. With the default 2, two hits by the 1-point tag
   /// or one hit by any 5-point tag empty it, and it may go negative.
   /// </summary>
   public int heath=2; 
   /// <summary>
   /// thoat becomes true when CheckPlayer's rays touch the tagged object; it stops Move and
   /// CheckPlayer and drives the exit animation in ChangeAnim.
   /// </summary>
   public bool thoat;  
   /// <summary>
   /// x holds the start x position recorded in Start; Move paces within 0.5 units either side of
   /// it.
   /// </summary>
   private float x;
    public Vector2 speed = new Vector2(10, 10);
    public Vector2 direction = new Vector2(1, 0);
    /// <summary>
    /// exit is set only through Exit(); once true, Update moves the object every unpaused frame
    /// with MoveExit.
    /// </summary>
    private bool exit;
      /// <summary>
      /// layerTrigger filters CheckItem's rays, while layerTrigger1 filters CheckPlayer's rays.
      /// </summary>
      public LayerMask layerTrigger;
    private RaycastHit2D rayCast;
     private float valueCheck=0.1f;
         public LayerMask layerTrigger1;
    private RaycastHit2D rayCast1;
     private float valueCheck1=0.1f;
    // Start is called before the first frame update
    void Start()
    {
          _animator = GetComponent<Animator>();
        // This is recorded before any movement, so the patrol bounds in Move are centred on the
        // placed position.
        x=gameObject.transform.position.x;
        if(stt==1)
        {
            _animator.Play(Animator.StringToHash(EncryptManager.getInstance().decode("ChY9MURfDy06Ejg6UQ==")));
        }
         if(stt==2)
        {
            _animator.Play(Animator.StringToHash(EncryptManager.getInstance().decode("ChY9MURfDy06CDYkUw==")));
        }
         if(stt==3)
        {
            _animator.Play(Animator.StringToHash(EncryptManager.getInstance().decode("ChY9MURfDy06GTYmUg==")));
        }
    }

    // Update is called once per frame
    void Update()
    {
       
         if(!GameCt.pause)
        {
        // Damage checks run only while heath is positive. Once it is spent, player detection and
        // pacing run until thoat is set, after which neither runs.
        if(heath>0)
        {
            CheckItem();
        }
        else if(!thoat)
        {
            CheckPlayer();
            Move();
        }
        // This check is independent of the heath branch, so Exit() takes effect in any state while
        // the game is not paused.
        if(exit)
        {
            MoveExit();
        }
         }
    }
     void FixedUpdate()
     {
         if(!GameCt.pause)
        {
          // Alight runs before ChangeAnim so the light flag it sets is acted on in the same fixed
          // step.
          Alight();
          ChangeAnim();
         }
     }

     void CheckItem()
     {
         // These are the four corners of the collider's bounds; distance is the box width and
         // distance1 its height. The four rays below therefore run along the bottom, left, top and
         // right edges, in that order.
         Bounds bounds=GetComponent<BoxCollider2D>().bounds;
        Vector2 pointA= new Vector2(bounds.min.x,bounds.min .y);
        Vector2 pointB= new Vector2(bounds.max.x,bounds.min .y);
        Vector2 pointC= new Vector2(bounds.min.x,bounds.max .y);
        Vector2 pointD= new Vector2(bounds.max.x,bounds.max .y);
       
       

        float distance = Vector2.Distance(pointD, pointC);
        float distance1 = Vector2.Distance(pointD, pointB);

        // Each ray reports only its first collider on layerTrigger, and a collider with none of
        // the four tags passes the check on to the next edge. The first matching tag applies its
        // damage and returns, so at most one hit counts per frame.
        rayCast= Physics2D.Raycast(pointA,Vector2.right,distance,layerTrigger);
        if(rayCast){
            if(rayCast.collider.gameObject.tag==EncryptManager.getInstance().decode("ARs3"))
            {
                // Only this tag's object is deactivated, which takes it out of later raycasts. The
                // other three tags cost 5 each and leave the hitting object active.
                rayCast.collider.gameObject.SetActive(false);
                heath=heath-1;
                return;
            }
            else if(rayCast.collider.gameObject.tag==EncryptManager.getInstance().decode("BxU0"))
            {
                heath=heath-5;
                return;
            }
            else if(rayCast.collider.gameObject.tag==EncryptManager.getInstance().decode("ARs2"))
            {
                heath=heath-5;
                return;
            }
             else if(rayCast.collider.gameObject.tag==EncryptManager.getInstance().decode("ARs3N1lb"))
            {
                heath=heath-5;
                return;
            }
        }
        // This ray runs upward along the left edge, from bottom-left to top-left.
        rayCast= Physics2D.Raycast(pointA,Vector2.up,distance1 , layerTrigger);
        if(rayCast){
            if(rayCast.collider.gameObject.tag==EncryptManager.getInstance().decode("ARs3"))
            {
                rayCast.collider.gameObject.SetActive(false);
                heath=heath-1;
                return;
            }
            else if(rayCast.collider.gameObject.tag==EncryptManager.getInstance().decode("BxU0"))
            {
                heath=heath-5;
                return;
            }
            else if(rayCast.collider.gameObject.tag==EncryptManager.getInstance().decode("ARs2"))
            {
                heath=heath-5;
                return;
            }
             else if(rayCast.collider.gameObject.tag==EncryptManager.getInstance().decode("ARs3N1lb"))
            {
                heath=heath-5;
                return;
            }
        }
        // From the top-right corner, the two remaining rays run leftward along the top edge and
        // then downward along the right edge.
        rayCast= Physics2D.Raycast(pointD,Vector2.left,distance, layerTrigger);
        if(rayCast){
            if(rayCast.collider.gameObject.tag==EncryptManager.getInstance().decode("ARs3"))
            {
                rayCast.collider.gameObject.SetActive(false);
             heath=heath-1;
                return;
            }
            else if(rayCast.collider.gameObject.tag==EncryptManager.getInstance().decode("BxU0"))
            {
                heath=heath-5;
                return;
            }
             else if(rayCast.collider.gameObject.tag==EncryptManager.getInstance().decode("ARs2"))
            {
                heath=heath-5;
                return;
            }
             else if(rayCast.collider.gameObject.tag==EncryptManager.getInstance().decode("ARs3N1lb"))
            {
                heath=heath-5;
                return;
            }
        }
        rayCast= Physics2D.Raycast(pointD,Vector2.down,distance1,layerTrigger);
        if(rayCast){
            if(rayCast.collider.gameObject.tag==EncryptManager.getInstance().decode("ARs3"))
            {
                rayCast.collider.gameObject.SetActive(false);
             heath=heath-1;
                return;
            }
            else if(rayCast.collider.gameObject.tag==EncryptManager.getInstance().decode("BxU0"))
            {
                heath=heath-5;
                return;
            }
             else if(rayCast.collider.gameObject.tag==EncryptManager.getInstance().decode("ARs2"))
            {
                heath=heath-5;
                return;
            }
             else if(rayCast.collider.gameObject.tag==EncryptManager.getInstance().decode("ARs3N1lb"))
            {
                heath=heath-5;
                return;
            }
        }
     }

     void Alight()
     {
         // Once heath is spent, light is set and the linked thung object is destroyed; this check
         // repeats on each fixed step.
         if(heath<=0)
         {
             light=true;
             Destroy(thung);
         }
     }
     void Move()
    {
        // The object moves speed times direction per second in local space. With the defaults
        // (10,10) and (1,0) that is 10 units per second, about 0.17 units in a 60 fps frame.
        Vector3 movement = new Vector3(speed.x * direction.x, speed.y * direction.y, 0);
        movement *= Time.deltaTime;
        transform.Translate(movement);
        // Translate uses local axes, so turning 180 degrees about y reverses world motion without
        // changing direction. For example, placed at x = 3, the object walks right until past 3.5,
        // turns back, walks left until below 2.5, then faces right again.
        if(gameObject.transform.position.x>(x+0.5f))
        {
            gameObject.transform.rotation= Quaternion.Euler( new Vector3(0,180,0));
        }
        else if(gameObject.transform.position.x<(x-0.5f))
        {
           // Resetting direction to (1,0) makes the object head right after this turn, whatever
           // direction held before.
           direction= new Vector2(1,0);
           gameObject.transform.rotation= Quaternion.Euler( new Vector3(0,0,0));
        }
    }

    void MoveExit()
     {
        // This is the same step as Move but without bounds, so the object keeps going in its
        // current facing until something else removes it.
        Vector3 movement = new Vector3(speed.x * direction.x, speed.y * direction.y, 0);
        movement *= Time.deltaTime;
        transform.Translate(movement);
     }

     public void Exit()
     {
         exit=true;
     }
     /// <summary>
     /// The drop spawns at the object's current position; nothing here prevents repeated calls from
     /// spawning again.
     /// </summary>
     public void InsItem()
     {
          if(loaiitem==1)
        {
          Instantiate(itemaka,transform.position,Quaternion.identity);
        }
        if(loaiitem==2)
        {
          Instantiate(itemcoi,transform.position,Quaternion.identity);
        }
        if(loaiitem==3)
        {
           Instantiate(itemfire,transform.position,Quaternion.identity);
        }
        if(loaiitem==4)
        {
           Instantiate(itembom,transform.position,Quaternion.identity);
        }
        if(loaiitem==0)
        {
           // Random.Range with int bounds excludes the upper one, so this yields 5 to 11, each
           // mapped below to one prefab. Writing the result into loaiitem means a later call
           // repeats the same prefab instead of rolling again.
           loaiitem=Random.Range(5,12);
            if(loaiitem==5)
            {
                Instantiate(itemkimcuong,transform.position,Quaternion.identity);
            }
              if(loaiitem==6)
            {
                Instantiate(itemvang,transform.position,Quaternion.identity);
            }
              if(loaiitem==7)
            {
                Instantiate(itembac,transform.position,Quaternion.identity);
            }
              if(loaiitem==8)
            {
                Instantiate(itemnho,transform.position,Quaternion.identity);
            }
              if(loaiitem==9)
            {
                Instantiate(itemtao,transform.position,Quaternion.identity);
            }
              if(loaiitem==10)
            {
                Instantiate(itemdan,transform.position,Quaternion.identity);
            }
              if(loaiitem==11)
            {
                Instantiate(itemthuoc,transform.position,Quaternion.identity);
            }
        }
     }
     void ChangeAnim()
    {
        if(light)
        {
             // This runs on every fixed step while light holds; a gravity scale of 1 lets the
             // object fall under physics.
             _animator.SetBool(EncryptManager.getInstance().decode("BBYwM15GBy0C"),true);
             gameObject.GetComponent<Rigidbody2D>().gravityScale=1;
        }
        if(thoat)
        {
            // kt gates the sound so it plays on the first fixed step with thoat set, not on every
            // step.
            if(kt==1)
            {
                kt=2;
               SoundEffectHelper.Instance.MakesoundOlderman();
            }
            _animator.SetBool(EncryptManager.getInstance().decode("ERI2NUI="),true);
            // The collider is shrunk to 0.4 by 0.17 with a -0.2 y offset, and destruction is
            // scheduled 7 seconds out; both calls repeat on each fixed step while thoat holds.
            gameObject.GetComponent<BoxCollider2D>().offset=new Vector2(0,-0.2f);
            gameObject.GetComponent<BoxCollider2D>().size=new Vector2(0.4f,0.17f);
            Destroy(gameObject,7f);
        }
    }
     void CheckPlayer()
    {
        // These are the same edge-tracing rays as in CheckItem, but against layerTrigger1 and a
        // single tag. The first matching edge sets thoat and stops the scan.
        Bounds bounds=GetComponent<BoxCollider2D>().bounds;
        Vector2 pointA= new Vector2(bounds.min.x,bounds.min .y);
        Vector2 pointB= new Vector2(bounds.max.x,bounds.min .y);
        Vector2 pointC= new Vector2(bounds.min.x,bounds.max .y);
        Vector2 pointD= new Vector2(bounds.max.x,bounds.max .y);
       
       

        float distance = Vector2.Distance(pointD, pointC);
        float distance1 = Vector2.Distance(pointD, pointB);

        rayCast1= Physics2D.Raycast(pointA,Vector2.right,distance,layerTrigger1);
        if(rayCast1 && rayCast1.collider.gameObject.tag==EncryptManager.getInstance().decode("NRY4LVNA"))
        {
            thoat=true;
            return;
        }
            rayCast1= Physics2D.Raycast(pointA,Vector2.up,distance1 , layerTrigger1);
        if(rayCast1 && rayCast1.collider.gameObject.tag==EncryptManager.getInstance().decode("NRY4LVNA"))
        {
            thoat=true;
            return;
        }
            rayCast1= Physics2D.Raycast(pointD,Vector2.left,distance, layerTrigger1);
        if(rayCast1 && rayCast1.collider.gameObject.tag==EncryptManager.getInstance().decode("NRY4LVNA"))
        {
            thoat=true;
            return;
        }
            rayCast1= Physics2D.Raycast(pointD,Vector2.down,distance1,layerTrigger1);
        if(rayCast1 && rayCast1.collider.gameObject.tag==EncryptManager.getInstance().decode("NRY4LVNA"))
        {
            thoat=true;
        }

    }

}
