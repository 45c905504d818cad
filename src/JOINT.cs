[System.Serializable]
public class JOINT : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Serves as both the motor's force cap and the gain on angle error.
	/// </summary>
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
		{
			float temp_Yield1 = force;
			UnityEngine.JointMotor temp_Yield2 = hingeJoint.motor;
			float temp_Yield3 = temp_Yield1;
			temp_Yield2.force = temp_Yield3;
			hingeJoint.motor = temp_Yield2;
		}
		{
			// Proportional drive: target 30, angle 20, force 100 gives a target velocity of 1000.
			float temp_Yield4 = (targetpos - hingeJoint.angle) * force;
			UnityEngine.JointMotor temp_Yield5 = hingeJoint.motor;
			float temp_Yield6 = temp_Yield4;
			temp_Yield5.targetVelocity = temp_Yield6;
			hingeJoint.motor = temp_Yield5;
		}
	}

	public virtual void OnCollisionStay(UnityEngine.Collision collision)
	{
		// Touching CANVAS with any jointed part sets koswitch to 10, refreshed on each frame of
		// contact.
		if ((( UnityEngine.Object ) collision.collider.gameObject).name == ("CANVAS"))
		{
			(( DATA ) UnityEngine.GameObject.Find("DATA").GetComponent(typeof(DATA))).koswitch = 10;
		}
	}

	public virtual void Main()
	{
	}
}
