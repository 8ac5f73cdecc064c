using UnityEngine;

public class ActionsObjects : MonoBehaviour
{
}
