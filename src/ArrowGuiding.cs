using UnityEngine;

public class ArrowGuiding : MonoBehaviour
{
	public static GameObject[] cam;
}
