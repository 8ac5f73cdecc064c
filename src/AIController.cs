using UnityEngine;

public class AIController : MonoBehaviour
{
	public float runThreshold;
}
