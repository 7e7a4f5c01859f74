/*
 * A melee enemy that, once its renderer has been seen by a camera, turns toward a target found by
 * name, walks to it along x, starts an attack when close, and loses health to objects its edge
 * raycasts touch. Each Update runs only while GameCt.pause is false and GameCt.sttplayer is true.
 * It does four things in order: it sets the facing, tests the attack box, walks if no attack
 * began, and then runs CheckLife followed by Checkheath. The flag stt blocks a new attack until
 * Move or SetRun clears it. The flag attackdao freezes facing and walking. The flag sttdie stops
 * movement and attacks, and once health is used up it also suppresses another death roll.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShortEnemyScript : MonoBehaviour
{
    private int demNumBullet;
    public int numbullet = 5;
    public GameObject bulletenemy;
    public Transform posBullet;

    public float timeRate = 2;
    public float lobTime = 2;
    public Vector2 speed = new Vector2(10, 10);
    public Vector2 direction = new Vector2(1, 0);
    public bool strun;
    /// <summary>
    /// Set when an attack starts, and no new attack begins while it is true; Move clears it on the
    /// next walking frame, and so does SetRun after 1 s.
    /// </summary>
    public bool stt;
    private bool sttund = true;
    private Animator _animator;
    private GameObject targetPosition;
    private bool isFire = true;
    /// <summary>
    /// While true the enemy neither turns nor walks; it is set when an attack begins and set false
    /// by SetAttackdao.
    /// </summary>
    public bool attackdao;
    /// <summary>
    /// Holds the death-animation roll from Checkheath, from 1 to 4; it stays 0 until health runs
    /// out.
    /// </summary>
    public int die;
    /// <summary>
    /// Once true, Move does nothing and the attack test fails; it is set by Checkheath or by the
    /// death-tag branches of CheckLife.
    /// </summary>
    public bool sttdie;
    /// <summary>
    /// Hit points. CheckLife subtracts 1, 2 or 5 per hit by tag, and Checkheath starts dying at
    /// zero or below; with the default 2, one 5-point hit or two 1-point hits are enough.
    /// </summary>
    public int heathenemy = 2;
    private float valueCheck = 0.1f;
    /// <summary>
    /// Set when the renderer first becomes visible and never reset in this class, so the enemy
    /// keeps acting after it leaves the view.
    /// </summary>
    public bool start;
    private float timeFire;
    /// <summary>
    /// Only colliders on these layers are reported by the four CheckLife raycasts.
    /// </summary>
    public LayerMask layerTrigger;
    private RaycastHit2D rayCast;

    private void OnBecameVisible()
    {
        start = true;
    }
    void Start()
    {
        _animator = GetComponent<Animator>();
        // The target is looked up once by name, so that object must exist when Start runs; every
        // later Update reads its position.
        targetPosition = GameObject.Find(EncryptManager.getInstance().decode("FRY4LVNA"));
        _animator.Play(Animator.StringToHash(EncryptManager.getInstance().decode("ABQ8OU9tGy0BJQ==")));
    }

    private void Update()
    {
        if (!GameCt.pause && start && GameCt.sttplayer)
        {

            // Facing is frozen during an attack. The x scale is -1 when the target is to the right
            // and 1 otherwise, including when both are at the same x.
            if (!attackdao)
            {
                if (targetPosition.transform.position.x > gameObject.transform.position.x)
                {
                    gameObject.transform.localScale = new Vector3(-1f, 1f, 1f);
                }
                else
                {
                    gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
                }

            }

            // The attack box is |dx| < 0.45 and |dy| < 0.7 in world units. For example, with the
            // enemy at (2, 0) and the target at (2.3, 0.5), dx is -0.3 and dy is -0.5, so an
            // attack starts if stt and sttdie are both false.
            bool attacking = false;
            if ((gameObject.transform.position.x - targetPosition.transform.position.x < 0.45f))
            {
                if ((gameObject.transform.position.x - targetPosition.transform.position.x > -0.45f))
                {
                    if ((gameObject.transform.position.y - targetPosition.transform.position.y < 0.7f))
                    {
                        if ((gameObject.transform.position.y - targetPosition.transform.position.y > -0.7f)&&(!stt)&&(!sttdie))
                        {
                            attackdao = true;
                            // SetAnim must run before stt is set to true, because SetAnim fires
                            // the trigger only while stt is still false; swapping these lines
                            // would suppress the trigger.
                            SetAnim();
                            stt = true;
                            attacking = true;
                        }
                    }
                }
            }

            // Walking is considered only on frames where no attack started.
            if (!attacking)
            {
            // The enemy stops running when the target is outside the 0.7 vertical band, while
            // GameCt.hoisinh is set, or when the player flag is off. It does this by clearing the
            // animator bool that Move sets.
            if ((gameObject.transform.position.y - targetPosition.transform.position.y > 0.7f) || (gameObject.transform.position.y - targetPosition.transform.position.y < -0.7f)||(GameCt.hoisinh)||(!GameCt.sttplayer))
            {
                _animator.SetBool(EncryptManager.getInstance().decode("Fw83"),false);
            }
            else { 
            // The enemy moves toward the target on x only; at equal x neither branch runs, and an
            // attack in progress blocks both.
            if (gameObject.transform.position.x < targetPosition.transform.position.x && !attackdao)
            {
				direction = new Vector2(1, 0);
				Move();
			}

            if (gameObject.transform.position.x > targetPosition.transform.position.x && !attackdao)
            {
                direction = new Vector2(-1, 0);
                Move();
            }
            }
            }

            // Hits are applied before the death check, so health that reaches zero in this frame
            // starts its death animation in the same frame.
            CheckLife();
            Checkheath();

        }
    }

    /// <summary>
    /// Fires the attack trigger only when an attack is flagged and stt has not yet been set.
    /// </summary>
    void SetAnim()
    {
        if ((attackdao)&&(!stt))
        {
            _animator.SetTrigger(EncryptManager.getInstance().decode("BA4tNVVZCiIK"));
        }

    }

    /// <summary>
    /// Clears attackdao after 0.1 s so that facing and walking can resume.
    /// </summary>
    IEnumerator SetAttackdao()
    {
      
        yield return new WaitForSeconds(0.1f);
       
        attackdao = false;
    }

    /// <summary>
    /// Clears stt after 1 s so that another attack can start.
    /// </summary>
    IEnumerator SetRun()
    {

        yield return new WaitForSeconds(1f);

        stt = false;
    }
    public void SetAttackdao1()
    {
    }

    /// <summary>
    /// Each call moves the enemy by speed times direction times deltaTime along its local axes.
    /// With speed (10, 10) and direction (1, 0), that is 10 units per second on x, and the y term
    /// is 0 for every direction Update sets. It also clears stt, so walking re-arms the attack.
    /// </summary>
    void Move()
    {
        if (!sttdie)
        {
            _animator.SetBool(EncryptManager.getInstance().decode("Fw83"), true);
            Vector3 movement = new Vector3(speed.x * direction.x, speed.y * direction.y, 0);
            
            movement *= Time.deltaTime;
            transform.Translate(movement);

            stt = false;
        }
    }

    /// <summary>
    /// Subtracts 3 from GameCt.heathplayer when the target is within 0.6 on x and within 1 on y, a
    /// wider box than the attack test in Update.
    /// </summary>
    void CheckKnife()
    {

        if ((gameObject.transform.position.x - targetPosition.transform.position.x < 0.6f))
        {
            if ((gameObject.transform.position.x - targetPosition.transform.position.x > -0.6f))
            {
                if ((gameObject.transform.position.y - targetPosition.transform.position.y < 1f))
                {
                    if ((gameObject.transform.position.y - targetPosition.transform.position.y > -1f))
                    {
                        GameCt.heathplayer -= 3;

                    }
                }
            }
        }
    }


    /// <summary>
    /// Casts four rays along the collider's edges in turn: along the bottom edge to the right, up
    /// the left edge, along the top edge to the left, and down the right edge. The first ray that
    /// hits something with a known tag decides the result, and the method returns, so at most one
    /// hit counts per frame. A hit whose tag matches none of the four goes on to the next ray.
    /// </summary>
    void CheckLife()
    {
        
            Bounds colliderBounds = GetComponent<BoxCollider2D>().bounds;
            Vector2 leftBottom = new Vector2(colliderBounds.min.x, colliderBounds.min.y);
            Vector2 rightBottom = new Vector2(colliderBounds.max.x, colliderBounds.min.y);
            Vector2 leftTop = new Vector2(colliderBounds.min.x, colliderBounds.max.y);
            Vector2 rightTop = new Vector2(colliderBounds.max.x, colliderBounds.max.y);
            // The horizontal rays span the bounds' width and the vertical rays span its height;
            // bounds from (0, 0) to (0.4, 0.17) give 0.4 and 0.17.
            float rayLength = Vector2.Distance(rightTop, leftTop);
            float rayLengthHeight = Vector2.Distance(rightTop, rightBottom);

            rayCast = Physics2D.Raycast(leftBottom, Vector2.right, rayLength, layerTrigger);

            if (rayCast)
            {
                // This tag spawns a pooled explosion at the hit object, deactivates the object and
                // costs 1 health.
                if (rayCast.collider.gameObject.tag == (EncryptManager.getInstance().decode("ARs3")))
                {
                    GameObject expPooled = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy();

                    // When the pool returns null, the method exits before damaging or deactivating
                    // anything, so the same object can register again on a later frame.
                    if (expPooled == null) return;
                    expPooled.transform.position = rayCast.collider.gameObject.transform.position;
                    expPooled.transform.rotation = transform.rotation;
                    expPooled.SetActive(true);
                    rayCast.collider.gameObject.SetActive(false);
                    heathenemy = heathenemy - 1;
                    return;

                }
                else if (rayCast.collider.gameObject.tag == (EncryptManager.getInstance().decode("ARs2")))
                {
                    rayCast.collider.gameObject.SetActive(false);
                    heathenemy = heathenemy - 5;
                    return;
                }
                else if (rayCast.collider.gameObject.tag == (EncryptManager.getInstance().decode("ARs3NV1T")))
                {
                    GameObject expPooled = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy();

                    if (expPooled == null) return;
                    expPooled.transform.position = rayCast.collider.gameObject.transform.position;
                    expPooled.transform.rotation = transform.rotation;
                    expPooled.SetActive(true);
                    rayCast.collider.gameObject.SetActive(false);
                    heathenemy = heathenemy - 2;
                    return;
                }
                else if (rayCast.collider.gameObject.tag == (EncryptManager.getInstance().decode("BxU0")))
                {
                    _animator.SetTrigger(EncryptManager.getInstance().decode("ARM8Nllf"));
                    sttdie = true;
                    return;
                }
            }


            // Second ray: it starts at the bottom-left corner and runs up the left edge, with the
            // same tag handling.
            rayCast = Physics2D.Raycast(leftBottom, Vector2.up, rayLengthHeight, layerTrigger);
            if (rayCast)
            {
                if (rayCast.collider.gameObject.tag == (EncryptManager.getInstance().decode("ARs3")))
                {
                    GameObject expPooled = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy();

                    if (expPooled == null) return;
                    expPooled.transform.position = rayCast.collider.gameObject.transform.position;
                    expPooled.transform.rotation = transform.rotation;
                    expPooled.SetActive(true);
                    rayCast.collider.gameObject.SetActive(false);
                    heathenemy = heathenemy - 1;
                    return;

                }
                else if (rayCast.collider.gameObject.tag == (EncryptManager.getInstance().decode("ARs2")))
                {
                    rayCast.collider.gameObject.SetActive(false);
                    heathenemy = heathenemy - 5;
                    return;
                }
                else if (rayCast.collider.gameObject.tag == (EncryptManager.getInstance().decode("ARs3NV1T")))
                {
                    GameObject expPooled = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy();

                    if (expPooled == null) return;
                    expPooled.transform.position = rayCast.collider.gameObject.transform.position;
                    expPooled.transform.rotation = transform.rotation;
                    expPooled.SetActive(true);
                    rayCast.collider.gameObject.SetActive(false);
                    heathenemy = heathenemy - 2;
                    return;
                }
                else if (rayCast.collider.gameObject.tag == (EncryptManager.getInstance().decode("BxU0")))
                {
                    _animator.SetTrigger(EncryptManager.getInstance().decode("ARM8Nllf"));
                    sttdie = true;
                    // In this branch the enemy is also destroyed 2 s later.
                    Destroy(gameObject, 2f);
                    return;
                }
            }

            // Third ray: it starts at the top-right corner and runs left along the top edge.
            rayCast = Physics2D.Raycast(rightTop, Vector2.left, rayLength, layerTrigger);
            if (rayCast)
            {
                if (rayCast.collider.gameObject.tag == (EncryptManager.getInstance().decode("ARs3")))
                {
                    GameObject expPooled = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy();

                    if (expPooled == null) return;
                    expPooled.transform.position = rayCast.collider.gameObject.transform.position;
                    expPooled.transform.rotation = transform.rotation;
                    expPooled.SetActive(true);
                    rayCast.collider.gameObject.SetActive(false);
                    heathenemy = heathenemy - 1;
                    return;

                }
                else if (rayCast.collider.gameObject.tag == (EncryptManager.getInstance().decode("ARs2")))
                {
                    rayCast.collider.gameObject.SetActive(false);
                    heathenemy = heathenemy - 5;
                    return;
                }
                else if (rayCast.collider.gameObject.tag == (EncryptManager.getInstance().decode("ARs3NV1T")))
                {
                    GameObject expPooled = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy();

                    if (expPooled == null) return;
                    expPooled.transform.position = rayCast.collider.gameObject.transform.position;
                    expPooled.transform.rotation = transform.rotation;
                    expPooled.SetActive(true);
                    rayCast.collider.gameObject.SetActive(false);
                    heathenemy = heathenemy - 2;
                    return;
                }
                else if (rayCast.collider.gameObject.tag == (EncryptManager.getInstance().decode("BxU0")))
                {
                    _animator.SetTrigger(EncryptManager.getInstance().decode("ARM8Nllf"));
                    sttdie = true;
                    return;
                }
            }

            // Fourth ray: it starts at the top-right corner and runs down the right edge.
            rayCast = Physics2D.Raycast(rightTop, Vector2.down, rayLengthHeight, layerTrigger);
            if (rayCast)
            {
                if (rayCast.collider.gameObject.tag == (EncryptManager.getInstance().decode("ARs3")))
                {
                    GameObject expPooled = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy();

                    if (expPooled == null) return;
                    expPooled.transform.position = rayCast.collider.gameObject.transform.position;
                    expPooled.transform.rotation = transform.rotation;
                    expPooled.SetActive(true);
                    rayCast.collider.gameObject.SetActive(false);
                    heathenemy = heathenemy - 1;
                    return;

                }
                else if (rayCast.collider.gameObject.tag == (EncryptManager.getInstance().decode("ARs2")))
                {
                    rayCast.collider.gameObject.SetActive(false);
                    heathenemy = heathenemy - 5;
                    return;
                }
                else if (rayCast.collider.gameObject.tag == (EncryptManager.getInstance().decode("ARs3NV1T")))
                {
                    GameObject expPooled = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy();

                    if (expPooled == null) return;
                    expPooled.transform.position = rayCast.collider.gameObject.transform.position;
                    expPooled.transform.rotation = transform.rotation;
                    expPooled.SetActive(true);
                    rayCast.collider.gameObject.SetActive(false);
                    heathenemy = heathenemy - 2;
                    return;
                }
                else if (rayCast.collider.gameObject.tag == (EncryptManager.getInstance().decode("BxU0")))
                {
                    _animator.SetTrigger(EncryptManager.getInstance().decode("ARM8Nllf"));
                    sttdie = true;
                    return;
                }
            }
    }

    /// <summary>
    /// Random.Range with int arguments excludes the maximum, so die is 1 to 4 and picks one of four
    /// death triggers. The roll is made once, on the frame health runs out.
    /// </summary>
    void Checkheath()
    {
        // The test uses <= so an overkill, such as 2 - 5 = -3, still starts death.
        if (heathenemy <= 0 && !sttdie)
        {
            sttdie = true;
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
        }
    }

    /// <summary>
    /// Shrinks the collider to 0.4 by 0.17 at offset (-0.09, 0.07), so CheckLife's rays follow the
    /// smaller bounds, and destroys the enemy after 2 s.
    /// </summary>
    public void DelBox()
    {
        gameObject.GetComponent<BoxCollider2D>().offset = new Vector2(-0.09f, 0.07f);
        gameObject.GetComponent<BoxCollider2D>().size = new Vector2(0.4f, 0.17f);
        Destroy(gameObject, 2.0f);
    }

    /// <summary>
    /// This method and the three after it each forward to one of four death sounds on the
    /// SoundEffectHelper singleton.
    /// </summary>
    public void Sounddie1()
    {
        SoundEffectHelper.Instance.Makesoundenemydie1();
    }
    public void Sounddie2()
    {
        SoundEffectHelper.Instance.Makesoundenemydie2();
    }
    public void Sounddie3()
    {
        SoundEffectHelper.Instance.Makesoundenemydie3();
    }
    public void Sounddie4()
    {
        SoundEffectHelper.Instance.Makesoundenemydie4();
    }
}
