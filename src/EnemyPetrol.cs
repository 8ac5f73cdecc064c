using UnityEngine;

public class EnemyPetrol : MonoBehaviour
{
}
