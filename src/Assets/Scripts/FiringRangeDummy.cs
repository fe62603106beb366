using System;
using UnityEngine;

public class FiringRangeDummy : MonoBehaviour
{
	public static event Action OnDummyHit = delegate
	{
	};

	public void Hit()
	{
		OnDummyHit();
	}
}
