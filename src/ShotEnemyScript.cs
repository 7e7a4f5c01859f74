/*
 * A ranged enemy that fires on a timer, then walks toward a target found by name and attacks at
 * close range. The animator drives firing: EnemyFire only plays a state, SpawBullet creates and
 * counts the bullet, and SetEnemy plays another state and clears isFire. SetStateEnm sets isFire
 * again every timeRate seconds. While attackdao is true the whole Update is skipped, until
 * CheckKnife222 finds nothing near.
 */
using UnityEngine;

public class ShotEnemyScript : MonoBehaviour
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
    private bool sttund;
    private Animator _animator;
    private GameObject targetPosition;
    private bool isFire = true;
    private bool attackdao;
    private float valueCheck = 0.5f;
    private float timeFire;
    public LayerMask layerTrigger;
    private RaycastHit2D rayCast;
    void Start()
    {
        _animator = GetComponent<Animator>();
        targetPosition = GameObject.Find(EncryptManager.getInstance().decode("FRY4LVNA"));
    }

    void Update()
    {
        if (!attackdao)
        {
            SetStateEnm();
			if (isFire)
			{
				// Allows counts 0 through numbullet, so the firing phase ends once SpawBullet has
				// counted numbullet + 1 bullets, which is 6 with the default.
				if (demNumBullet <= numbullet)
				{
					EnemyFire();
				}

			}

            if (targetPosition.transform.position.x > gameObject.transform.position.x)
            {
                gameObject.transform.localScale = new Vector3(-1f, 1f, 1f);
            }
            else
            {
                gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            if ((demNumBullet > numbullet) && (!strun))
            {
				// During the chase phase the target is looked up by name again every frame.
				targetPosition = GameObject.Find(EncryptManager.getInstance().decode("FRY4LVNA"));

				bool inRange = false;
				// Within 1.5 on x the enemy holds position (sttund). Within 0.5 it plays the
				// close-attack state and freezes through attackdao; otherwise it plays a third
				// state.
				if ((gameObject.transform.position.x - targetPosition.transform.position.x < 1.5f))
				{
					if ((gameObject.transform.position.x - targetPosition.transform.position.x > -1.5f))
					{
                        inRange = true;
                        sttund = true;
						if ((gameObject.transform.position.x - targetPosition.transform.position.x < 0.5f))
						{
							if ((gameObject.transform.position.x - targetPosition.transform.position.x > -0.5f))
							{
								_animator.Play(Animator.StringToHash(EncryptManager.getInstance().decode("ABQ8OU9tDzcRGzo/aVYPLA==")));
								attackdao = true;
							}
							else
							{
								_animator.Play(Animator.StringToHash(EncryptManager.getInstance().decode("ABQ8OU9tGy0B")));
							}
						}
						else
						{
							_animator.Play(Animator.StringToHash(EncryptManager.getInstance().decode("ABQ8OU9tGy0B")));
						}
					}
				}

               // Leaving the 1.5 band after being inside it restarts the firing phase with
               // numbullet set to 1, so the next volley is two bullets.
               if (!inRange && sttund)
                {
                    sttund = false;
                    demNumBullet = 0;
                    numbullet = 1;
                }


                // The enemy walks toward the target only while it is not holding position.
                if (gameObject.transform.position.x < targetPosition.transform.position.x  && (!sttund))
				{
					direction = new Vector2(1, 0);
					Vector3 movement = new Vector3(speed.x * direction.x, speed.y * direction.y, 0);
					movement *= Time.deltaTime;
					transform.Translate(movement);
					_animator.Play(Animator.StringToHash(EncryptManager.getInstance().decode("ABQ8OU9tHDYL")));
				}
				if (gameObject.transform.position.x > targetPosition.transform.position.x && (!sttund))
				{
					direction = new Vector2(-1, 0);
					Vector3 movement = new Vector3(speed.x * direction.x, speed.y * direction.y, 0);
					movement *= Time.deltaTime;
					transform.Translate(movement);
					_animator.Play(Animator.StringToHash(EncryptManager.getInstance().decode("ABQ8OU9tHDYL")));
				}
  }
		}
    }

    public void EnemyFire()
    {
        _animator.Play(Animator.StringToHash(EncryptManager.getInstance().decode("ABQ8OU9tHSsKDg==")));
    }

    private void SetStateEnm()
    {
        if (Time.time > timeFire)
        {
            isFire = true;
            timeFire = Time.time + timeRate;
        }
    }

    public void SpawBullet()
    {
        Instantiate(bulletenemy, posBullet.position, Quaternion.identity);
        demNumBullet++;
    }

    public void SetEnemy()
    {
        _animator.Play(Animator.StringToHash(EncryptManager.getInstance().decode("ABQ8OU9tGy0B")));
        isFire = false;
    }
    /// <summary>
    /// Casts from the centre along Vector2.one for valueCheck (0.5) on layerTrigger, and clears
    /// attackdao only when nothing is hit.
    /// </summary>
    public void CheckKnife222()
    {
        rayCast = Physics2D.Raycast(transform.position, Vector2.one, valueCheck, layerTrigger);
        if (!rayCast)
        {
            attackdao = false;
        }
    }

	public void Tesssst()
	{
	}
}
