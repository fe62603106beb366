/*
 * Places the player at a mission start point and starts play, then reacts to level-complete and
 * continue events. On Start it publishes lvlData as the current level data, moves and rotates the
 * player to the start transform chosen for the mission type, and starts the player and enemy
 * spawning. Completing a level hides guns, saves the level number, disables player control and
 * shows the HUD's completion view. Pressing continue re-enables control.
 */
using UnityEngine;

public class LevelSwitchHandler : MonoBehaviour
{
		public PlayerScript player;
		public HudScript hud;
		public Transform[] SADstartingPos;
		public Transform[] PABstartingPos;
		public EnemySpawnManager  levelSpawnManager;
		public LevelData  lvlData;

		private int posNumber;
		private Transform currentStartPos;

		/// <summary>
		/// The two static events are subscribed here and removed in OnDisable, so a disabled or
		/// destroyed handler is no longer called when they fire.
		/// </summary>
		void OnEnable ()
		{
				if (LMC.isTestMode) {
				}
				EnemySpawnManager.OnLevelCompleted += OnLevelComplete;
				LevelCompleteFailScript.OnContinuePressed += onContinuePressed;

		}
		void OnDisable ()
		{
				EnemySpawnManager.OnLevelCompleted -= OnLevelComplete;
				LevelCompleteFailScript.OnContinuePressed -= onContinuePressed;

		}

		void Start ()
		{
				// This must come before setStartingPosition, because that method switches on
				// LMC.currentLevelData.missionType.
				LMC.currentLevelData = lvlData;
				setStartingPosition ();
				startMovement ();
		}

		/// <summary>
		/// The index stored in lvlData for the mission type selects one element of the matching
		/// array. For any other mission type nothing is copied and currentStartPos keeps its
		/// previous value.
		/// </summary>
		public void setStartingPosition ()
		{
				switch (LMC.currentLevelData.missionType) {
				case LevelData.MissionType.StandAndDeliver:
						posNumber = lvlData.SADLevelPosition;
						currentStartPos = SADstartingPos [posNumber];
						player.transform.position = currentStartPos.transform.position;
						player.transform.eulerAngles = currentStartPos.transform.eulerAngles;
						break;
				
				case LevelData.MissionType.PointAtoB:
						posNumber = lvlData.PABLevelPosition;
						currentStartPos = PABstartingPos [posNumber];
						player.transform.position = currentStartPos.transform.position;
						player.transform.eulerAngles = currentStartPos.transform.eulerAngles;
						break;
				}
		}

		public void startMovement ()
		{
				player.directStart (currentStartPos.transform.position);
				levelSpawnManager.startSpawning ();
		}
		
		void Update ()
		{
		}
		
		/// <summary>
		/// Player control is disabled here, and onContinuePressed is what turns it back on.
		/// </summary>
		public void OnLevelComplete ()
		{
				player.hideGuns ();
				PreferenceManager.setLevelNumber (Constants.Selected_Level);
				player.controlScript.enabled = false;
				hud.lvlComplete ();
		}

		public void onContinuePressed ()
		{
				Constants.reset ();
				// Hides the start marker that setStartingPosition chose for this level.
				currentStartPos.gameObject.SetActive (false);
				player.controlScript.enabled = true;
		}
}
