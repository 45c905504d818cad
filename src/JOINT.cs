/// <summary>
/// Drives the hinge motor toward the angle targetpos, setting its speed from the distance still to
/// go, and sets DATA.koswitch to 10 on every physics step while touching an object named CANVAS.
/// </summary>
[System.Serializable]
public class JOINT : UnityEngine.MonoBehaviour
{
	public float force;
	public int targetpos;
	public JOINT()
	{
		force = 100f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		UnityEngine.JointMotor motor = hingeJoint.motor;
		motor.force = force;
		hingeJoint.motor = motor;
		motor = hingeJoint.motor;
		// For example targetpos 30, angle 10 and force 100 give a target velocity of 2000, which
		// falls to zero as the angle reaches its target.
		motor.targetVelocity = (targetpos - hingeJoint.angle) * force;
		hingeJoint.motor = motor;
	}

	public virtual void OnCollisionStay(UnityEngine.Collision collision)
	{
		if (collision.collider.gameObject.name == ("CANVAS"))
		{
			(( DATA ) UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).koswitch = 10;
		}
	}

	public virtual void Main()
	{
	}
}
