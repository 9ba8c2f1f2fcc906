/*
 * Moves a claw toward a target each frame, drawing a rope to it from its origin, and scores
 * whatever it grabbed once it returns. Another component sets the outbound point through
 * ClawTarget. OnTriggerEnter sends the claw back on any contact, records what kind of object was
 * touched in one of many boolean flags, and parents pickups to the claw. When Update sees the claw
 * back at its origin while retracting, it takes the first matching branch of a flag chain. That
 * branch awards points, adds to PlayerPrefs totals and shows effects, and the step then destroys
 * the carried object, turns the claw off and re-enables the fire button.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Claw : MonoBehaviour {
	
	/// <summary>
	/// This field is not serialized, so it never comes from the Inspector and has to be assigned at
	/// runtime. Update and OnTriggerEnter read origin.position, and a null origin makes them throw;
	/// the try/catch logs that exception on every frame.
	/// </summary>
	[NonSerialized] public Transform origin;
	/// <summary>
	/// Speed is in world units per second, because Update scales it by Time.deltaTime. At 4 and 60
	/// frames per second the claw moves about 0.067 units per frame.
	/// </summary>
	public float speed = 4f;
	public Gun gun;
	
	/// <summary>
	/// This holds the path-following component of a moving catch. It is disabled on pickup so that
	/// the object stops steering itself and only rides along as the claw's child.
	/// </summary>
	private FollowPath FollowPath;
	/// <summary>
	/// The claw's current destination. ClawTarget sets it on the way out, and any trigger contact
	/// replaces it with origin.position.
	/// </summary>
	private Vector3 target;
	/// <summary>
	/// There is one flag per collectable kind. OnTriggerEnter sets a flag, and Update reads and
	/// clears it on arrival. The childObject guard normally allows only one flag per trip.
	/// </summary>
	private bool hitFish;
	private bool hitRock;
	private bool hitRockLittle;
	private bool hitYildiz;
	private bool hitInci;
	private bool hitBoot;
	private bool hitDenizKabugu;
	private bool hitYengec;
	private bool hitDenizAnasi;
	private bool hitAhtapot;
	/// <summary>
	/// These two flags score nothing in Update, because their effects are applied at the moment of
	/// contact.
	/// </summary>
	private bool Mayin;
	private bool Barrels;
	private bool hitClock;
	private bool hitGreenGold1;
	private bool hitGreenGold2;
	private bool hitRedGold1;
	private bool hitRedGold2;
	private bool hitRedGold3;
	private bool hitRedGold4;
	private bool hitPinkGold1;
	private bool hitPinkGold2;
	private bool hitPinkGold3;
	private bool hitPinkGold4;
	private bool hitBuzGold1;
	private bool hitBuzGold2;
	private bool hitBuzGold3;
	private bool hitBuzGold4;
	private bool hitPurpleGold1;
	private bool hitPurpleGold2;
	private bool hitPurpleGold3;
	private bool hitOrangeGold1;
	private bool hitOrangeGold2;
	private bool hitOrangeGold3;
	private bool hitOrangeGold4;
	private bool otherobject;
	/// <summary>
	/// The object caught on this trip. While it is non-null it blocks further pickups. It is
	/// destroyed on return, and after that Unity's implicit bool check on the reference reads
	/// false, so the next trip can catch again.
	/// </summary>
	private GameObject childObject;
	/// <summary>
	/// The rope is drawn with two points, index 0 at the origin and index 1 at the claw.
	/// </summary>
	private LineRenderer lineRenderer;
	/// <summary>
	/// Effect spawns at the origin when a catch is scored. EffectMayin spawns where a mine or
	/// barrel was touched.
	/// </summary>
	public GameObject Effect;
	public GameObject EffectMayin;
	/// <summary>
	/// These are the points for each catch kind. For example, catching a fish adds 10 to the score
	/// and 10 to each of its two PlayerPrefs counters.
	/// </summary>
	private int FishValue = 10;
	private int RockValue = 10;
	private int RockLittleValue = 5;
	private int DenizKabuguValue = 25;
	private int InciValue = 500;
	private int YildizValue = 50;
	private int BootValue = 1;
	private int DenizAnasiValue = 150;
	private int YengecValue = 100;
	private int AhtapotValue = 150;
	/// <summary>
	/// This amount is shown as "+10!" and passed to scoreManager.ClockPlus when a Clock-tagged
	/// object is touched.
	/// </summary>
	public int Clock =10;
	/// <summary>
	/// Every gold branch also adds its value to the shared "GoldValue" total.
	/// </summary>
	private int GreenGold1Value = 100;
	private int GreenGold2Value = 200;
	private int RedGold1Value = 100;
	private int RedGold2Value = 150;
	private int RedGold3Value = 200;
	private int RedGold4Value = 250;
	private int PinkGold1Value = 50;
	private int PinkGold2Value = 100;
	private int PinkGold3Value = 150;
	private int PinkGold4Value = 200;
	private int BuzGold1Value = 50;
	private int BuzGold2Value = 100;
	private int BuzGold3Value = 150;
	private int BuzGold4Value = 200;
	private int PurpleGold1Value = 50;
	private int PurpleGold2Value = 100;
	private int PurpleGold3Value = 150;
	private int OrangeGold1Value = 50;
	private int OrangeGold2Value = 200;
	private int OrangeGold3Value = 250;
	private int OrangeGold4Value = 300;
	/// <summary>
	/// Set true on any trigger contact. Update requires it before collecting, so a claw sitting at
	/// its origin does not score before it has touched anything.
	/// </summary>
	private bool retracting;
	/// <summary>
	/// Set when the claw touches a Zemin-tagged collider. It blocks all pickups for the rest of the
	/// trip and is cleared on return.
	/// </summary>
	private bool zemin;
	public ScoreManager scoreManager;
	private Button fireButton;

	
	/// <summary>
	/// The LineRenderer is cached once. It must sit on the same GameObject, or the SetPosition
	/// calls in Update throw.
	/// </summary>
	void Awake() {
		lineRenderer = GetComponent<LineRenderer>();
	}

	/// <summary>
	/// Each frame the claw moves, the rope is redrawn, and collection happens only on a frame where
	/// the claw is at its origin and retracting.
	/// </summary>
	void Update() {
		try{
		// MoveTowards never overshoots. When the remaining distance is less than the step, it
		// returns the target exactly, which lets the equality test below succeed.
		transform.position = 
			Vector3.MoveTowards(transform.position, target, Time.deltaTime * speed);
		// A default LineRenderer has two positions, which is enough for these two indices.
		lineRenderer.SetPosition(0, origin.position);
		lineRenderer.SetPosition(1, transform.position);
		// Vector3 == compares approximately, not bit for bit. retracting keeps this false until a
		// trigger has sent the claw back.
		if (transform.position == origin.position && retracting)
		{
			// The gun is notified first for every return, even when nothing was caught, for
			// example after touching Zemin only.
			gun.CollectedObject();
			// Only the first true flag in this chain is handled, so the order of branches sets the
			// priority if more than one flag is ever set. Each scoring branch adds points, bumps
			// its PlayerPrefs counters, spawns the effect, shows floating text and disables the
			// claw.
			if (hitFish)
			{
				scoreManager.AddPoints(FishValue);
				// PlayerPrefs.GetInt returns 0 for a missing key, so the first fish stores 10. A
				// stored 30 becomes 40.
				PlayerPrefs.SetInt("FishValueTotal", PlayerPrefs.GetInt("FishValueTotal") + FishValue);
				PlayerPrefs.SetInt("FishValue", PlayerPrefs.GetInt("FishValue") + FishValue);
				hitFish = false;
				// The effect is placed at the origin, which is where the claw is at this moment.
				Instantiate (Effect, origin.position, origin.rotation);
				// The text is anchored at the claw's world position, which now equals the origin.
				// The last two numbers are passed straight to FromWorldPointTextPositioner.
				FloatingText.Show (String.Format ("+{0}!", FishValue), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				// Deactivating the claw stops later Update calls. The rest of this frame's code
				// still runs, including the Destroy and button steps below the chain.
				gameObject.SetActive(false);
				hitFish = false;

			}else if (hitRock)
			{
				scoreManager.AddPoints(RockValue);
				PlayerPrefs.SetInt("RockValue", PlayerPrefs.GetInt("RockValue") + RockValue);
				hitRock = false;
				FloatingText.Show (String.Format ("+{0}!", RockValue), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitRock = false;

			}else if (hitYildiz)
			{
				scoreManager.AddPoints(YildizValue);
				PlayerPrefs.SetInt("YildizValue", PlayerPrefs.GetInt("YildizValue") + YildizValue);
				FloatingText.Show (String.Format ("+{0}!", YildizValue), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitYildiz = false;
			}else if (hitDenizKabugu)
			{
				scoreManager.AddPoints(DenizKabuguValue);
				PlayerPrefs.SetInt("DenizKabuguValue", PlayerPrefs.GetInt("DenizKabuguValue") + DenizKabuguValue);
				hitDenizKabugu = false;
				FloatingText.Show (String.Format ("+{0}!", DenizKabuguValue), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitDenizKabugu = false;

			}else if (hitInci)
			{
				scoreManager.AddPoints(InciValue);
				PlayerPrefs.SetInt("InciValue", PlayerPrefs.GetInt("InciValue") + InciValue);
				hitInci = false;
				FloatingText.Show (String.Format ("+{0}!", InciValue), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitInci = false;
			}else if (hitRockLittle)
			{
				scoreManager.AddPoints(RockLittleValue);
				PlayerPrefs.SetInt("RockValue", PlayerPrefs.GetInt("RockValue") + RockLittleValue);
				hitRockLittle = false;
				FloatingText.Show (String.Format ("+{0}!", RockLittleValue), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitRockLittle = false;
			}else if (hitBoot)
			{
				scoreManager.AddPoints(BootValue);
				PlayerPrefs.SetInt("BootValue", PlayerPrefs.GetInt("BootValue") + BootValue);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", BootValue), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitBoot = false;
			}else if (hitYengec)
			{
				scoreManager.AddPoints(YengecValue);
				PlayerPrefs.SetInt("YengecValue", PlayerPrefs.GetInt("YengecValue") + YengecValue);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", YengecValue), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitYengec = false;
			}else if (hitAhtapot)
			{
				scoreManager.AddPoints(AhtapotValue);
				PlayerPrefs.SetInt("AhtapotValue", PlayerPrefs.GetInt("AhtapotValue") + AhtapotValue);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", AhtapotValue), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitAhtapot = false;
			}else if (hitDenizAnasi)
			{
				scoreManager.AddPoints(DenizAnasiValue);
				PlayerPrefs.SetInt("DenizAnasiValue", PlayerPrefs.GetInt("DenizAnasiValue") + DenizAnasiValue);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", DenizAnasiValue), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitDenizAnasi = false;
			}else if (hitGreenGold1)
			{
				scoreManager.AddPoints(GreenGold1Value);
				PlayerPrefs.SetInt("GreenGold1Value", PlayerPrefs.GetInt("GreenGold1Value") + GreenGold1Value);
				// GoldValue accumulates across all colours. A green tier 1 catch (100) followed by
				// an orange tier 4 catch (300) raises it by 400.
				PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + GreenGold1Value);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", GreenGold1Value), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitGreenGold1 = false;
			}else if (hitGreenGold2)
			{
				scoreManager.AddPoints(GreenGold2Value);
				PlayerPrefs.SetInt("GreenGold1Value", PlayerPrefs.GetInt("GreenGold1Value") + GreenGold2Value);
				PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + GreenGold2Value);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", GreenGold2Value), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitGreenGold2 = false;
			}else if (hitOrangeGold1)
			{
				scoreManager.AddPoints(OrangeGold1Value);
				PlayerPrefs.SetInt("OrangeGold1Value", PlayerPrefs.GetInt("OrangeGold1Value") + OrangeGold1Value);
				PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + OrangeGold1Value);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", OrangeGold1Value), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitOrangeGold1 = false;
			}else if (hitOrangeGold2)
			{
				scoreManager.AddPoints(OrangeGold2Value);
				PlayerPrefs.SetInt("OrangeGold1Value", PlayerPrefs.GetInt("OrangeGold1Value") + OrangeGold2Value);
				PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + OrangeGold2Value);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", OrangeGold2Value), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitOrangeGold2 = false;
			}else if (hitOrangeGold3)
			{
				scoreManager.AddPoints(OrangeGold3Value);
				PlayerPrefs.SetInt("OrangeGold1Value", PlayerPrefs.GetInt("OrangeGold1Value") + OrangeGold3Value);
				PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + OrangeGold3Value);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", OrangeGold3Value), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitOrangeGold3 = false;
			}else if (hitOrangeGold4)
			{
				scoreManager.AddPoints(OrangeGold4Value);
				PlayerPrefs.SetInt("OrangeGold1Value", PlayerPrefs.GetInt("OrangeGold1Value") + OrangeGold4Value);
				PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + OrangeGold4Value);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", OrangeGold4Value), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitOrangeGold4 = false;
			}else if (hitPinkGold1)
			{
				scoreManager.AddPoints(PinkGold1Value);
				PlayerPrefs.SetInt("PinkGold1Value", PlayerPrefs.GetInt("PinkGold1Value") + PinkGold1Value);
				PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + PinkGold1Value);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", PinkGold1Value), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitPinkGold1 = false;
			}else if (hitPinkGold2)
			{
				scoreManager.AddPoints(PinkGold2Value);
				PlayerPrefs.SetInt("PinkGold1Value", PlayerPrefs.GetInt("PinkGold1Value") + PinkGold2Value);
				PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + PinkGold2Value);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", PinkGold2Value), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitPinkGold2 = false;
			}else if (hitPinkGold3)
			{
				scoreManager.AddPoints(PinkGold3Value);
				PlayerPrefs.SetInt("PinkGold1Value", PlayerPrefs.GetInt("PinkGold1Value") + PinkGold3Value);
				PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + PinkGold3Value);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", PinkGold3Value), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitPinkGold3 = false;
			}else if (hitPinkGold4)
			{
				scoreManager.AddPoints(PinkGold4Value);
				PlayerPrefs.SetInt("PinkGold1Value", PlayerPrefs.GetInt("PinkGold1Value") + PinkGold4Value);
				PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + PinkGold4Value);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", PinkGold4Value), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitPinkGold4 = false;
			}else if (hitRedGold1)
			{
				scoreManager.AddPoints(RedGold1Value);
				PlayerPrefs.SetInt("RedGold1Value", PlayerPrefs.GetInt("RedGold1Value") + RedGold1Value);
				PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + RedGold1Value);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", RedGold1Value), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitRedGold1 = false;
			}else if (hitRedGold2)
			{
				scoreManager.AddPoints(RedGold2Value);
				PlayerPrefs.SetInt("RedGold1Value", PlayerPrefs.GetInt("RedGold1Value") + RedGold2Value);
				PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + RedGold2Value);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", RedGold2Value), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitRedGold2 = false;
			}else if (hitRedGold3)
			{
				scoreManager.AddPoints(RedGold3Value);
				PlayerPrefs.SetInt("RedGold1Value", PlayerPrefs.GetInt("RedGold1Value") + RedGold3Value);
				PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + RedGold3Value);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", RedGold3Value), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitRedGold3 = false;
			}else if (hitRedGold4)
			{
				scoreManager.AddPoints(RedGold4Value);
				PlayerPrefs.SetInt("RedGold1Value", PlayerPrefs.GetInt("RedGold1Value") + RedGold4Value);
				PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + RedGold4Value);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", RedGold4Value), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitRedGold4 = false;
			}else if (hitPurpleGold1)
			{
				scoreManager.AddPoints(PurpleGold1Value);
				PlayerPrefs.SetInt("PurpleGold1Value", PlayerPrefs.GetInt("PurpleGold1Value") + PurpleGold1Value);
				PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + PurpleGold1Value);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", PurpleGold1Value), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitPurpleGold1 = false;
			}else if (hitPurpleGold2)
			{
				scoreManager.AddPoints(PurpleGold2Value);
				PlayerPrefs.SetInt("PurpleGold1Value", PlayerPrefs.GetInt("PurpleGold1Value") + PurpleGold2Value);
				PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + PurpleGold2Value);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", PurpleGold2Value), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitPurpleGold2 = false;
			}else if (hitPurpleGold3)
			{
				scoreManager.AddPoints(PurpleGold3Value);
				PlayerPrefs.SetInt("PurpleGold1Value", PlayerPrefs.GetInt("PurpleGold1Value") + PurpleGold3Value);
				PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + PurpleGold3Value);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", PurpleGold3Value), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitPurpleGold3 = false;
			}else if (hitBuzGold1)
			{
				scoreManager.AddPoints(BuzGold1Value);
				PlayerPrefs.SetInt("BuzGold1Value", PlayerPrefs.GetInt("BuzGold1Value") + BuzGold1Value);
				PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + BuzGold1Value);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", BuzGold1Value), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitBuzGold1 = false;
			}else if (hitBuzGold2)
			{
				scoreManager.AddPoints(BuzGold2Value);
				PlayerPrefs.SetInt("BuzGold1Value", PlayerPrefs.GetInt("BuzGold1Value") + BuzGold2Value);
				PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + BuzGold2Value);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", BuzGold2Value), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitBuzGold2 = false;
			}else if (hitBuzGold3)
			{
				scoreManager.AddPoints(BuzGold3Value);
				PlayerPrefs.SetInt("BuzGold1Value", PlayerPrefs.GetInt("BuzGold1Value") + BuzGold3Value);
				PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + BuzGold3Value);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", BuzGold3Value), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitBuzGold3 = false;
			}else if (hitBuzGold4)
			{
				scoreManager.AddPoints(BuzGold4Value);
				PlayerPrefs.SetInt("BuzGold1Value", PlayerPrefs.GetInt("BuzGold1Value") + BuzGold4Value);
				PlayerPrefs.SetInt("GoldValue", PlayerPrefs.GetInt("GoldValue") + BuzGold4Value);
				hitBoot = false;
				FloatingText.Show (String.Format ("+{0}!", BuzGold4Value), "PointStarText", new FromWorldPointTextPositioner (Camera.main, transform.position, 1.5f, 50f));
				Instantiate (Effect, origin.position, origin.rotation);
				gameObject.SetActive(false);
				hitBuzGold4 = false;
			}else if (Barrels) {
				gameObject.SetActive (false);
				Barrels = false;
			}else if (Mayin) {
				gameObject.SetActive (false);
				Mayin = false;
			}else if (hitClock) {
				gameObject.SetActive (false);
				hitClock= false;
				} Destroy (childObject);
			gameObject.SetActive (false);
			// Clearing this lets the next trip catch objects again after a ground hit.
			zemin = false;
			// The button is looked up by tag on every return. If the lookup fails, the exception
			// is caught and logged and the button is not re-enabled.
			fireButton = GameObject.FindGameObjectWithTag("Fire1").GetComponent<Button>();
			// Re-enabling the button lets another shot be fired once the claw has come home.
			fireButton.interactable = true;
				}
			}catch(Exception e){
			// The exception is logged with this component as context, and the rest of the frame's
			// steps are skipped. A fault that persists is logged again every frame.
			Debug.LogException (e, this);
			}
		}
	

	/// <summary>
	/// This sets the outbound destination, which Update approaches at speed. A trigger contact
	/// later overwrites it with the origin position.
	/// </summary>
	public void ClawTarget(Vector3 pos) {
		target = pos;
	}

	/// <summary>
	/// Any collider contact reverses the claw, even one met on the way back while carrying
	/// something, because retracting and target are set before the guard.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		try{
		retracting = true;
		target = origin.position;
		// Pickups happen only when nothing is held yet and the ground has not been touched on this
		// trip.
		if (! childObject && !zemin) {
			// The fish check is a separate if statement. The Zemin check and its else-if chain are
			// still evaluated afterwards, but none of their tags can match a Fish-tagged object.
			if (other.gameObject.CompareTag("Fish")) {
				hitFish = true;
				childObject = other.gameObject;
				// The caught fish must carry a FollowPath component. If it lacks one, the next
				// line throws after hitFish and childObject are already set, and the fish is never
				// parented.
				this.FollowPath = childObject.GetComponent<FollowPath> ();
				FollowPath.enabled = false;
				// Parenting makes the catch travel back with the claw until it is destroyed on
				// return.
				childObject.transform.SetParent(transform);	
			} if (other.gameObject.CompareTag("Zemin")) {
				zemin = true;			
			}else if(other.gameObject.CompareTag("Yildiz"))
			{
				hitYildiz = true;
				childObject = other.gameObject;	
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("Rock"))
			{
				hitRock = true;
				childObject = other.gameObject;	
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("RockLittle"))
			{
					hitRockLittle = true;
					childObject = other.gameObject;	
					other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("Inci"))
			{
				hitInci = true;
				childObject = other.gameObject;	
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("DenizKabugu"))
			{
				hitDenizKabugu = true;
				childObject = other.gameObject;	
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("Boots"))
			{
				hitBoot = true;
				childObject = other.gameObject;	
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("Ahtapot"))
			{
				hitAhtapot = true;
				childObject = other.gameObject;	
				this.FollowPath = childObject.GetComponent<FollowPath> ();
				FollowPath.enabled = false;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("Yengec"))
			{
				hitYengec	= true;
				childObject = other.gameObject;
				this.FollowPath = childObject.GetComponent<FollowPath> ();
				FollowPath.enabled = false;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("DenizAnasi"))
			{
				hitDenizAnasi	= true;
				childObject = other.gameObject;
				this.FollowPath = childObject.GetComponent<FollowPath> ();
				FollowPath.enabled = false;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("GreenGold1"))
			{
				hitGreenGold1= true;
				childObject = other.gameObject;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("GreenGold2"))
			{
				hitGreenGold2= true;
				childObject = other.gameObject;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("OrangeGold1"))
			{
				hitOrangeGold1= true;
				childObject = other.gameObject;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("OrangeGold2"))
			{
				hitOrangeGold2= true;
				childObject = other.gameObject;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("OrangeGold3"))
			{
				hitOrangeGold3= true;
				childObject = other.gameObject;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("OrangeGold4"))
			{
				hitOrangeGold4= true;
				childObject = other.gameObject;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("PurpleGold1"))
			{
				hitPurpleGold1= true;
				childObject = other.gameObject;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("PurpleGold2"))
			{
				hitPurpleGold2= true;
				childObject = other.gameObject;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("PurpleGold3"))
			{
				hitPurpleGold3= true;
				childObject = other.gameObject;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("RedGold1"))
			{
				hitRedGold1= true;
				childObject = other.gameObject;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("RedGold2"))
			{
				hitRedGold2= true;
				childObject = other.gameObject;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("RedGold3"))
			{
				hitRedGold3= true;
				childObject = other.gameObject;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("RedGold4"))
			{
				hitRedGold4= true;
				childObject = other.gameObject;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("BuzGold1"))
			{
				hitBuzGold1= true;
				childObject = other.gameObject;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("BuzGold2"))
			{
				hitBuzGold2= true;
				childObject = other.gameObject;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("BuzGold3"))
			{
				hitBuzGold3= true;
				childObject = other.gameObject;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("BuzGold4"))
			{
				hitBuzGold4= true;
				childObject = other.gameObject;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("PinkGold1"))
			{
				hitPinkGold1= true;
				childObject = other.gameObject;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("PinkGold2"))
			{
				hitPinkGold2= true;
				childObject = other.gameObject;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("PinkGold3"))
			{
				hitPinkGold3= true;
				childObject = other.gameObject;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("PinkGold4"))
			{
				hitPinkGold4= true;
				childObject = other.gameObject;
				other.transform.SetParent(transform);
			}else if(other.gameObject.CompareTag("Mayın"))
			{
				Mayin= true;
				childObject = other.gameObject;
				// A mine is not parented. The claw returns empty, the mine is hidden at once, and
				// ExPoints is applied immediately.
				Instantiate (EffectMayin, childObject.transform.position, childObject.transform.rotation);
				childObject.SetActive (false);
				scoreManager.ExPoints();
			}else if(other.gameObject.CompareTag("BarrelsAds"))
			{
				Barrels= true;
				childObject = other.gameObject;
				Instantiate (EffectMayin, childObject.transform.position, childObject.transform.rotation);
				childObject.SetActive (false);
				// With timeScale at 0, Time.deltaTime is 0, so the claw stays where it is until
				// the time scale is raised again.
				Time.timeScale = 0;
				// AdsRewerded is called after the pause has been set.
				scoreManager.AdsRewerded();
			}else if(other.gameObject.CompareTag("Clock"))
			{
				hitClock = true;
				childObject = other.gameObject;
				// The text appears at the clock's own position. The clock is then hidden, and
				// ClockPlus receives Clock, 10 by default.
				FloatingText.Show (String.Format ("+{0}!", Clock), "PointStarText", new FromWorldPointTextPositioner (Camera.main, childObject.transform.position, 1.5f, 50f));
				childObject.SetActive (false);
				scoreManager.ClockPlus(Clock);
			}
		}
		}catch(Exception e){
		// A failure here, such as a missing FollowPath component, is logged. Any flags and
		// assignments made before the failure remain set.
		Debug.LogException (e, this);
		}
	}
}
