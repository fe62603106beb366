public class SquadMembersStats
{
	public enum SquadMember
	{
		Member1 = 0,
		Member2 = 1,
		Member3 = 2,
		Member4 = 3
	}

	private static SquadMembersStats instance;

	private float[] health = new float[4] { 100f, 120f, 90f, 150f };

	private int[] selectedGun = new int[4] { 1, 4, 8, 12 };

	private float[] accuracy = new float[4] { 1f, 0.9f, 1.1f, 1f };

	private float[] maxFOV = new float[4] { 40f, 45f, 35f, 50f };

	public static SquadMembersStats getInstance()
	{
		if (instance == null)
		{
			instance = new SquadMembersStats();
		}
		return instance;
	}

	public float getSquadMembersHealth(SquadMember member)
	{
		return health[(int)member];
	}

	public int getSelectedGun(SquadMember member)
	{
		return selectedGun[(int)member];
	}

	public float getSquadMembersAccuracy(SquadMember member)
	{
		return accuracy[(int)member];
	}

	public float getSquadMembersMaxFOV(SquadMember member)
	{
		return maxFOV[(int)member];
	}
}
