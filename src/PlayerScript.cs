/*
 * Drives the player character. Joystick callbacks and keyboard keys set the direction, aim, crouch
 * and one-shot action flags. Update turns key presses into shared GameCt flags and checks for
 * death. FixedUpdate moves the character through CharacterController2D, drives the body and hand
 * animators, and then clears the one-shot flags. Most game state (health, ammo, weapon mode,
 * pause, death type) lives in static GameCt fields, so this class both reads and writes them. Item
 * pickups and hazard contacts are found by four raycasts around the collider on each physics step,
 * and animator parameter, state and tag names come from EncryptManager's decode at each use.
 */
using System;
using UnityEngine;
using Prime31;

public class PlayerScript : MonoBehaviour
{
    private Rigidbody2D myRigidbody;
    private float normalizedHorizontalSpeed = 0;
    /// <summary>
    /// Overwritten in HandleMovement with 0.5 while crouched or 2 otherwise, so the inspector value
    /// only holds until the first movement step.
    /// </summary>
    public float runSpeed = 1.5f;
    /// <summary>
    /// These are Lerp rates per second for horizontal speed. With a 0.02 s physics step, 20 × 0.02
    /// = 0.4 closes 40% of the gap to the target speed each step on the ground, and 5 × 0.02 = 0.1
    /// closes 10% in the air.
    /// </summary>
    public float groundDamping = 20f;
    public float inAirDamping = 5f;
    /// <summary>
    /// Negative, in units per second squared, and added to _velocity.y on every step; its negation
    /// also sets the jump launch speed.
    /// </summary>
    public float gravity = -15f;
    Vector3 posMouse;
    public Vector2 speed = new Vector2(1, 1);
    Vector2 direction = new Vector2(0, -1);
    float smoothTime = 0.5f;
    Vector3 velocity = Vector3.zero;
    CharacterController2D _controller;
    Animator _animator;
    RaycastHit2D _lastControllerColliderHit;
    /// <summary>
    /// Carried between physics steps. After each move it is replaced by the controller's reported
    /// velocity, so blocked motion such as landing or hitting a wall feeds back into the next step.
    /// </summary>
    Vector3 _velocity;
    Animator animHand;
    Animator animBody;
    /// <summary>
    /// Jump height used in sqrt(2 × jumpForce × -gravity): sqrt(2 × 1.2 × 15) = 6 units per second
    /// of launch speed.
    /// </summary>
    float jumpForce = 1.2f;
    float valueCheck = 0.1f;
    public GameObject body;
    public GameObject hand;
    /// <summary>
    /// Tracks which way Flip last turned the sprite; Start sets it true.
    /// </summary>
    bool facingRight;
    //để check các con trò chơi
    bool bom = false;
    /// <summary>
    /// Written by the joystick handlers; it selects the crouch collider in EditBox, the slow run
    /// speed and the crouch animation.
    /// </summary>
    bool crouch;
    /// <summary>
    /// Aim flag from the upper joystick sectors, mirrored onto the body animator by HandleSights.
    /// </summary>
    bool sight;
    /// <summary>
    /// True while holding the weapon that CheckItem grants 200 rounds for; together with GameCt.coi
    /// it selects animator layer 1 in HandleLayer.
    /// </summary>
    bool aka;

    public GameObject water;
    public GameObject bulletplayer;
    public GameObject posBullet;
    /// <summary>
    /// Movement input of -1, 0 or 1, written by the joystick callbacks and read by FixedUpdate for
    /// movement and facing.
    /// </summary>
    float horizontal;

    [SerializeField]
    private bool airControl;
    /// <summary>
    /// Layer mask for the four pickup and hazard rays in CheckItem; only colliders on these layers
    /// are seen.
    /// </summary>
    public LayerMask layerTrigger;
    private RaycastHit2D rayCast;

    /// <summary>
    /// Awake runs before Start, so animHand and animBody are ready when Start picks the first body
    /// clip; the hand and body fields must already be assigned in the inspector.
    /// </summary>
    void Awake()
    {
        _animator = GetComponent<Animator>();
        _controller = GetComponent<CharacterController2D>();

        // lắng nghe những sự kiện va chạm
        _controller.onControllerCollidedEvent += onControllerCollider;

        animHand = hand.GetComponent<Animator>();
        animBody = body.GetComponent<Animator>();
    }


    #region Event Listeners

    /// <summary>
    /// Receives each collision the controller reports during move. A hit whose normal is exactly
    /// straight up returns at once, and no other case is acted on.
    /// </summary>
    void onControllerCollider(RaycastHit2D hit)
    {
        // bỏ qua những cú chạm đất
        if (hit.normal.y == 1f)
        {
            return;
        }
    }

    #endregion

    // Use this for initialization
    void Start()
    {
        // Start sets the standing collider, the same shape EditBox restores when not crouched,
        // before choosing the body layer.
        facingRight = true;
        myRigidbody = GetComponent<Rigidbody2D>();

        // dể fix box va chạm 
        GetComponent<BoxCollider2D>().offset = new Vector2(-0.05f, -0.25f);
        GetComponent<BoxCollider2D>().size = new Vector2(0.3f, 0.7f);

        // The layer weights are set as a pair so one of the two animator layers drives the body:
        // layer 0 when no rounds remain, layer 1 otherwise. This matches what HandleLayer and
        // CheckBullet do later.
        if (GameCt.numbulletaka <= 0)
        {
            animBody.Play(Animator.StringToHash(EncryptManager.getInstance().decode("EBQ9C0VaATER")));
            animBody.SetLayerWeight(0, 1);
            animBody.SetLayerWeight(1, 0);
        }
        else
        {
            animBody.Play(Animator.StringToHash(EncryptManager.getInstance().decode("EBQ9C1dZDw==")));
            animBody.SetLayerWeight(0, 0);
            animBody.SetLayerWeight(1, 1);
        }
        // The hand is shown here because DiePlayer hides it.
        hand.SetActive(true);
        velocity = new Vector3(0, -1, 0);

    }



    // Update is called once per frame
    void Update()
    {
        // Runs once per rendered frame. It reads keys and nudges the player back inside the camera
        // bounds, or plays the death state once health is gone. Nothing here runs while
        // GameCt.pause is set.
        if (!GameCt.pause)
        {
            // Health at 0 or less ends the life.
            if (GameCt.heathplayer <= 0) GameCt.sttplayer = false;
            //nếu trạng thái của nhân vật là active thì oke
            if (GameCt.sttplayer)
            {
                // Input is read here because GetKeyDown is only true in the frame the key goes
                // down. The flags it sets stay true until ResetValue clears them in the next
                // FixedUpdate, so a press is not lost between physics steps.
                HandleInput();
                hand.SetActive(true);
                ResetVitri();
                HandleLayer();
            }
            else
            {
                // Called every frame while dead, so DiePlayer repeats its animation choice on each
                // frame.
                DiePlayer();
            }
        }

    }



    /// <summary>
    /// Physics-step half of the loop, and the order matters. HandleMovement reads GameCt.jump to
    /// launch, then HandleAttacks, HandleBoms and HandleJump read their flags, and only after that
    /// does ResetValue clear attack, bom and jump. Moving ResetValue earlier would drop those
    /// actions.
    /// </summary>
    void FixedUpdate()
    {
        if (!GameCt.pause)
        {
            if (GameCt.sttplayer)
            {
                HandleMovement(horizontal);
                Flip(horizontal);
                HandleAttacks();
                HandleLayer();
                HandleBoms();
                HandleJump();
                HandleSights();
                HandleCrouch();
                ResetValue();
                // CheckBullet runs before CheckItem, so ammo changed by a pickup in this step is
                // only seen by CheckBullet on the next step.
                CheckBullet();
                CheckItem();
            }
            else
            {
                // While dead only gravity acts, because HandleMovement takes its falling branch
                // when sttplayer is false.
                HandleMovement(horizontal);
            }
        }


    }

    //hàm xử lí trạng thái chết của nhân vật 
    private void DiePlayer()
    {
        //nếu trong TH bị nước úp 
        if (GameCt.loaichet == 4)
        {
            // Death type 4 is set by hazard contacts in CheckItem. It forces layer 0 and a fixed
            // clip without rolling a random type.
            animBody.SetLayerWeight(0, 1);
            animBody.SetLayerWeight(1, 0);
            animBody.Play(Animator.StringToHash(EncryptManager.getInstance().decode("ARM8CwI=")));
        }
        else//nếu trong TH bị ăn đạn 
        {
            // Random.Range with integer arguments excludes the upper bound, so this yields 1 or 2,
            // and only 1 plays a clip. Because DiePlayer runs every frame, the roll repeats each
            // frame and loaichet can change between 1 and 2.
            GameCt.loaichet = UnityEngine.Random.Range(1, 3);
            if (GameCt.loaichet == 1)
            {
                //play animation chết 
                animBody.SetLayerWeight(0, 1);
                animBody.SetLayerWeight(1, 0);
                animBody.Play(Animator.StringToHash(EncryptManager.getInstance().decode("ARM8Cwc=")));
            }
        }

        //ẩn súng đi
        hand.SetActive(false);
    }

    //xử lí chuyển động 
    void HandleMovement(float horizontal)
    {
        //dùng trạng thái của nhân vật 
        if (GameCt.sttplayer)
        {
            // Movement is allowed inside the band between GameCt.leftcam and GameCt.rightcam, or
            // outside it when the input does not push further out. With x past rightcam and
            // horizontal = 1, every clause fails and the whole block, gravity included, is skipped
            // for that step; with horizontal = -1 the third clause passes. At exactly x == leftcam
            // no clause holds.
            if ((this.gameObject.transform.position.x > GameCt.leftcam && this.gameObject.transform.position.x < GameCt.rightcam) ||
                (this.gameObject.transform.position.x < GameCt.leftcam && horizontal >= 0) ||
                (this.gameObject.transform.position.x > GameCt.leftcam && horizontal <= 0))
            {
                // Crouching uses a slow speed and drives only the hand animator's float, while
                // standing sets the same-named float on both animators.
                if (crouch)
                {
                    runSpeed = 0.5f;
                    //set giá trị 
                    animHand.SetFloat(EncryptManager.getInstance().decode("FhI8MUJBHiYAHg=="), Mathf.Abs(horizontal));
                }
                else
                {
                    runSpeed = 2;
                    animBody.SetFloat(EncryptManager.getInstance().decode("Fgo8MVI="), Mathf.Abs(horizontal));
                    animHand.SetFloat(EncryptManager.getInstance().decode("Fgo8MVI="), Mathf.Abs(horizontal));
                }

                // apply horizontal speed smoothing it. dont really do this with Lerp. Use SmoothDamp or something that provides more control
                var smoothedMovementFactor = _controller.isGrounded ? groundDamping : inAirDamping; // how fast do we change direction?
                // Lerp toward horizontal × runSpeed. For example, from 0 toward 2 with a 0.4
                // factor gives 0.8 after one grounded step.
                _velocity.x = Mathf.Lerp(_velocity.x, horizontal * runSpeed, Time.deltaTime * smoothedMovementFactor);

                // apply gravity before moving
                if (_controller.isGrounded && GameCt.jump)
                {
                    // Launch speed from v = sqrt(2gh), which is 6 with the default values. It is
                    // set only while grounded, so a jump flag raised in the air does nothing.
                    _velocity.y = Mathf.Sqrt(2f * jumpForce * -gravity);
                }

                // Gravity is applied even on the launch step, so the first move uses 6 - 15 × dt.
                _velocity.y += gravity * Time.deltaTime;

                // move
                _controller.move(1.025f * _velocity * Time.deltaTime);


                // grab our current _velocity to use as a base for all calculations
                _velocity = _controller.velocity;
            }
        }
        else//trang thái die thì tự roi 
        {
            // Dead branch: horizontal speed is ignored and only the vertical component is moved.
            _velocity.y += gravity * Time.deltaTime;

            // move
            _controller.move(new Vector3(0, _velocity.y, 0) * Time.deltaTime);

            // grab our current _velocity to use as a base for all calculations
            _velocity = _controller.velocity;
        }

    }

    //xử lí tấn công
    void HandleAttacks()
    {
        // The trigger depends on weapon state. GameCt.kclinh takes priority, then GameCt.coi picks
        // the second trigger, and otherwise the default one fires. ResetValue clears the flag
        // later in the same step, so each press fires one trigger.
        if (GameCt.attack)
        {
            //nếu k phải là cắt lính
            if (!GameCt.kclinh)
            {
                //đổi trigger
                if (GameCt.coi)
                {
                    animBody.SetTrigger(EncryptManager.getInstance().decode("BA4tNVVZDSwM"));
                }
                else
                {
                    animBody.SetTrigger(EncryptManager.getInstance().decode("BA4tNVVZ"));
                }
            }
            else
            {
                animBody.SetTrigger(EncryptManager.getInstance().decode("BA4tNVVZDSsEFQ=="));
            }

        }


    }

    //dùng để reset vị trí x và y về đúng vị trí 

    void ResetVitri()
    {
        // Pushes the player 0.05 back inside per rendered frame while at or past an edge. From
        // 0.08 left of leftcam it takes two frames: -0.03, then +0.02.
        if (this.gameObject.transform.position.x <= GameCt.leftcam)
        {
            this.transform.position = new Vector3(this.transform.position.x + 0.05f, this.transform.position.y, this.transform.position.z);
        }
        if (this.gameObject.transform.position.x >= GameCt.rightcam)
        {
            this.transform.position = new Vector3(this.transform.position.x - 0.05f, this.transform.position.y, this.transform.position.z);
        }
    }

    //xử lí trạng thái ngắm bắn
    void HandleSights()
    {
        // The inner crouch test can never be true because the outer check already requires !crouch;
        // aiming is simply cleared while crouched.
        if (!crouch)
        {
            // The bool is written on every physics step rather than on change, so while standing
            // it always mirrors the current sight flag.
            if (sight)
            {
                animBody.SetBool(EncryptManager.getInstance().decode("FhM+PEI="), true);
                //xử lý thêm cho trạng thái ngồi
                if (crouch)
                {
                    animBody.SetBool(EncryptManager.getInstance().decode("FhM+PEI="), false);
                }
            }
            else
            {
                //reset
                animBody.SetBool(EncryptManager.getInstance().decode("FhM+PEI="), false);
            }
        }

    }

    //xử lí trạng thái nằm
    void HandleCrouch()
    {
        // Mirrors crouch onto the body animator each step; EditBox does the same for the hand
        // animator when the joystick changes crouch.
        if (crouch)
        {
            animBody.SetBool(EncryptManager.getInstance().decode("FhI8MUI="), true);
        }
        else
        {
            animBody.SetBool(EncryptManager.getInstance().decode("FhI8MUI="), false);
        }

    }

    //xử lí trạng thái tấn công ném bom
    void HandleBoms()
    {
        // GameCt.bom is set here by the K key and cleared by ResetValue after this step, so each
        // press fires one trigger.
        if (GameCt.bom)
        {
            animBody.SetTrigger(EncryptManager.getInstance().decode("BxU0"));

        }
    }

    //xử lí phím bấm 
    void HandleInput()
    {
        //chú ý trên điện thoại k dùng 
        //xử lí nhảy 
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            // The up arrow requests a jump; HandleMovement launches only if the player is grounded
            // when the next physics step runs.
            GameCt.jump = true;
        }

        //xử lí chạm
        if (Input.GetKeyDown(KeyCode.H))
        {
            // The H key raises GameCt.attack, which HandleAttacks reads.
            GameCt.attack = true;
        }

        if (Input.GetKeyDown(KeyCode.K))
        {
            // The K key sets both flags; ResetValue clears bom but not stbom.
            GameCt.stbom = true;
            GameCt.bom = true;
        }
    }

    //xử lí trạng thái súng
    void HandleLayer()
    {
        // The checks run in this order, so when shortgun and aka or coi are both set, layer 1
        // wins. This method is called from both Update and FixedUpdate.
        if (GameCt.shortgun)
        {
            animBody.SetLayerWeight(1, 0);
            animBody.SetLayerWeight(0, 1);
        }

        if (aka || GameCt.coi)
        {
            animBody.SetLayerWeight(0, 0);
            animBody.SetLayerWeight(1, 1);
        }


    }

    void HandleJump()
    {
        // Sets the jump bool while the flag is up and clears it once grounded with no pending
        // jump; while airborne with no flag it keeps its last value.
        if (GameCt.jump)
        {
            animBody.SetBool(EncryptManager.getInstance().decode("Dw80JA=="), true);
            animHand.SetBool(EncryptManager.getInstance().decode("Dw80JA=="), true);
        }

        if (_controller.isGrounded && !GameCt.jump)
        {
            animBody.SetBool(EncryptManager.getInstance().decode("Dw80JA=="), false);
            animHand.SetBool(EncryptManager.getInstance().decode("Dw80JA=="), false);
        }
    }

    void Flip(float horizontal)
    {
        // Flip only runs from FixedUpdate, while the joystick handler also sets localScale
        // directly, so the sign is set from facingRight rather than inverted.
        if ((horizontal > 0 && facingRight == false) ||
            (horizontal < 0 && facingRight == true))
        {
            facingRight = !facingRight; // switch the way the player is labelled as facing
            // Example: facing right with horizontal = -1 sets facingRight to false and scale.x to
            // -|x|.
            var theScale = transform.localScale;
            // point the player's x local scale the way it faces
            theScale.x = facingRight ? Mathf.Abs(theScale.x) : -Mathf.Abs(theScale.x);
            transform.localScale = theScale;
        }
    }

    //reset các giá trị trơ lại false 

    void ResetValue()
    {
        // Clears the one-shot action flags after FixedUpdate has consumed them; continuous state
        // such as crouch and sight is untouched.
        GameCt.attack = false;
        GameCt.bom = false;
        GameCt.jump = false;
    }

    //nếu hết đạn thì tự chuyển thành súng lục
    void CheckBullet()
    {
        // Runs only on an exact zero count. It drops both picked-up weapon modes and falls back to
        // GameCt.shortgun, which HandleLayer maps to layer 0.
        if (GameCt.numbulletaka == 0)
        {
            aka = false;
            GameCt.attackak = false;
            GameCt.coi = false;
            GameCt.attackcoi = false;
        }


        if (GameCt.numbulletaka == 0)
        {
            GameCt.shortgun = true;
        }

    }

    //Hàm xử lí ăn item 
    void CheckItem()
    {
        // Uses the world bounds of the current collider, so the crouch box from EditBox gives a
        // shorter scan.
        Bounds bound = GetComponent<BoxCollider2D>().bounds;

        //Ray điều trái
        Vector2 va1 = new Vector2(bound.min.x - 0.2f, bound.min.y);
        // The corners are the box widened by 0.2 on each side: va1 is bottom-left, va2
        // bottom-right, va3 top-left and va4 top-right.
        Vector2 va2 = new Vector2(bound.max.x + 0.2f, bound.min.y);
        Vector2 va3 = new Vector2(bound.min.x - 0.2f, bound.max.y);
        // The width is the box width plus 0.4, and the height is the box height; for the standing
        // 0.3 × 0.7 box at unit scale both are 0.7. The four rays trace the rectangle's edges:
        // along the bottom from va1, up the left from va1, along the top from va4 and down the
        // right from va4.
        Vector2 va4 = new Vector2(bound.max.x + 0.2f, bound.max.y);

        //trên
        float widthdistance = Vector2.Distance(va4, va3);

        //phải
        float heightdistance = Vector2.Distance(va4, va2);

        //chiều sang trái
        rayCast = Physics2D.Raycast(va1, Vector2.right, widthdistance, layerTrigger);
        //---------------------------------------------------//

        //xử lí kiếm item ăn 
        if (rayCast)
        {
            // Pickups deactivate the hit object and return, so at most one pickup is taken per
            // physics step and the later rays are skipped. This tag gives 200 rounds, replacing
            // the count if aka was off or adding to it if on, and switches to the aka mode.
            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("DA48OVdZDw=="))
            {
                if (!aka)
                {

                    GameCt.numbulletaka = 200;
                    GameCt.attackak = true;
                    aka = true;
                }
                else
                {
                    GameCt.numbulletaka = GameCt.numbulletaka + 200;
                }
                GameCt.fire = false;
                GameCt.coi = false;
                GameCt.shortgun = false;

                aka = true;
                GameCt.attackak = true;
                rayCast.collider.gameObject.SetActive(false);
                return;
            }
            else
            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("DA48OVRdAw=="))
            {

                // Adds 15 to the bomb count without changing the weapon.
                GameCt.numbom = GameCt.numbom + 15;

                rayCast.collider.gameObject.SetActive(false);
                return;
            }
            else
            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("DA48OVVdBw=="))
            {
                // Sets the count to 25 when coi was off, discarding rounds from another mode; for
                // example, 150 aka rounds become 25. When coi is already on it adds 25 instead.
                if (!GameCt.coi)
                {
                    GameCt.numbulletaka = 25;
                }
                else
                {
                    GameCt.numbulletaka = GameCt.numbulletaka + 25;
                }
                GameCt.fire = false;
                aka = false;
                GameCt.shortgun = false;

                GameCt.coi = true;
                //Tạo viên đạn hoa cà
                GameCt.attackcoi = true;
                rayCast.collider.gameObject.SetActive(false);
                return;
            }
            else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("DA48OVBbHCY="))
            {
                if (!GameCt.coi)
                {
                    GameCt.numbulletaka = 25;
                }
                else
                {
                    GameCt.numbulletaka = GameCt.numbulletaka + 25;
                }
                // This tag also switches the body to layer 1 at once and sets GameCt.fire, while
                // the previous tag clears it.
                animBody.SetLayerWeight(0, 0);
                animBody.SetLayerWeight(1, 1);
                GameCt.fire = true;
                aka = false;
                GameCt.shortgun = false;

                GameCt.coi = true;
                //Tạo viên đạn cháy
                GameCt.attackcoi = true;
                rayCast.collider.gameObject.SetActive(false);
                return;
            }
            else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("EhstMUQ="))
            {
                // Hazard contact: 5 health is lost and the death type becomes 4. The object is not
                // deactivated and no return follows the spawn, so each step of overlap repeats the
                // loss and the later rays still run. Starting from the 5 health SelectLevel sets,
                // one contact reaches 0.
                GameCt.heathplayer = GameCt.heathplayer - 5;
                GameCt.loaichet = 4;


                //tạo nước
                Vector3 vtnuoc = new Vector3(this.transform.position.x, this.transform.position.y - 0.5f, this.transform.position.z);
                // Places a pooled object 0.5 below the player. If the pool returns none, the whole
                // method returns and the remaining rays are skipped.
                GameObject waterPooled = NewObjectPoolerScript.current.GetPooledObjectWater();
                if (waterPooled == null) return;
                waterPooled.transform.position = vtnuoc;
                waterPooled.transform.rotation = this.transform.rotation;
                waterPooled.SetActive(true);
            }


        }

        //chiều lên
        rayCast = Physics2D.Raycast(va1, Vector2.up, heightdistance, layerTrigger);
        // Same tag handling as the first ray, for objects crossing the left edge.
        if (rayCast)
        {
            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("DA48OVdZDw=="))
            {
                if (!aka)
                {

                    GameCt.numbulletaka = 200;
                    GameCt.attackak = true;
                    aka = true;
                }
                else
                {
                    GameCt.numbulletaka = GameCt.numbulletaka + 200;
                }
                GameCt.fire = false;
                GameCt.coi = false;
                GameCt.shortgun = false;

                aka = true;
                GameCt.attackak = true;
                rayCast.collider.gameObject.SetActive(false);
                return;
            }
            else
            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("DA48OVRdAw=="))
            {

                GameCt.numbom = GameCt.numbom + 15;

                rayCast.collider.gameObject.SetActive(false);
                return;
            }
            else
            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("DA48OVVdBw=="))
            {
                if (!GameCt.coi)
                {
                    GameCt.numbulletaka = 25;
                }
                else
                {
                    GameCt.numbulletaka = GameCt.numbulletaka + 25;
                }
                GameCt.fire = false;
                aka = false;
                GameCt.shortgun = false;

                GameCt.coi = true;
                //Tạo viên đạn hoa cà
                GameCt.attackcoi = true;
                rayCast.collider.gameObject.SetActive(false);
                return;
            }
            else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("DA48OVBbHCY="))
            {
                if (!GameCt.coi)
                {
                    GameCt.numbulletaka = 25;
                }
                else
                {
                    GameCt.numbulletaka = GameCt.numbulletaka + 25;
                }
                animBody.SetLayerWeight(0, 0);
                animBody.SetLayerWeight(1, 1);
                GameCt.fire = true;
                aka = false;
                GameCt.shortgun = false;

                GameCt.coi = true;
                //Tạo viên đạn cháy
                GameCt.attackcoi = true;
                rayCast.collider.gameObject.SetActive(false);
                return;
            }
            else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("EhstMUQ="))
            {
                GameCt.heathplayer = GameCt.heathplayer - 5;
                GameCt.loaichet = 4;

                //tạo hiệu ứng nước
                Vector3 vtnuoc = new Vector3(this.transform.position.x, this.transform.position.y - 0.5f, this.transform.position.z);
                GameObject waterPooled = NewObjectPoolerScript.current.GetPooledObjectWater();
                if (waterPooled == null) return;
                waterPooled.transform.position = vtnuoc;
                waterPooled.transform.rotation = this.transform.rotation;
                waterPooled.SetActive(true);


            }



        }

        //chiều bên phải
        rayCast = Physics2D.Raycast(va4, Vector2.left, widthdistance, layerTrigger);
        // Top-edge ray, reached only if neither earlier ray took a pickup.
        if (rayCast)
        {
            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("DA48OVdZDw=="))
            {
                if (!aka)
                {

                    GameCt.numbulletaka = 200;
                }
                else
                {
                    GameCt.numbulletaka = GameCt.numbulletaka + 200;
                }
                //xử lí đổi hiệu ứng 
                GameCt.coi = false;
                GameCt.fire = false;
                GameCt.shortgun = false;

                aka = true;
                GameCt.attackak = true;
                rayCast.collider.gameObject.SetActive(false);
                return;
            }
            else
            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("DA48OVVdBw=="))
            {
                if (!GameCt.coi)
                {
                    GameCt.numbulletaka = 25;
                }
                else
                {
                    GameCt.numbulletaka = GameCt.numbulletaka + 25;
                }
                //xử lí đổi hiệu ứng 
                aka = false;
                GameCt.shortgun = false;
                GameCt.fire = false;

                GameCt.coi = true;
                //Tạo viên đạn hoa cà
                GameCt.attackcoi = true;
                rayCast.collider.gameObject.SetActive(false);
                return;
            }
            else
            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("DA48OVBbHCY="))
            {
                if (!GameCt.coi)
                {
                    GameCt.numbulletaka = 25;
                }
                else
                {
                    GameCt.numbulletaka = GameCt.numbulletaka + 25;
                }
                GameCt.fire = true;
                aka = false;
                GameCt.shortgun = false;
                print(EncryptManager.getInstance().decode("DA48OQ=="));
                GameCt.coi = true;
                //Tạo viên đạn cháy
                GameCt.attackcoi = true;
                rayCast.collider.gameObject.SetActive(false);
                return;
            }
            else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("EhstMUQ="))
            {
                GameCt.heathplayer = GameCt.heathplayer - 5;
                GameCt.loaichet = 4;
                //tạo hiệu ứng nước
                Vector3 vtnuoc = new Vector3(this.transform.position.x, this.transform.position.y - 0.5f, this.transform.position.z);
                GameObject waterPooled = NewObjectPoolerScript.current.GetPooledObjectWater();
                if (waterPooled == null) return;
                waterPooled.transform.position = vtnuoc;
                waterPooled.transform.rotation = this.transform.rotation;
                waterPooled.SetActive(true);

            }
            else
            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("DA48OVRdAw=="))
            {

                GameCt.numbom = GameCt.numbom + 15;

                rayCast.collider.gameObject.SetActive(false);
                return;
            }

        }

        //chiều dưới
        rayCast = Physics2D.Raycast(va4, Vector2.down, heightdistance, layerTrigger);
        // Right-edge ray. Besides the shared tags it has two more hazard tags, one of which also
        // sets GameCt.vuc.
        if (rayCast)
        {
            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("DA48OVdZDw=="))
            {
                if (!aka)
                {

                    GameCt.numbulletaka = 200;
                }
                else
                {
                    GameCt.numbulletaka = GameCt.numbulletaka + 200;
                }
                //xử lí đổi hiệu ứng 
                GameCt.coi = false;
                GameCt.fire = false;
                GameCt.shortgun = false;
                aka = true;
                GameCt.attackak = true;
                rayCast.collider.gameObject.SetActive(false);
                return;
            }
            else
            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("DA48OVVdBw=="))
            {
                if (!GameCt.coi)
                {
                    GameCt.numbulletaka = 25;
                }
                else
                {
                    GameCt.numbulletaka = GameCt.numbulletaka + 25;
                }
                //xử lí đổi hiệu ứng 
                aka = false;
                GameCt.shortgun = false;
                GameCt.fire = false;

                GameCt.coi = true;
                //Tạo viên đạn hoa cà
                GameCt.attackcoi = true;
                rayCast.collider.gameObject.SetActive(false);
                return;
            }
            else
            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("DA48OVBbHCY="))
            {
                if (!GameCt.coi)
                {
                    GameCt.numbulletaka = 25;
                }
                else
                {
                    GameCt.numbulletaka = GameCt.numbulletaka + 25;
                }
                GameCt.fire = true;
                aka = false;
                GameCt.shortgun = false;

                GameCt.coi = true;
                //Tạo viên đạn cháy
                GameCt.attackcoi = true;
                rayCast.collider.gameObject.SetActive(false);
                return;
            }
            else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("EhstMUQ="))
            {
                GameCt.heathplayer = GameCt.heathplayer - 5;
                GameCt.loaichet = 4;
                //tạo nước
                Vector3 vtnuoc = new Vector3(this.transform.position.x, this.transform.position.y - 0.5f, this.transform.position.z);
                GameObject waterPooled = NewObjectPoolerScript.current.GetPooledObjectWater();
                if (waterPooled == null) return;
                waterPooled.transform.position = vtnuoc;
                waterPooled.transform.rotation = this.transform.rotation;
                waterPooled.SetActive(true);

            }
            else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("BBggJ0U="))
            {
                GameCt.heathplayer = GameCt.heathplayer - 5;
                GameCt.loaichet = 4;
                GameCt.vuc = true;

            }
            else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("BAIwIA=="))
            {
                GameCt.heathplayer = GameCt.heathplayer - 5;
                GameCt.loaichet = 4;


            }

            // The bomb tag is tested in a separate if after the chain, so it is picked up here
            // without returning.
            if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("DA48OVRdAw=="))
            {
                GameCt.numbom = GameCt.numbom + 15;

                rayCast.collider.gameObject.SetActive(false);

            }
        }
    }
    #region event handing
    /// <summary>
    /// EasyJoystick's events are static, so the handlers are added on enable and removed on both
    /// disable and destroy. Removing a handler that is not attached has no effect.
    /// </summary>
    void OnEnable()
    {
        // Register joystick events
        EasyJoystick.On_JoystickMove += On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd += On_JoystickMoveEnd;
    }

    void OnDisable()
    {
        EasyJoystick.On_JoystickMove -= On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
    }

    void OnDestroy()
    {
        EasyJoystick.On_JoystickMove -= On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
    }
    #endregion

    #region event listener

    /// <summary>
    /// Maps the stick angle from Axis2Angle(true) to 45° sectors centred on 0 (labelled up), ±45,
    /// ±90, ±135 and 180. Right-side sectors set scale x to 1 and left-side ones set it to -1. For
    /// example, 90 gives horizontal 1 with no aim or crouch, and -135 gives horizontal -1 while
    /// crouching. Angles exactly on a sector edge, such as 22.5 or 0, match no branch and keep the
    /// previous state.
    /// </summary>
    void On_JoystickMove(MovingJoystick move)
    {
        if (!GameCt.pause)
        {
            //xét hướng của nhân vật

            if (GameCt.sttplayer)
            {
                float joyPositionAxis = move.Axis2Angle(true);

                //If button push up
                if (0 < joyPositionAxis && joyPositionAxis < 22.5)
                {
                    sight = true;
                    crouch = false;
                    EditBox();
                    horizontal = 0;
                    transform.localScale = new Vector3(1, 1, 1);
                }

                //If button push up right
                if (22.5 < joyPositionAxis && joyPositionAxis < 67.5)
                {
                    sight = true;
                    horizontal = 1;
                    crouch = false;
                    EditBox();
                    transform.localScale = new Vector3(1, 1, 1);
                }

                if (67.5 < joyPositionAxis && joyPositionAxis < 112.5)
                {
                    sight = false;
                    horizontal = 1;
                    crouch = false;
                    EditBox();
                    transform.localScale = new Vector3(1, 1, 1);
                }
                //If button push right down
                if (112.5 < joyPositionAxis && joyPositionAxis < 157.5)
                {
                    sight = false;
                    crouch = true;
                    EditBox();
                    horizontal = 1;
                    transform.localScale = new Vector3(1, 1, 1);
                }
                if (157.5 < joyPositionAxis && joyPositionAxis < 180)
                {
                    sight = false;
                    crouch = true;
                    EditBox();
                    horizontal = 0;
                    transform.localScale = new Vector3(1, 1, 1);
                }
                if (-180 < joyPositionAxis && joyPositionAxis < -157.5)
                {
                    horizontal = 0;
                    sight = false;
                    crouch = true;
                    EditBox();
                    transform.localScale = new Vector3(-1, 1, 1);
                }
                if (-157.5 < joyPositionAxis && joyPositionAxis < -112.5)
                {
                    // This sector leaves sight unchanged.
                    crouch = true;
                    EditBox();
                    horizontal = -1;
                    transform.localScale = new Vector3(-1, 1, 1);
                }
                if (-112.5 < joyPositionAxis && joyPositionAxis < -67.5)
                {
                    sight = false;
                    crouch = false;
                    EditBox();
                    horizontal = -1;
                    transform.localScale = new Vector3(-1, 1, 1);
                }

                if (-67.5 < joyPositionAxis && joyPositionAxis < -22.5)
                {
                    sight = true;
                    crouch = false;
                    EditBox();
                    horizontal = -1;
                    transform.localScale = new Vector3(-1, 1, 1);
                }
                if (-22.5 < joyPositionAxis && joyPositionAxis < 0)
                {
                    sight = true;
                    crouch = false;
                    EditBox();
                    horizontal = 0;
                    transform.localScale = new Vector3(-1, 1, 1);
                }
            }
        }


    }


    //hàm xét chỉnh box va chạm 
    void EditBox()
    {
        // Both boxes share a bottom edge. Standing spans -0.25 ± 0.35, so its bottom is at -0.6;
        // crouching spans -0.45 ± 0.15, also bottom -0.6. Crouching therefore lowers only the top,
        // from 0.1 to -0.3, and the feet stay on the ground.
        if (!crouch)
        {
            GetComponent<BoxCollider2D>().offset = new Vector2(-0.05f, -0.25f);
            GetComponent<BoxCollider2D>().size = new Vector2(0.3f, 0.7f);
            animHand.SetBool(EncryptManager.getInstance().decode("FhI8MUI="), false);
        }
        else
        {
            animHand.SetBool(EncryptManager.getInstance().decode("FhI8MUI="), true);
            GetComponent<BoxCollider2D>().offset = new Vector2(-0.05f, -0.45f);
            GetComponent<BoxCollider2D>().size = new Vector2(0.3f, 0.3f);
        }
    }


    void On_JoystickMoveEnd(MovingJoystick move)
    {
        if (!GameCt.pause)
        {
            // Releasing the stick returns to standing still with no aim and restores the standing
            // collider through EditBox. Unlike On_JoystickMove, this also runs while the player is
            // dead.
            horizontal = 0;
            crouch = false;
            EditBox();

            sight = false;

        }


    }

    #endregion
}
