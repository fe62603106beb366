using UnityEngine;

public class SquadSwitcher : MonoBehaviour
{
	private MouseLook mouseLook;

	private PlayerScript player;

	private float[] memberHealth = new float[4];

	private int currentMember;

	private void Start()
	{
		mouseLook = FindObjectOfType<MouseLook>();
		player = FindObjectOfType<PlayerScript>();
		for (int i = 0; i < memberHealth.Length; i++)
		{
			memberHealth[i] = SquadMembersStats.getInstance().getSquadMembersHealth((SquadMembersStats.SquadMember)i);
		}
	}

	public void ToggleToSquadMember1()
	{
		toggleTo(SquadMembersStats.SquadMember.Member1);
	}

	public void ToggleToSquadMember2()
	{
		toggleTo(SquadMembersStats.SquadMember.Member2);
	}

	public void ToggleToSquadMember3()
	{
		toggleTo(SquadMembersStats.SquadMember.Member3);
	}

	public void ToggleToSquadMember4()
	{
		toggleTo(SquadMembersStats.SquadMember.Member4);
	}

	private void toggleTo(SquadMembersStats.SquadMember member)
	{
		memberHealth[currentMember] = player.playerCurrentHealth;
		currentMember = (int)member;
		mouseLook.updateGunAndSquadMember(member, memberHealth[currentMember]);
		GameObject.FindGameObjectWithTag("Hud").GetComponent<HudScript>().updateHealthBar();
		Debug.Log("Squad member " + (currentMember + 1) + ": gun " + SquadMembersStats.getInstance().getSelectedGun(member) + ", health " + player.playerCurrentHealth + "/" + player.MaxHealth);
	}
}
