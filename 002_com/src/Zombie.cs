/*
 * Drives one enemy unit: it holds the unit's combat stats, applies incoming damage with per-armour
 * multipliers, and reports attacks, hurts, moves and death through events that other components
 * subscribe to. Init copies a ZombieProperty into the stats and places the three status marker
 * objects. It then calls ResetData to restore speed, frame timing, tint and scale. During a reward
 * wave it also scales the stats at random. Each frame Update raises delegateMove and then
 * delegateUpdate, and attack hits come from the sprite animation's middle-frame callback once
 * Attack has subscribed to it. Dead raises delegateDead, bumps the kill counters and passes the
 * unit to ZombieFactory.DestroyZombie.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Unity adds these three components automatically when Zombie is added to a GameObject, so the
/// unit always has its dead, blood and attack companions alongside it.
/// </summary>
[RequireComponent(typeof(ZombieDead), typeof(ZombieBlood), typeof(ZombieAttack))]
public class Zombie : BaseMonoBehaviour
{
	private ZombieType _zombieType;
	public int index;
	private float _life; //生命
	private float _maxLife; //最大生命
	private float _damage; //伤害
	private float _speed; //速度
	private float _speedNormal;
	private float _earning;
	/// <summary>
	/// Used as a plain multiplier on every hit in Hurt. At the default 1 the damage passes through
	/// unchanged, and values below 1 reduce it.
	/// </summary>
	private float _armor = 1; //免伤率
	private float _armorNormal = 1; //免伤率
	private float _offset; //攻击偏移量
	/// <summary>
	/// The frame duration that ResetData writes back to every sprite animation. Pause and the
	/// reward-wave speed-up change the live frame duration, but this value stays as Init set it.
	/// </summary>
	private float _normalFrameRate;
	private string _id;
	/// <summary>
	/// Picks the multiplier row used in Hurt for Flame and Laser hits. Values outside 0..3 fall to
	/// the default multiplier of 1.
	/// </summary>
	private int _armorType; //0=无护甲,1=布,2=铁,3=皮 
	private List<Gift> _gifts;
    private bool _isRewardZombie;

	private bool _canAttack = true;
	private bool _canBeAttack = true;
	public int sizeX = 1; //占位的X方向格子数量
	public int sizeY = 1; //占位的Y方向格子数量
    private bool _needAstar = true;
    private bool _pause;
    private bool _isFly;
	private float _scale = 1f;
	private bool _continuousAttack = true;
	private bool _attackFront = true;
	private bool _localScaleChange = false;
	private BeAttackType _beAttackType = BeAttackType.Melee;
	private bool _hasPath = true;
	/// <summary>
	/// Invoked by LoopAttack with the current _attackFront flag. It is a plain field rather than an
	/// event, so assigning to it replaces any earlier handler.
	/// </summary>
	public System.Action<bool> delegateAttackAnimation = null;
	public event System.Action delegateAttack;
	public event System.Action delegateDead;
	public event System.Action delegateHurt;
	public event System.Action delegateMove;
    /// <summary>
    /// Called once per frame from Update, after delegateMove, when it is set.
    /// </summary>
    public System.Action delegateUpdate = null;
	/// <summary>
	/// Called from Init after the stats and markers are set but before ResetData. Anything this
	/// handler changes in speed, frame timing, tint or scale is therefore reset right after.
	/// </summary>
	public System.Action delegateInit = null;
	/// <summary>
	/// Raised by Destroy before the attack callback is unsubscribed.
	/// </summary>
	public event System.Action delegateOnActiveFlase;
	private bool _isSearchObstacle = true;

	private SpriteAnimation _spriteAnimation = null;
	private ObstacleUnit _targetObstacle = null;
	private Vector3 _soulTowePosition;

    public bool isFly
    {
        get { return _isFly; }
        set {_isFly = value;}
    }

    public bool needAstar
    {
        get { return _needAstar; }
        set {_needAstar = value;}
    }

    public float currentScale
	{
		get { return _scale; }
		set { _scale = value; }
	}

	/// <summary>
	/// Marker objects created on first access by the properties below. While the unit lives they
	/// are only shown or hidden, never destroyed.
	/// </summary>
	private GameObject _zombieSlowDown = null;
	private GameObject _zombieAddAttack = null;
	private GameObject _zombieSpeedUp = null;

	/// <summary>
	/// Instantiates the add-attack marker from its prefab on first use and parents it to this unit.
	/// Later localPosition and localScale values set in SetZombieStatusPosition are then relative
	/// to the unit.
	/// </summary>
	private GameObject zombieAddAttack
    {
        get
        {
			if (_zombieAddAttack == null)
			{
				_zombieAddAttack = Instantiate(prefabZombieAddAttack) as GameObject;
				_zombieAddAttack.transform.parent = transform;
			}
            return _zombieAddAttack;
        }
	}

    /// <summary>
    /// Same lazy creation as zombieAddAttack, for the slow-down marker. Pause and Resume show and
    /// hide it.
    /// </summary>
    private GameObject zombieSlowDown
    {
		get 
		{
			if (_zombieSlowDown == null)
			{
				_zombieSlowDown = Instantiate(prefabZombieSlowDown) as GameObject;
				_zombieSlowDown.transform.parent = transform;
			}
			return _zombieSlowDown;
		}
	}

	/// <summary>
	/// Same lazy creation, for the speed-up marker. SpeedUp and ResumeSpeed show and hide it.
	/// </summary>
	private GameObject zombieSpeedUp
    {
        get
        {
			if (_zombieSpeedUp == null)
			{
				_zombieSpeedUp = Instantiate(prefabZombieSpeedUp) as GameObject;
				_zombieSpeedUp.transform.parent = transform;
			}
            return _zombieSpeedUp;
        }
	}

	/// <summary>
	/// These prefabs must be assigned before Init runs. Init reaches every marker property through
	/// InitZombieStatus, and Instantiate throws when given a null original.
	/// </summary>
	public GameObject prefabZombieSlowDown = null;
	public GameObject prefabZombieAddAttack = null;
	public GameObject prefabZombieSpeedUp = null;
    private GameObject zombieSoul = null;
	/// <summary>
	/// Per-type offsets chosen in SetZombieStatusPosition. A type with no case keeps whatever
	/// values these held from the previous call, or Vector3.zero on the first call.
	/// </summary>
	private Vector3 _addAttackPosition;
	private Vector3 _slowDownPosition;
	private Vector3 _speedUpPosition;

	public void Init(ZombieProperty zombieProperty)
	{
        // zombieType must be set before InitZombieStatus, because SetZombieStatusPosition picks
        // the marker offsets from it.
        zombieType = zombieProperty.type;
		life = zombieProperty.life;
		index = zombieProperty.index;
		// maxLife starts equal to life, so the unit begins at full health.
		maxLife = zombieProperty.life;
        damage = zombieProperty.damage;
		speed = zombieProperty.speed;
		speedNormal = zombieProperty.speed;
		armorType = zombieProperty.armorType;
		gifts = zombieProperty.gifts;
        // Sets only the main animation here. ResetData later writes normalFrameRate to every entry
        // in spriteAnimations, including the head.
        spriteAnimation.frameDuration = zombieProperty.frameRate;
		normalFrameRate = zombieProperty.frameRate;
		canBeAttack = true;
		_isSearchObstacle = true;
        // Clearing both caches makes the next access to sprites or spriteAnimations rebuild the
        // lists from the components present now.
        _spriteAnimations = null;
        _sprites = null;
        needAstar = true;
		InitZombieStatus();
		if (delegateInit != null) delegateInit();
		// ResetData runs after delegateInit, so speed, frame timing, colour and scale start from
		// the normal values whatever the handler did.
		ResetData();
        // The reward-wave scaling runs last so that ResetData does not undo its boosted speed or
        // frame duration.
        if (ZombieSystemManager.instance.duringRewardWave)
        {
            ChangeToRewardZombie();
        }
	}

    /// <summary>
    /// Multiplies life by a random tier times the current chapter and series, multiplies speed by
    /// 1, 2 or 3, and fixes damage by chapter. It builds on the current life, so calling it twice
    /// compounds the boost.
    /// </summary>
    public void ChangeToRewardZombie()
    {
        // Random.Range with int bounds excludes the upper bound, so this gives 0..99. Values
        // 91..99 (9 of 100) choose the 3x tier, 71..90 (20 of 100) the 1.5x tier, and 0..70 (71 of
        // 100) the base tier.
        int random = Random.Range(0, 100);
        if (random > 90)
        {
			// Example: life 100, chapter 2, series 1 and a roll of 95 give 100 * 3 * 2 * 1 = 600,
			// and maxLife is set to match.
			life = life * 3 * GameGlobal.currentChapter * GameGlobal.currentSeries;
			maxLife = life;
        }
        else if (random > 70)
        {
			life = life * 1.5f * GameGlobal.currentChapter * GameGlobal.currentSeries;
			maxLife = life;
        }
        else
        {
			life = life * GameGlobal.currentChapter * GameGlobal.currentSeries;
			maxLife = life;
        }
		// Returns 1, 2 or 3, since the upper bound is excluded.
		int speedRandom = Random.Range(1, 4); //默认x1, x2,  x3
        speed = speedNormal * speedRandom;
        // Dividing the frame duration by the same factor makes the animation play faster in step
        // with the movement. For example, a duration of 0.1 with a factor of 2 becomes 0.05.
        spriteAnimation.frameDuration = spriteAnimation.frameDuration / speedRandom;
		// This replaces the property damage outright, so chapter 3 gives 1.5 whatever the base
		// damage was.
		damage = 0.5f * GameGlobal.currentChapter;
    }

	/// <summary>
	/// Positions and scales the markers for this type first, then hides all three. The three
	/// property reads also create the markers if they do not exist yet.
	/// </summary>
	private void InitZombieStatus()
	{
		SetZombieStatusPosition();
		zombieAddAttack.SetActive(false);
		zombieSlowDown.SetActive(false);
		zombieSpeedUp.SetActive(false);
	}

	/// <summary>
	/// Waits two seconds and freezes movement while HeartScaleAnimation.ScaleSelf runs. It then
	/// records a scale of 1.5, restores the speed it saved, and tints every sprite yellow.
	/// </summary>
	IEnumerator SetZombieScale()
	{
		yield return new WaitForSeconds(2);
		// The speed is saved locally because it is set to 0 for the scale animation and must be
		// put back afterwards.
		var temp = speed;
		speed = 0;
		// The component is added only when absent, so running this coroutine again reuses the
		// existing HeartScaleAnimation.
		if (gameObject.GetComponent<HeartScaleAnimation>() == null)
		{
			gameObject.AddComponent<HeartScaleAnimation>();
		}
		yield return StartCoroutine(gameObject.GetComponent<HeartScaleAnimation>().ScaleSelf());
		_scale = 1.5f;
		speed = temp;
		for (int i = 0; i < sprites.Count; i++)
		{
			sprites[i].meshWrapper.Color = Color.yellow;
		}
	}

	private GameObject lightBody = null;
	/// <summary>
	/// Builds a single child object holding yellow copies of each sprite at the same position and
	/// scale. The early return keeps repeat calls from stacking further copies.
	/// </summary>
	private void CreateZombieLight()
	{
		if (lightBody != null)
			return;
		lightBody = new GameObject();
		lightBody.transform.parent = transform;
		lightBody.transform.position = transform.position;
		for (int i = 0; i < sprites.Count; i++)
		{
			var sprite = Sprite.CreateSprite(sprites[i].imageRegion);
			sprite.transform.parent = lightBody.transform;
			sprite.transform.position = sprites[i].transform.position;
			sprite.transform.localScale = sprites[i].transform.localScale;
			sprite.meshWrapper.Color = Color.yellow;
		}
	}

	private List<Sprite> _sprites = null;
	private List<SpriteAnimation> _spriteAnimations = null;

	/// <summary>
	/// Creates the yellow overlay if needed, then fades it in and out over 0.1 seconds each in an
	/// endless loop. The coroutine never finishes by itself.
	/// </summary>
	public IEnumerator PlayLight()
	{
		CreateZombieLight();
		while (true)
		{
			yield return StartCoroutine(AnimationForCoroutine.RectMeshFadeIn(lightBody.transform, 0.1f, 0f, 1f));
			yield return StartCoroutine(AnimationForCoroutine.RectMeshFadeOut(lightBody.transform, 0.1f, 1f, 0f));
		}
	}

	/// <summary>
	/// Scales life, damage and speed from the base property by (1 + deltaValue), not from the
	/// current values, so repeated calls do not compound. For example, deltaValue 0.2 with a base
	/// life of 100 sets life and maxLife to 120.
	/// </summary>
	public void ChangeProperty(float deltaValue, ZombieProperty zombieProperty)
	{
		life = zombieProperty.life * (1 + deltaValue);
		maxLife = zombieProperty.life * (1 + deltaValue);
		damage = zombieProperty.damage * (1 + deltaValue);
		speed = zombieProperty.speed * (1 + deltaValue);
		speedNormal = zombieProperty.speed * (1 + deltaValue);
		// speed already equals speedNormal at this point, so ResetData leaves it there unless it
		// is 0. It then restores frame timing, tint and scale.
		ResetData();
	}

	/// <summary>
	/// Looks up the SpriteAnimation on this GameObject on first use and caches it.
	/// </summary>
	public SpriteAnimation spriteAnimation
	{
		get
		{
			if (_spriteAnimation == null)
			{
				_spriteAnimation = GetComponent<SpriteAnimation>();
			}
			return _spriteAnimation;
		}
	}

	/// <summary>
	/// Raises delegateOnActiveFlase, then unsubscribes MiddleAction so the animation callback stops
	/// reaching this unit.
	/// </summary>
	public void Destroy()
	{
		if (delegateOnActiveFlase != null) delegateOnActiveFlase();
		spriteAnimation.delegateSequenceMiddle -= MiddleAction;
	}

	/// <summary>
	/// Subscribes MiddleAction to the animation's middle-sequence callback. Each call adds one
	/// subscription, and Destroy removes one.
	/// </summary>
	public void Attack()
	{
		spriteAnimation.delegateSequenceMiddle += MiddleAction;
	}

	/// <summary>
	/// Raises delegateAttack only for callback index 0, while the current sequence name contains
	/// "Attack" and attacking is allowed. Middle callbacks from other sequences, such as walking,
	/// are ignored.
	/// </summary>
	private void MiddleAction(int index)
	{
		if (index == 0)
		{
			if (spriteAnimation.currentSequenceName.Contains("Attack") && canAttack)
			{
				if (delegateAttack != null) delegateAttack();
			}
		}
	}

	/// <summary>
	/// Lazily builds the list from the `sprite` member plus the head sprite when a
	/// ZombieNormalComponentContral is present. ResetData, SetZombieScale and CreateZombieLight all
	/// iterate this list.
	/// </summary>
	public List<Sprite> sprites
	{
		get
		{
			if (_sprites == null)
			{
				_sprites = new List<Sprite>();
				_sprites.Add(sprite);
				if (GetComponent<ZombieNormalComponentContral>() != null)
				{
					_sprites.Add(GetComponent<ZombieNormalComponentContral>().head.sprite);
				}
			}
			return _sprites;
		}
	}

	/// <summary>
	/// Same construction as sprites, but it collects the main animation and the head animation, so
	/// Pause, Resume, Stop and ResetData drive both together.
	/// </summary>
	public List<SpriteAnimation> spriteAnimations
	{
		get
		{
			if (_spriteAnimations == null)
			{
				_spriteAnimations = new List<SpriteAnimation>();
				_spriteAnimations.Add(spriteAnimation);
				if (GetComponent<ZombieNormalComponentContral>() != null)
				{
					_spriteAnimations.Add(GetComponent<ZombieNormalComponentContral>().head);
				}
			}
			return _spriteAnimations;
		}
	}

	public bool isPause
	{
		get { return _pause; }
	}

	/// <summary>
	/// Stops every animation, shows the slow-down marker and zeroes speed, and sets the flag that
	/// isPause reports.
	/// </summary>
	public void Pause()
	{
		for (int i = 0; i < spriteAnimations.Count; i++)
		{
			spriteAnimations[i].Stop();
		}
		_pause = true;
		zombieSlowDown.SetActive(true);
		speed = 0;
	}

	/// <summary>
	/// Restores speed to speedNormal rather than to the speed before Pause. A SpeedUp active at the
	/// time of the pause is therefore lost.
	/// </summary>
	public void Resume()
	{
		for (int i = 0; i < spriteAnimations.Count; i++)
		{
			spriteAnimations[i].Resume();
		}
		zombieSlowDown.SetActive(false);
		_pause = false;
		speed = speedNormal;
	}

    /// <summary>
    /// Unlike Pause, this leaves isPause false and shows no marker. Only the animations halt and
    /// speed goes to 0.
    /// </summary>
    public void Stop()
    {
		for (int i = 0; i < spriteAnimations.Count; i++)
		{
			spriteAnimations[i].Stop();
		}
        speed = 0;
    }

	/// <summary>
	/// Shows the speed-up marker and sets the given speed. speedNormal is left untouched so that
	/// ResumeSpeed and Resume can return to it.
	/// </summary>
	public void SpeedUp(float newSpeed)
	{
		zombieSpeedUp.SetActive(true);
		speed = newSpeed;
	}

	public void ResumeSpeed()
	{
		zombieSpeedUp.SetActive(false);
		speed = speedNormal;
	}

	/// <summary>
	/// These two only toggle the add-attack marker. Neither changes damage.
	/// </summary>
	public void AddAttack()
	{
		zombieAddAttack.SetActive(true);
	}

	public void ResumeAttack()
	{
		zombieAddAttack.SetActive(false);
	}


	public bool canBeAttack
    {
        get { return _canBeAttack; }
        set { _canBeAttack = value; }
    }

	/// <summary>
	/// Stores the attack type before anything else, so beAttackType reflects the last hit even when
	/// the hit is ignored.
	/// </summary>
	public void Hurt(float hurt, BeAttackType beAttackType, HurtSource hurtSource = HurtSource.Others)
    {
		_beAttackType = beAttackType;
		// Crystal_1026 loses no life to Laser hits. It still raises delegateHurt so listeners
		// react to the hit.
		if (zombieType == ZombieType.Crystal_1026 && _beAttackType == BeAttackType.Laser)
		{
			if (delegateHurt != null) delegateHurt();
			return;
		}
		// Miner_1022 ignores every hit except Hurl while canBeAttack is false, again raising only
		// delegateHurt.
		if (zombieType == ZombieType.Miner_1022 && _beAttackType != BeAttackType.Hurl)
		{
			if (canBeAttack == false)
			{
				if (delegateHurt != null) delegateHurt();
				return;
			}
		}
		float times = 1f; 
		if (_beAttackType == BeAttackType.Melee) 
		{
			times = 1f;
		}
		else if (_beAttackType == BeAttackType.Flame)
		{
			// Flame multipliers by armour type follow the trailing comments: none 1, cloth 2, iron
			// 0.5, leather 0.5.
			switch (armorType) 
			{
			case 0: //1:1
				times = 1f;
				break;
			case 1: //1:2
				times = 2f;
				break;
			case 2: //1:0.5
				times = 0.5f;
				break;
			case 3: //1:0.5
				times = 0.5f;
				break;
			default:
				times = 1f;
				break;
			}
		}
		else if (_beAttackType == BeAttackType.Laser)
		{
			// Laser multipliers by armour type: none 1, cloth 0.5, iron 2, leather 0.5.
			switch (armorType)
			{
			case 0: //1:1
				times = 1f;
				break;
			case 1: //1:0.5
				times = 0.5f;
				break;
			case 2: //1:2
				times = 2f;;
				break;
			case 3: //1:0.5
				times = 0.5f;
				break;
			default:
				times = 1f;
				break;
			}
		}
		else 
		{
			// Every other attack type, apart from Melee above, uses a multiplier of 1 for every
			// armour value.
			switch (armorType)
			{
			case 0:
				times = 1f;
				break;
			case 1:
				times = 1f;
				break;
			case 2:
				times = 1f;
				break;
			case 3:
				times = 1f;
				break;
			default:
				times = 1f;
				break;
			}
		}
        // The final damage is hurt * times * armor. For example, a Flame hit of 10 on cloth armour
        // (times 2) with armor 1 removes 20 life, and a Laser hit of 10 on iron also removes 20.
        life -= hurt * times * armor;
        // Zero counts as dead, so a hit that lands exactly on 0 life kills the unit.
        if (life <= 0)
        {
            if (hurtSource == HurtSource.Tower)
            {
				// The attack type is cast to GunCategory for the combo display. This happens only
				// for kills made by a tower.
				ComboViewer.GetInstance().ShowCombo((GunCategory)_beAttackType);
			}
            Dead();
        }
		else
		{
			// delegateHurt is raised only when the unit survives. A killing blow raises
			// delegateDead through Dead instead.
			if (delegateHurt != null) delegateHurt();
		}
	}

	public void ResetData()
	{
		// A speed of 0 is left at 0, so a paused or stopped unit stays still. Any other speed,
		// including a SpeedUp value, returns to speedNormal.
		if (speed != 0)
			speed = speedNormal;
		for (int i = 0; i < spriteAnimations.Count; i++)
		{
			spriteAnimations[i].frameDuration = normalFrameRate;
		}
		for (int i = 0; i < sprites.Count; i++)
		{
			// White with full alpha removes the yellow tint that SetZombieScale applies.
			sprites[i].meshWrapper.Color = new Color(1, 1, 1, 1);
		}
		// Only the recorded scale value is reset here. The transform itself is not rescaled.
		_scale = 1f;
	}

	/// <summary>
	/// Listeners on delegateDead run before the counters change and before the unit is handed to
	/// ZombieFactory.DestroyZombie with its type.
	/// </summary>
	public void Dead()
	{
		if (delegateDead != null) delegateDead();
		++NoticeAndActivityData.killZombieTotalAmount;
		++GameGlobal.killZombieAmount;
		if (_isFly)
		{
			// Flying units add to a separate counter on top of the total.
			++NoticeAndActivityData.killZombieFlyAmount;
		}
		ZombieFactory.instance.DestroyZombie(zombieType, this);
	}

	public void Move()
	{
		if (delegateMove != null) delegateMove();
	}

	public ZombieType zombieType
	{
		get { return _zombieType; }
		set { _zombieType = value; }
	}

	public float life
	{
		get { return _life; }
		set { _life = value; }
	}

	public float maxLife
	{
		get { return _maxLife; }
		set { _maxLife = value; }
	}

	public float damage
	{
		get { return _damage; }
		set { _damage = value; }
	}

	public float speed
	{
		get { return _speed; }
		set { _speed = value; }
	}

	public float speedNormal
	{
		get { return _speedNormal; }
		set { _speedNormal = value; }
	}

	public float earning
	{
		get { return _earning; }
		set { _earning = value; }
	}

	public float armor
	{
		get { return _armor; }
		set { _armor = value; }
	}

	public int armorType
	{
		get { return _armorType; }
		set { _armorType = value; }
	}

	public float armorNormal
	{
		get { return _armorNormal; }
		set { _armorNormal = value; }
	}

    public string id
    {
		get { return _id; }
		set { _id = value; }
	}

    public List<Gift> gifts
    {
		get { return _gifts; }
		set { _gifts = value; }
	}

	public bool continuousAttack
	{
		get { return _continuousAttack; }
		set { _continuousAttack = value; }
	}

	public bool attackFront
	{
		get { return _attackFront; }
		set { _attackFront = value; }
	}

	public bool canAttack
	{
		get { return _canAttack; }
		set { _canAttack = value; }
	}

    public bool isSearchObstacle
	{ 
		get { return _isSearchObstacle; }
		set { _isSearchObstacle = value; }
	}

	public float offset
    {
        get { return _offset; }
        set { _offset = value; }
    }

	public float normalFrameRate
	{
		get { return _normalFrameRate; }
		set { _normalFrameRate = value; }
	}

	public BeAttackType beAttackType
	{
		get { return _beAttackType; }
		set { _beAttackType = value; }
	}

	public bool localScaleChange
	{
		get { return _localScaleChange; }
		set { _localScaleChange = value; }
	}

	public ObstacleUnit targetObstacle
	{
		get { return _targetObstacle; }
		set { _targetObstacle = value; }
	}

	public bool hasPath
	{
		get { return _hasPath; }
		set { _hasPath = value; }
	}

	/// <summary>
	/// Subscribes the attack callback and then asks the animation handler to play the attack facing
	/// according to _attackFront.
	/// </summary>
	public void LoopAttack()
	{
		Attack();
		if (delegateAttackAnimation != null) 
		{
			delegateAttackAnimation(_attackFront);
		}
	}

    /// <summary>
    /// Movement is raised first each frame, then the per-frame hook, so the hook sees the position
    /// after this frame's move.
    /// </summary>
    void Update()
    {
        Move();
		if (delegateUpdate != null)	delegateUpdate();
	}

	/// <summary>
	/// Sets per-type local offsets for the three markers and, for some types, their scale. A type
	/// with no scale line keeps each marker's current localScale. The positions are applied at the
	/// end for every type, including the default branch.
	/// </summary>
	void SetZombieStatusPosition()
	{
		switch (zombieType)
		{
			case ZombieType.AcidWater_1023:
				_speedUpPosition = new Vector3(2.2f, -25.6f, 1);
				_addAttackPosition = new Vector3(-4, -24f, 1);
				_slowDownPosition = new Vector3(-0.2f, 28.8f, 0);
				zombieSpeedUp.transform.localScale = new Vector3(0.7f, 0.7f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.7f, 0.7f, 1);
				break;
			case ZombieType.Bat_1019:
				_speedUpPosition = new Vector3(2.6f,-37.7f, 0);
				_addAttackPosition = new Vector3(0.6f, -37.7f, 1);
				_slowDownPosition = new Vector3(1.3f, 1, 0);
				zombieSpeedUp.transform.localScale = new Vector3(0.6f, 0.6f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.6f, 0.6f, 1);
				zombieSlowDown.transform.localScale = new Vector3(0.5f, 0.5f, 1);
				break;
			case ZombieType.Bat_1039:
				_speedUpPosition = new Vector3(-0.6f, -28.6f, 1f);
				_addAttackPosition = new Vector3(-1.3f, -28f, 1);
				_slowDownPosition = new Vector3(-1.4f, 0.2f, -1);
				zombieSpeedUp.transform.localScale = new Vector3(0.4f, 0.4f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.4f, 0.4f, 1);
				zombieSlowDown.transform.localScale = new Vector3(0.3f, 0.3f, 1);
				break;
			case ZombieType.Bazooka_1033:
				_speedUpPosition = new Vector3(-8.6f, -33, 1f);
				_addAttackPosition = new Vector3(-12f, -32.2f, 1);
				_slowDownPosition = new Vector3(-11.5f, 38.5f, 0);
				break;
			case ZombieType.Beauty_1011:
				_speedUpPosition = new Vector3(-11f, 19f, -1f);
				_addAttackPosition = new Vector3(-11f, -28f, 2f);
				_slowDownPosition = new Vector3(-8f, -28f, 2);
			break;
			case ZombieType.Cattle_1035:
				// All-zero offsets put every marker at the unit's origin.
				_speedUpPosition = new Vector3(0f, 0f, 0);
				_addAttackPosition = new Vector3(0f, 0f, 0);
				_slowDownPosition = new Vector3(0f, 0f, 0);
			break;
			case ZombieType.CommonPeople_1024:
				_speedUpPosition = new Vector3(7.5f, -30f, 1);
				_addAttackPosition = new Vector3(5.5f, -30f, 0);
				_slowDownPosition = new Vector3(6.5f, 38, 0);
			break;
			case ZombieType.Cowboy_1027:
				_speedUpPosition = new Vector3(3, -25, 0);
				_addAttackPosition = new Vector3(0, -24, 2);
				_slowDownPosition = new Vector3(-1, 24.5f, -1);
			break;
			case ZombieType.Crystal_1026:
				_speedUpPosition = new Vector3(0, -32, 2);
				_addAttackPosition = new Vector3(-2, -30, 2);
				_slowDownPosition = new Vector3(-7, 26.5f, -1);
			break;
			case ZombieType.Destructive_1009:
				_speedUpPosition = new Vector3(-8f, -49f, 1);
				_addAttackPosition = new Vector3(-11, -50, 1);
				_slowDownPosition = new Vector3(-12, 26, 0);
			break;
			case ZombieType.Dodge_1025:
				_speedUpPosition = new Vector3(-4.5f, -24, 0);
				_addAttackPosition = new Vector3(-6.3f, -24, 1);
				_slowDownPosition = new Vector3(-5.5f, 27, 0);
				zombieSpeedUp.transform.localScale = new Vector3(0.7f, 0.7f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.7f, 0.7f, 1);
			break;
			case ZombieType.Dog_1021:
				_speedUpPosition = new Vector3(-3, -12, 1);
				_addAttackPosition = new Vector3(-4, -11, 0);
				_slowDownPosition = new Vector3(-4, 17.6f, 0);
				zombieSpeedUp.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				zombieSlowDown.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			break;
			case ZombieType.Dragon_1040:
				_speedUpPosition = new Vector3(8f, -100f, 0);
				_addAttackPosition = new Vector3(4, -100f, -1);
				_slowDownPosition = new Vector3(0f, 39f, 0);
			break;
			case ZombieType.FlyHeavy_1018:
				_speedUpPosition = new Vector3(2, -64, 1);
				_addAttackPosition = new Vector3(-3, -63, 0);
				_slowDownPosition = new Vector3(-6.5f, 45f, 0);
			break;
			case ZombieType.Fly_1017:
				_speedUpPosition = new Vector3(2.5f, -58, 1);
				_addAttackPosition = new Vector3(0, -58, 0);
				_slowDownPosition = new Vector3(-2, 31, 0);
			break;
			case ZombieType.Fossiloil_1028:
				_speedUpPosition = new Vector3(4,-39, 1);
				_addAttackPosition = new Vector3(3,-40, 1);
				_slowDownPosition = new Vector3(5,13f, 0);
			break;
			case ZombieType.Gemini_1032:
				_speedUpPosition = new Vector3(-1, -28, 1);
				_addAttackPosition = new Vector3(-4, -28, 1);
				_slowDownPosition = new Vector3(-2.5f, 24, 0);
				zombieSpeedUp.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			break;
			case ZombieType.Gemini_1037:
				_speedUpPosition = new Vector3(-5, -28, 1);
				_addAttackPosition = new Vector3(-6, -27, 1);
				_slowDownPosition = new Vector3(-5, 28f, 0);
				zombieSpeedUp.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			break;
			case ZombieType.HalfBody_1005:
				_speedUpPosition = new Vector3(-3, -5f, 1);
				_addAttackPosition = new Vector3(-4, -4f, 1);
				_slowDownPosition = new Vector3(1.3f, 18f, 0);
			break;
			case ZombieType.JP_Fly_heavy_1009:
				_speedUpPosition = new Vector3(1f, -49, 0);
				_addAttackPosition = new Vector3(-2, -50, 1);
				_slowDownPosition = new Vector3(-6, 43f, 0);
			break;
			case ZombieType.JP_Fly_small_1008:
				_speedUpPosition = new Vector3(1, -46, 0);
				_addAttackPosition = new Vector3(0, -47, 0);
				_slowDownPosition = new Vector3(0, 33f, 0);
				zombieSpeedUp.transform.localScale = new Vector3(0.7f, 0.7f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.7f, 0.7f, 1);
			break;
			case ZombieType.JP_Normal_1001:
				_speedUpPosition = new Vector3(-6f, -34f, 1);
				_addAttackPosition = new Vector3(-8, -33, 1);
				_slowDownPosition = new Vector3(-6, 33, 0);
				zombieSpeedUp.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			break;
			case ZombieType.JP_Normal_1002:
				_speedUpPosition = new Vector3(-10, -30, 1);
				_addAttackPosition = new Vector3(-13, -29, 1);
				_slowDownPosition = new Vector3(-11, 34, 0);
				zombieSpeedUp.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			break;
			case ZombieType.JP_Normal_1003:
				_speedUpPosition = new Vector3(-9, -31, 0);
				_addAttackPosition = new Vector3(-11, -30, 1);
				_slowDownPosition = new Vector3(-12, 32, 0);
				zombieSpeedUp.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			break;
			case ZombieType.JP_Normal_1004:
				_speedUpPosition = new Vector3(-5, -24, 0);
				_addAttackPosition = new Vector3(-7, -25, 1);
				_slowDownPosition = new Vector3(-8, 33, 0);
				zombieSpeedUp.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			break;
			case ZombieType.JP_Normal_1005:
				_speedUpPosition = new Vector3(-5, -34, 0);
				_addAttackPosition = new Vector3(-8, -34, 1);
				_slowDownPosition = new Vector3(-9, 32, 0);
				zombieSpeedUp.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			break;
			case ZombieType.JP_Normal_1006:
				_speedUpPosition = new Vector3(-10, -32, 1);
				_addAttackPosition = new Vector3(-11, -32, 1);
				_slowDownPosition = new Vector3(-10, 32, -1);
				zombieSpeedUp.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			break;
			case ZombieType.JP_Normal_1007:
				_speedUpPosition = new Vector3(-1, -25, 0);
				_addAttackPosition = new Vector3(-4, -27, 0);
				_slowDownPosition = new Vector3(-1, 25, -1);
			break;
			case ZombieType.JP_Remote_1_1010:
				_speedUpPosition = new Vector3(-2, -28, 1);
				_addAttackPosition = new Vector3(-5, -28, 1);
				_slowDownPosition = new Vector3(-7, 28f, 0);
			break;
			case ZombieType.JP_Remote_2_1011:
				_speedUpPosition = new Vector3(0, -10, 1);
				_addAttackPosition = new Vector3(4, 56, -1);
				_slowDownPosition = new Vector3(-4, -10, 1);
			break;
			case ZombieType.Jp_Remote_3_1012:
				_speedUpPosition = new Vector3(0f, 0f, 0);
				_addAttackPosition = new Vector3(0f, 0f, 0);
				_slowDownPosition = new Vector3(0f, 0f, 0);
			break;
			case ZombieType.Matador_1034:
				_speedUpPosition = new Vector3(0f, 0f, 0);
				_addAttackPosition = new Vector3(0f, 0f, 0);
				_slowDownPosition = new Vector3(0f, 0f, 0);
			break;
			case ZombieType.ME_Normal_1001:
				_speedUpPosition = new Vector3(1f, -24, 1);
				_addAttackPosition = new Vector3(1, -22, 1);
				_slowDownPosition = new Vector3(0f, 33, 0);
				zombieSpeedUp.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			break;
			case ZombieType.ME_Normal_1002:
				_speedUpPosition = new Vector3(-8f, -31f, 1);
				_addAttackPosition = new Vector3(-10, -30, 1);
				_slowDownPosition = new Vector3(-10, 34, 0);
				zombieSpeedUp.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			break;
			case ZombieType.ME_Normal_1003:
				_speedUpPosition = new Vector3(-4, -28, 1);
				_addAttackPosition = new Vector3(-7, -28, 1);
				_slowDownPosition = new Vector3(-6, 34, 0);
				zombieSpeedUp.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			break;
			case ZombieType.ME_Normal_1004:
				_speedUpPosition = new Vector3(-6, -30, 1);
				_addAttackPosition = new Vector3(-11, -30, 1);
				_slowDownPosition = new Vector3(-10, 33, 0);
				zombieSpeedUp.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			break;
			case ZombieType.ME_Normal_1005:
				_speedUpPosition = new Vector3(0, -25, 1);
				_addAttackPosition = new Vector3(-2, -26, 1);
				_slowDownPosition = new Vector3(-5, 35, 0);
			break;
			case ZombieType.ME_Normal_1006:
				_speedUpPosition = new Vector3(0, -26, 1);
				_addAttackPosition = new Vector3(-2, -27, 1);
				_slowDownPosition = new Vector3(-2, 33, -1);
			break;
			case ZombieType.Metal_1016:
				_speedUpPosition = new Vector3(-3, -24, 1);
				_addAttackPosition = new Vector3(-6, -23, 1);
				_slowDownPosition = new Vector3(-5, 34, -1);
			break;
			case ZombieType.Miner_1022:
				_speedUpPosition = new Vector3(5, -28, 1);
				_addAttackPosition = new Vector3(2, -27, 1);
				_slowDownPosition = new Vector3(0, 30, -1);
			break;
			case ZombieType.Normal_0_1001:
				_speedUpPosition = new Vector3(2, -23, 1);
				_addAttackPosition = new Vector3(-1, -23, 1);
				_slowDownPosition = new Vector3(-4, 31, -1);
			break;
			case ZombieType.Normal_1_1002:
				_speedUpPosition = new Vector3(0f, -25, 1);
				_addAttackPosition = new Vector3(-3f, 25, 1);
				_slowDownPosition = new Vector3(-2f, 29, -1);
			break;
			case ZombieType.Normal_2_1003:
				_speedUpPosition = new Vector3(-4, -29, 1);
				_addAttackPosition = new Vector3(-8, -29, 1);
				_slowDownPosition = new Vector3(0f, 28, -2);
			break;
			case ZombieType.Normal_3_1004:
				_speedUpPosition = new Vector3(-1, -31, 1);
				_addAttackPosition = new Vector3(-3, -29, 1);
				_slowDownPosition = new Vector3(-4, 30, -2);
			break;
			case ZombieType.Orangutan_1038:
				_speedUpPosition = new Vector3(7f, -42, 1);
				_addAttackPosition = new Vector3(2, -33, 1);
				_slowDownPosition = new Vector3(6, 44, -1);
				zombieSpeedUp.transform.localScale = new Vector3(1.5f, 1.5f, 1);
				zombieAddAttack.transform.localScale = new Vector3(1.5f, 1.5f, 1);
			break;
			case ZombieType.Pirate_1030:
				_speedUpPosition = new Vector3(-13f, -34, 1);
				_addAttackPosition = new Vector3(-15, -33, 0);
				_slowDownPosition = new Vector3(-18, 39f, 0);
			break;
			case ZombieType.Remote_1_1006:
				_speedUpPosition = new Vector3(-1f, -29, 1);
				_addAttackPosition = new Vector3(-5f, -29, 1);
				_slowDownPosition = new Vector3(-5, 34, 0);
			break;
			case ZombieType.Remote_2_1007:
				_speedUpPosition = new Vector3(-1, -16, 1);
				_addAttackPosition = new Vector3(-4, -15, 1);
				_slowDownPosition = new Vector3(1f, 54, 0);
				zombieSpeedUp.transform.localScale = new Vector3(1.1f, 1.1f, 1);
				zombieAddAttack.transform.localScale = new Vector3(1.1f, 1.1f, 1);
			break;
			case ZombieType.Remote_3_1008:
				_speedUpPosition = new Vector3(0f, 0f, 0);
				_addAttackPosition = new Vector3(0f, 0f, 0);
				_slowDownPosition = new Vector3(0f, 0f, 0);
			break;
			case ZombieType.Reward_unit_1020:
				_speedUpPosition = new Vector3(8f, -28, 0);
				_addAttackPosition = new Vector3(5, -29, 1);
				_slowDownPosition = new Vector3(8, 29, 0);
				zombieSpeedUp.transform.localScale = new Vector3(0.9f, 0.9f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.9f, 0.9f, 1);
			break;
			case ZombieType.RU_Fly_heavy_1007:
				_speedUpPosition = new Vector3(3f, -67, 1);
				_addAttackPosition = new Vector3(0, -67, 1);
				_slowDownPosition = new Vector3(-2f, 50, -1);
			break;
			case ZombieType.RU_Fly_small_1006:
				_speedUpPosition = new Vector3(4, -51, 1);
				_addAttackPosition = new Vector3(1, -51, 1);
				_slowDownPosition = new Vector3(0, 30, -1);
				zombieSpeedUp.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			break;
			case ZombieType.RU_Normal_1001:
				_speedUpPosition = new Vector3(-10, -27, 1);
				_addAttackPosition = new Vector3(-11, -26, 1);
				_slowDownPosition = new Vector3(-13, 29, -1);
				zombieSpeedUp.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			break;
			case ZombieType.RU_Normal_1002:
				_speedUpPosition = new Vector3(5, -21, 1);
				_addAttackPosition = new Vector3(2, -21, 1);
				_slowDownPosition = new Vector3(-13, 29, -2);
				zombieSpeedUp.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			break;
			case ZombieType.RU_Normal_1003:
				_speedUpPosition = new Vector3(-8, -32, 1);
				_addAttackPosition = new Vector3(-12, -33, 1);
				_slowDownPosition = new Vector3(-11, 34, -1);
				zombieSpeedUp.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			break;
			case ZombieType.RU_Normal_1004:
				_speedUpPosition = new Vector3(-8, -30, 1);
				_addAttackPosition = new Vector3(-10, -30, 1);
				_slowDownPosition = new Vector3(-10, 33, -1);
				zombieSpeedUp.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			break;
			case ZombieType.RU_Normal_1005:
				_speedUpPosition = new Vector3(-9, -30, 1);
				_addAttackPosition = new Vector3(-10, -30, 1);
				_slowDownPosition = new Vector3(-10, 27, -1);
			break;
			case ZombieType.RU_remote_1_1008:
				_speedUpPosition = new Vector3(-1, -23, 1);
				_addAttackPosition = new Vector3(-4, -24, 1);
				_slowDownPosition = new Vector3(-3, 35, -1);
				zombieSpeedUp.transform.localScale = new Vector3(0.9f, 0.9f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.9f, 0.9f, 1);
			break;
			case ZombieType.RU_remote_2_1009:
				_speedUpPosition = new Vector3(6, -24, 1);
				_addAttackPosition = new Vector3(4, -23, 1);
				_slowDownPosition = new Vector3(4, 49, -1);
				zombieSpeedUp.transform.localScale = new Vector3(1.1f, 1.1f, 1);
				zombieAddAttack.transform.localScale = new Vector3(1.1f, 1.1f, 1);
			break;
			case ZombieType.SelfDestruct_1013:
				_speedUpPosition = new Vector3(-1, -36, 1);
				_addAttackPosition = new Vector3(-6, -37, 1);
				_slowDownPosition = new Vector3(-7, 47f, 0);
				zombieSpeedUp.transform.localScale = new Vector3(1.2f, 1.2f, 1);
				zombieAddAttack.transform.localScale = new Vector3(1.2f, 1.2f, 1);
			break;
			case ZombieType.SmallRebot_1036:
				_speedUpPosition = new Vector3(6, -15, 1);
				_addAttackPosition = new Vector3(0, -15, 1);
				_slowDownPosition = new Vector3(1, 45f, 0);
				zombieSpeedUp.transform.localScale = new Vector3(2.0f, 2.0f, 1);
				zombieAddAttack.transform.localScale = new Vector3(2.0f, 2.0f, 1);
			break;
			case ZombieType.Small_1015:
				_speedUpPosition = new Vector3(-6, 5f, 1);
				_addAttackPosition = new Vector3(-8, 3f, 1);
				_slowDownPosition = new Vector3(-3, 18f, 0);
				zombieSlowDown.transform.localScale = new Vector3(0.6f, 0.6f, 1);
			break;
			case ZombieType.SnowMonster_1031:
				_speedUpPosition = new Vector3(2, -33, 1);
				_addAttackPosition = new Vector3(2, -34, 1);
				_slowDownPosition = new Vector3(-2, 33f, 0);
			break;
			case ZombieType.Summon_1014:
				_speedUpPosition = new Vector3(-9, -48, 1);
				_addAttackPosition = new Vector3(-12, -49, 1);
				_slowDownPosition = new Vector3(-12f, 46f, 0);
				zombieSpeedUp.transform.localScale = new Vector3(1.5f, 1.5f, 1);
				zombieAddAttack.transform.localScale = new Vector3(1.5f, 1.5f, 1);
				zombieSlowDown.transform.localScale = new Vector3(1.3f, 1.3f, 1);
			break;
			case ZombieType.WineBottle_1029:
				_speedUpPosition = new Vector3(-2, -31, 1);
				_addAttackPosition = new Vector3(-4, -30, 1);
				_slowDownPosition = new Vector3(-8f, 35f, 0);
			break;
			case ZombieType.Witch_1012:
				_speedUpPosition = new Vector3(1, -24, 1);
				_addAttackPosition = new Vector3(0, -23, 1);
				_slowDownPosition = new Vector3(0, 31, 0);
				zombieSpeedUp.transform.localScale = new Vector3(0.7f, 0.7f, 1);
				zombieAddAttack.transform.localScale = new Vector3(0.7f, 0.7f, 1);
			break;
			case ZombieType.WithShielded_1010:
				_speedUpPosition = new Vector3(-3, -40, 1);
				_addAttackPosition = new Vector3(-6, -40, 1);
				_slowDownPosition = new Vector3(0, 53f, 0);
				zombieSpeedUp.transform.localScale = new Vector3(1.5f, 1.5f, 1);
				zombieAddAttack.transform.localScale = new Vector3(1.5f, 1.5f, 1);
			break;
			case ZombieType.Halloween_pumpkin_1041:
				_speedUpPosition = new Vector3(-3, -40, 1);
				_addAttackPosition = new Vector3(-6, -40, 1);
				_slowDownPosition = new Vector3(0, 33, 0);
			break;
			case ZombieType.Halloween_ghost_1042:
				_speedUpPosition = new Vector3(3, -70, 1);
				_addAttackPosition = new Vector3(3, -70, 1);
				_slowDownPosition = new Vector3(0, 35, 0);
			break;
			case ZombieType.Halloween_clown_1043:
				_speedUpPosition = new Vector3(7, -31, 1);
				_addAttackPosition = new Vector3(7, -31, 1);
				_slowDownPosition = new Vector3(0, 32, 0);
			break;
			// Unlisted types keep the previous offsets, which are still applied below.
			default:
				break;
		}
		// The markers are children of this unit, so these offsets are in its local space and move
		// with it.
		zombieSpeedUp.transform.localPosition = _speedUpPosition;
		zombieAddAttack.transform.localPosition = _addAttackPosition;
		zombieSlowDown.transform.localPosition = _slowDownPosition;
		
	}
}
