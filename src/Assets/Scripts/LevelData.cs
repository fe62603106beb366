using UnityEngine;

public class LevelData : MonoBehaviour
{
	public enum MissionType
	{
		StandAndDeliver,
		PointAtoB
	}

	public MissionType missionType;
	public int SADLevelPosition;
	public int PABLevelPosition;
	public int[] enemyCount;
}
