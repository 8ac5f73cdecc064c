using UnityEngine;

/// <summary>
/// Moves its object to one of the given positions.
/// </summary>
public class AnimateTweenUsingPositionArray : MonoBehaviour
{
	public GameObject[] positions;

	public void MoveToPostion (int index, bool isLocal, float time)
	{
		Transform to = positions [index].transform;
		LeanTween.move (gameObject, isLocal ? to.localPosition : to.position, time);
	}
}
