/*
 * Drives a bomb-throwing enemy that turns toward a player object each frame, throws a limited
 * volley of bombs on a timer, walks toward the player once the volley is done, and takes damage or
 * dies from objects touching its collider edges. Update runs a fixed order: refresh the fire
 * timer, face the player, test close range, trigger the close attack or a throw, walk, then apply
 * hits and check health. The public SpawBullet, not called within this class, spawns each bomb and
 * advances the count that ends a volley. The flags attackdao, attack, isFire and sttdie carry
 * state between these steps and across frames.
 */
using UnityEngine;
using System.Collections;

public class BomEnemyScript : MonoBehaviour
{

    /// <summary>
    /// Seconds between fire windows. With 2.0 and numbullet 5, a full volley spans about eight
    /// seconds from the first throw, as long as each throw's SpawBullet runs before the next window
    /// opens.
    /// </summary>
    public float timeRate = 2.0f;
    /// <summary>
    /// Volley size. Attack stops and Move starts walking once demNumBullet reaches this.
    /// </summary>
    public int numbullet = 5;
    /// <summary>
    /// Bombs thrown so far, starting at 0. Only SpawBullet raises it and only Attackdao lowers it,
    /// so after the first volley the enemy throws again only after a close attack.
    /// </summary>
    private int demNumBullet;

    public GameObject bulletenemy;
    public GameObject expbullet;
    public Transform posBullet;

    public float lobTime = 2.0f;

    /// <summary>
    /// Per-axis speed in units per second. Update sets direction to (1, 0) or (-1, 0) just before
    /// each Move, so the y component adds no movement.
    /// </summary>
    public Vector2 speed = new Vector2(10, 10);
    public Vector2 direction = new Vector2(1, 0);

    /// <summary>
    /// Hit points. CheckLife subtracts 1, 2 or 5 per hit depending on the tag, and Checkheath
    /// starts a death once this is 0 or below.
    /// </summary>
    public int heathenemy = 2;

    public bool strun;

    public bool stt;

    private bool sttund = true;

    private Animator _animator;


    //find position of player 
    private GameObject targetPosition;

    /// <summary>
    /// True while the player is strictly within 0.2 units horizontally. It is recomputed every
    /// frame and blocks both walking and ranged throws.
    /// </summary>
    public bool attackdao;

    /// <summary>
    /// Set when a throw is triggered and cleared only once the volley count is reached, which keeps
    /// Move from walking mid-volley.
    /// </summary>
    public bool attack;

    /// <summary>
    /// One-shot permission for a throw. Attack consumes it and SetStateEnm restores it when its
    /// timer lapses.
    /// </summary>
    private bool isFire = true;

    public int die;

    /// <summary>
    /// Once true, Attackdao, Attack and Move do nothing and Checkheath skips death handling. It is
    /// set by Checkheath or by the fourth tag in CheckLife.
    /// </summary>
    public bool sttdie;


    /// <summary>
    /// Time.time after which the next fire window opens. It starts at 0, so the first frame opens
    /// one immediately.
    /// </summary>
    private float timeFire;

    private float valueCheck = 0.1f;

    /// <summary>
    /// The edge rays in CheckLife see only colliders on these layers.
    /// </summary>
    public LayerMask layerTrigger;

    private RaycastHit2D rayCast;


    // Use this for initialization
    void Start()
    {

        // The Animator must sit on the same object, since every state change goes through it.
        _animator = GetComponent<Animator>();

        // An object with this name must exist at Start, because Update reads its position every
        // frame without a null check.
        targetPosition = GameObject.Find(EncryptManager.getInstance().decode("FRY4LVNA"));

        _animator.Play(Animator.StringToHash(EncryptManager.getInstance().decode("ABQ8OU9tGy0BJQ==")));
    }




    // Update is called once per frame
    void Update()
    {
        SetStateEnm();

        // cos dieu khien cho quai nhin thay may

        if (targetPosition.transform.position.x > this.gameObject.transform.position.x)
        {
            // A negative x scale mirrors the enemy when the player is to its right; at equal x the
            // else branch keeps the normal scale.
            this.gameObject.transform.localScale = new Vector3(-1, 1, 1);
        }
        else
        {
            this.gameObject.transform.localScale = new Vector3(1, 1, 1);
        }

        // Runs before Attackdao and Attack so both read this frame's distance rather than last
        // frame's.
        SetKhoangCach();


        Attackdao();
        Attack();



        // di chuyen quai qua phai
        if (this.gameObject.transform.position.x < targetPosition.transform.position.x && !attackdao)
        {
            // When both x positions are exactly equal, neither branch runs and Move is skipped
            // that frame.
            direction = new Vector2(1f, 0f);
            Move();
        }

        // di chuyen quai qua trai
        if (this.gameObject.transform.position.x > targetPosition.transform.position.x && !attackdao)
        {
            direction = new Vector2(-1f, 0f);
            Move();
        }

        // Hits are applied before the health check, so damage taken this frame can start a death
        // in the same frame.
        CheckLife();

        Checkheath();

    }// het update




    /// <summary>
    /// The bounds are strict: a difference of exactly ±0.2 counts as out of range. For example,
    /// enemy x 3.1 and player x 3.0 gives 0.1, so attackdao is true.
    /// </summary>
    void SetKhoangCach()
    {
        //set khoảng cách để quái có thể dậm zô binhf

        if ((this.gameObject.transform.position.x - targetPosition.transform.position.x < 0.2f) && (this.gameObject.transform.position.x - targetPosition.transform.position.x > -0.2f))
        {

            attackdao = true;

        }
        else
        {
            attackdao = false;
        }


    }

    /// <summary>
    /// The timer resets every timeRate even while isFire is still unused, so windows never stack
    /// and at most one throw is pending.
    /// </summary>
    void SetStateEnm()
    {
        //set state cho enemy
        if (Time.time > timeFire)
        {
            isFire = true;
            timeFire = Time.time + timeRate;
        }
    }

    void Attackdao()
    {
        // Fires the close-attack trigger and resets the count on every frame the player stays in
        // range.
        if (attackdao && !sttdie)
        {
            _animator.SetTrigger(EncryptManager.getInstance().decode("BA4tNVVZCiIK"));
            // Setting the count one short of numbullet allows one more bomb throw before Move lets
            // the enemy walk again.
            demNumBullet = numbullet - 1;
        }
    }

    /// <summary>
    /// A throw needs an open fire window, an unfinished volley, the player out of close range and a
    /// living enemy. Each throw spends the window.
    /// </summary>
    void Attack()
    {
        //bắn bom
        if (isFire && demNumBullet < numbullet && !attackdao && !sttdie)
        {

            attack = true;

            _animator.SetTrigger(EncryptManager.getInstance().decode("BxU0"));

            isFire = false;


        }

        // Clearing attack here is what releases Move once the last bomb of the volley has been
        // counted.
        if (demNumBullet >= numbullet) attack = false;



    }

    void Move()
    {
        //di chuyen
        if (sttdie == false)
        {


            // Walking needs a finished volley and attack cleared. During an unfinished volley the
            // walk flag is turned off, unless attack is set.
            if (demNumBullet >= numbullet && attackdao == false)
            {
                if (attack == false)
                {
                    _animator.SetBool(EncryptManager.getInstance().decode("Fw83"), true);

                    Vector3 movement = new Vector3(speed.x * direction.x, speed.y * direction.y, 0);
                    print(EncryptManager.getInstance().decode("BBg6"));

                    // Scaling by frame time makes speed a per-second rate: speed.x 10, direction
                    // (-1, 0) and a 0.02 s frame move the enemy 0.2 units left.
                    movement *= Time.deltaTime;
                    transform.Translate(movement);


                    stt = false;
                }


            }


            else if (!attackdao && !attack)
            {
                _animator.SetBool(EncryptManager.getInstance().decode("Fw83"), false);
            }

        }
    }




    /// <summary>
    /// Spawns a bomb at posBullet with no rotation and counts it. This count is what ends a volley
    /// in Attack and Move.
    /// </summary>
    public void SpawBullet()
    {

        Instantiate(bulletenemy, posBullet.position, Quaternion.identity);
        demNumBullet++;

    }

    /// <summary>
    /// Clears attackdao after 0.1 seconds of scaled game time, since WaitForSeconds follows
    /// Time.timeScale.
    /// </summary>
    IEnumerator SetAttackdao()
    {

        yield return new WaitForSeconds(0.1f);

        attackdao = false;


    }

    /// <summary>
    /// Removes 3 from the shared GameCt.heathplayer when the player is within 0.5 units
    /// horizontally and 1 unit vertically, both bounds strict.
    /// </summary>
    void CheckKnife()
    {
        //knife

        if ((this.gameObject.transform.position.x - targetPosition.transform.position.x < 0.5f) && (this.gameObject.transform.position.x - targetPosition.transform.position.x > -0.5f))
        {
            if ((this.gameObject.transform.position.y - targetPosition.transform.position.y < 1f) && (this.gameObject.transform.position.y - targetPosition.transform.position.y > -1f))
            {
                GameCt.heathplayer -= 3;
            }
        }
    }

    /// <summary>
    /// Casts one ray along each collider edge in the order bottom, left, top, right. Each ray
    /// reports only its first hit, and a hit with an unrecognized tag falls through to the next
    /// ray. The first recognized tag returns at once, so at most one hit is applied per frame.
    /// </summary>
    void CheckLife()
    {

        Bounds bounds = GetComponent<BoxCollider2D>().bounds;

        Vector2 p1 = new Vector2(bounds.min.x, bounds.min.y);
        Vector2 p2 = new Vector2(bounds.max.x, bounds.min.y);
        Vector2 p3 = new Vector2(bounds.min.x, bounds.max.y);
        Vector2 p4 = new Vector2(bounds.max.x, bounds.max.y);
        float widthRaycast = Vector2.Distance(p4, p3);
        float heightRaycast = Vector2.Distance(p4, p2);
        // The four rays run along the collider's edges: widthRaycast is the box width and
        // heightRaycast its height, so each ray spans exactly the edge it follows.
        rayCast = Physics2D.Raycast(p1, Vector2.right, widthRaycast, layerTrigger);

        if (rayCast)
        {

            // A hit with this tag costs 1 health and spawns an explosion where the hitting object
            // was.
            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs3"))
            {
                Instantiate(expbullet, rayCast.collider.gameObject.transform.position, Quaternion.identity);
                Destroy(rayCast.collider.gameObject);
                rayCast.collider.gameObject.SetActive(false);
                heathenemy = heathenemy - 1;
                return;
            }

            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs2"))
            {
                rayCast.collider.gameObject.SetActive(false);
                // This tag costs 5 health and spawns no explosion. With the default 2 health, one
                // such hit is fatal.
                heathenemy = heathenemy - 5;
                return;
            }


            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs3NV1T"))
            {
                Instantiate(expbullet, rayCast.collider.gameObject.transform.position, Quaternion.identity);
                rayCast.collider.gameObject.SetActive(false);
                // This tag costs 2 health, which alone is enough to reach 0 from the default of 2.
                heathenemy = heathenemy - 2;
                return;
            }

            // This tag kills without touching health. It sets sttdie, so Checkheath skips its own
            // death handling, and removes the enemy after 2 seconds.
            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("BxU0"))
            {
                _animator.SetTrigger(EncryptManager.getInstance().decode("ARM8Nllf"));

                sttdie = true;

                Destroy(this.gameObject, 2f);
                return;
            }

        }

        // The left, top and right rays repeat the same tag checks and damage on their edges.
        rayCast = Physics2D.Raycast(p1, Vector2.up, heightRaycast, layerTrigger);
        if (rayCast)
        {

            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs3"))
            {
                Instantiate(expbullet, rayCast.collider.gameObject.transform.position, Quaternion.identity);
                rayCast.collider.gameObject.SetActive(false);
                heathenemy = heathenemy - 1;
                return;
            }

            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs2"))
            {
                rayCast.collider.gameObject.SetActive(false);
                heathenemy = heathenemy - 5;
                return;
            }



            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs3NV1T"))
            {
                Instantiate(expbullet, rayCast.collider.gameObject.transform.position, Quaternion.identity);
                rayCast.collider.gameObject.SetActive(false);
                heathenemy = heathenemy - 2;
                return;
            }

            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("BxU0"))
            {
                _animator.SetTrigger(EncryptManager.getInstance().decode("ARM8Nllf"));

                sttdie = true;

                Destroy(this.gameObject, 2f);
                return;
            }

        }


        rayCast = Physics2D.Raycast(p4, Vector2.left, widthRaycast, layerTrigger);
        if (rayCast)
        {

            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs3"))
            {
                Instantiate(expbullet, rayCast.collider.gameObject.transform.position, Quaternion.identity);
                rayCast.collider.gameObject.SetActive(false);
                heathenemy = heathenemy - 1;
                return;
            }

            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs2"))
            {
                rayCast.collider.gameObject.SetActive(false);
                heathenemy = heathenemy - 5;
                return;
            }


            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs3NV1T"))
            {
                Instantiate(expbullet, rayCast.collider.gameObject.transform.position, Quaternion.identity);
                rayCast.collider.gameObject.SetActive(false);
                heathenemy = heathenemy - 2;
                return;
            }


            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("BxU0"))
            {
                _animator.SetTrigger(EncryptManager.getInstance().decode("ARM8Nllf"));

                sttdie = true;

                Destroy(this.gameObject, 2f);
                return;
            }

        }


        rayCast = Physics2D.Raycast(p4, Vector2.down, heightRaycast, layerTrigger);
        if (rayCast)
        {

            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs3"))
            {
                Instantiate(expbullet, rayCast.collider.gameObject.transform.position, Quaternion.identity);
                rayCast.collider.gameObject.SetActive(false);
                heathenemy = heathenemy - 1;
                return;
            }

            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs2"))
            {
                rayCast.collider.gameObject.SetActive(false);
                heathenemy = heathenemy - 5;
                return;
            }

            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs3NV1T"))
            {
                Instantiate(expbullet, rayCast.collider.gameObject.transform.position, Quaternion.identity);
                rayCast.collider.gameObject.SetActive(false);
                heathenemy = heathenemy - 2;
                return;
            }

            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("BxU0"))
            {
                _animator.SetTrigger(EncryptManager.getInstance().decode("ARM8Nllf"));

                sttdie = true;

                Destroy(this.gameObject, 2f);
                return;
            }

        }

    }



    void Checkheath()
    {
        //set máu quái

        if (heathenemy <= 0 && !sttdie)
        {

            sttdie = true;

            // Integer Random.Range excludes its upper bound, so die is 1 to 4 and exactly one of
            // the four death triggers fires.
            die = Random.Range(1, 5);

            if (die == 1)
            {
                _animator.SetTrigger(EncryptManager.getInstance().decode("ARM8ZQ=="));
            }

            if (die == 2)
            {
                _animator.SetTrigger(EncryptManager.getInstance().decode("ARM8Zg=="));
            }

            if (die == 3)
            {
                _animator.SetTrigger(EncryptManager.getInstance().decode("ARM8Zw=="));
            }

            if (die == 4)
            {
                _animator.SetTrigger(EncryptManager.getInstance().decode("ARM8YA=="));
            }

            // Removal comes after one second, shorter than the 2-second delay used by the outright
            // kill in CheckLife.
            Destroy(this.gameObject, 1f);

        }
    }


}
