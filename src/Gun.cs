using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Swings the rod back and forth about z until the Fire1 button sends its claw out along the swing.
/// Claw calls CollectedObject when the claw is back, which lets the rod swing and fire again.
/// </summary>
public class Gun : MonoBehaviour {

    public Claw claw;
    public float swingSpeed = 60f;
    public float maxAngle = 70f;
    // Far enough to meet the level's walls and ground; the claw only turns back on a touch.
    public float reach = 20f;

    float angle;
    int direction = 1;
    bool firing;
    Button fireButton;

    void Awake()
    {
        // Claw.origin is not serialized: the rope starts, and the claw comes back, here.
        claw.origin = transform;
        claw.gameObject.SetActive(false);
    }

    void Start()
    {
        fireButton = GameObject.FindGameObjectWithTag("Fire1").GetComponent<Button>();
        fireButton.onClick.AddListener(() => { Fire(); });
    }

    void Update()
    {
        if (firing)
        {
            return;
        }

        angle += direction * swingSpeed * Time.deltaTime;
        if (angle >= maxAngle)
        {
            direction = -1;
        }
        else if (angle <= -maxAngle)
        {
            direction = 1;
        }
        transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
    }

    void Fire()
    {
        firing = true;
        fireButton.interactable = false;
        claw.gameObject.SetActive(true);
        claw.transform.position = transform.position;
        claw.ClawTarget(transform.position + transform.rotation * Vector3.down * reach);
    }

    public void CollectedObject()
    {
        firing = false;
    }
}
