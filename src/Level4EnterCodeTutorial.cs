using UnityEngine;

public class Level4EnterCodeTutorial : MonoBehaviour
{
	public static int steps;
}
