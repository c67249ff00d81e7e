/*
 * A Game Center demo screen. Awake registers two achievement ids, subscribes the result handlers
 * and then calls init, all once per process behind a static flag. OnGUI draws the player's details
 * and a grid of buttons that show leaderboards, report and load scores, issue challenges, and
 * submit or reset achievements. Results come back through the manager's static events and appear
 * in OSXMessage popups.
 */
using UnityEngine;


public class OSXGameCenterExample : MonoBehaviour {
	/// <summary>
	/// Incremented by both report buttons. Only the second leaderboard's report sends it.
	/// </summary>
	int hiScore = 200;


	// all others ids have to be changed by a developer
	private string leaderBoardId = "your.leaderbord1.id.here";
	private string leaderBoardId2 = "your.leaderbord2.id.here";
	
	private string TEST_ACHIEVEMENT_1_ID = "your.achievement.id1.here";
	private string TEST_ACHIEVEMENT_2_ID = "your.achievement.id2.here";

	/// <summary>
	/// Static, so reloading the scene does not register the ids or subscribe the handlers twice.
	/// The handlers stay bound to the first instance that subscribed them.
	/// </summary>
	private static bool IsInited = false;

	void Awake() {
		if(!IsInited) {
			OSXGameCenterManager.registerAchievement(TEST_ACHIEVEMENT_1_ID);
			OSXGameCenterManager.registerAchievement(TEST_ACHIEVEMENT_2_ID);


			OSXGameCenterManager.OnAuthFinished += OnAuthFinished;
			OSXGameCenterManager.OnPlayerScoreLoaded += OnPlayerScoreLoaded;
			OSXGameCenterManager.OnAchievementsProgress += OnAchievementProgress;
			OSXGameCenterManager.OnAchievementsReset += OnAchievementsReset;
			
			// The subscriptions come first, so any event that init raises already has its
			// handlers.
			OSXGameCenterManager.init();

			IsInited = true;
		} 
	}
	
	void OnGUI() {

		if(OSXGameCenterManager.player != null) {

			GUI.Label(new Rect(100, 10, Screen.width, 40), "ID: " + OSXGameCenterManager.player.playerId);
			GUI.Label(new Rect(100, 20, Screen.width, 40), "Name: " + OSXGameCenterManager.player.displayName);
			GUI.Label(new Rect(100, 30, Screen.width, 40), "Alias: " + OSXGameCenterManager.player.alias);
			if(OSXGameCenterManager.player.avatar != null) {
				GUI.DrawTexture(new Rect(10, 10, 75, 75), OSXGameCenterManager.player.avatar);
			}
		}





		// y holds the row and x the column. offsetY steps down by 35 and offsetX steps right by
		// 205, so 200-wide buttons leave a 5-pixel gap between them.
		int y = 100;
		int x = 5;
		int margin = 40;
		int buttonWidth = 200;
		int buttonHeight = 30;
		int offsetY = 35;
		int offsetX = 205;



		GUI.Label(new Rect(x, y, Screen.width, 40), "GameCneter Leaderboards");
		y += margin;
		if(GUI.Button(new Rect(x, y, buttonWidth, buttonHeight), "Show Leaderboards")) {
			OSXGameCenterManager.showLeaderBoards();
		}
		y += offsetY;
		if(GUI.Button(new Rect(x, y, buttonWidth, buttonHeight), "Show Leader Board1")) {
			OSXGameCenterManager.showLeaderBoard(leaderBoardId);
		}
		x += offsetX;
		if (GUI.Button (new Rect (x, y, buttonWidth, buttonHeight), "Report Score LB 1")) {
			hiScore++;
			OSXGameCenterManager.reportScore(9223372036854775000, leaderBoardId);
		}
		x += offsetX;
		if (GUI.Button (new Rect (x, y, buttonWidth, buttonHeight), "Get Score LB 1")) {
			OSXGameCenterManager.loadCurrentPlayerScore(leaderBoardId, GCBoardTimeSpan.ALL_TIME, GCCollectionType.GLOBAL);
		}

		
		x = 5;
		y +=  offsetY;
		 
		if(GUI.Button(new Rect(x, y, buttonWidth, buttonHeight), "Show Leader Board2")) {
			OSXGameCenterManager.showLeaderBoard(leaderBoardId2);
		}

		x += offsetX;
		if(GUI.Button(new Rect(x, y, buttonWidth, buttonHeight), "Show Leader Board2 Today")) {
			OSXGameCenterManager.showLeaderBoard(leaderBoardId2, GCBoardTimeSpan.TODAY);
		}
		
		x += offsetX;
		if(GUI.Button(new Rect(x, y, buttonWidth, buttonHeight), "Report Score LB2")) {
			hiScore++;
			// A subscription is added on each click, and OnScoreSubmited removes it, so each
			// report shows one message.
			OSXGameCenterManager.OnScoreSubmited += OnScoreSubmited;
			OSXGameCenterManager.reportScore(hiScore, leaderBoardId2);
		}

		x += offsetX;
		if (GUI.Button (new Rect (x, y, buttonWidth, buttonHeight), "Get Score LB 2")) {
			OSXGameCenterManager.loadCurrentPlayerScore(leaderBoardId2, GCBoardTimeSpan.ALL_TIME, GCCollectionType.GLOBAL);
		}

		x += offsetX;
		if (GUI.Button (new Rect (x, y, buttonWidth, buttonHeight), "Send Challenge")) {
			OSXGameCenterManager.issueLeaderboardChallenge(leaderBoardId2, "Here is tiny challenge for you");
		}


		// Trace of y: 100 for the heading, then 140, 175 and 210 for the button rows, then +35
		// and +40 gives 285 for the achievements heading and 325 for its row.
		x = 5;
		y += offsetY;
		y += margin;

		
		GUI.Label(new Rect(x, y, Screen.width, 40), "GameCneter Achievements");
		
		y += margin;
		if(GUI.Button(new Rect(x, y, buttonWidth, buttonHeight), "Show Achievements")) {
			OSXGameCenterManager.showAchievements();
		}

		x += offsetX;
		if(GUI.Button(new Rect(x, y, buttonWidth, buttonHeight), "Reset Achievements")) {
			OSXGameCenterManager.resetAchievements();
		}


		x += offsetX;
		if(GUI.Button(new Rect(x, y, buttonWidth, buttonHeight), "Submit Achievements1")) {
			// Adds 2.432 to the locally known progress on each click. For example, a stored
			// progress of 10 submits 12.432.
			OSXGameCenterManager.submitAchievement(OSXGameCenterManager.getAchievementProgress(TEST_ACHIEVEMENT_1_ID) + 2.432f, TEST_ACHIEVEMENT_1_ID);
		}

		x += offsetX;
		if(GUI.Button(new Rect(x, y, buttonWidth, buttonHeight), "Submit Achievements2")) {
			// Always submits the fixed value 88.66, so repeated clicks send the same progress.
			OSXGameCenterManager.submitAchievement(88.66f, TEST_ACHIEVEMENT_2_ID, false);
		}

		x += offsetX;
		if (GUI.Button (new Rect (x, y, buttonWidth, buttonHeight), "Send Challenge")) {
			OSXGameCenterManager.issueAchievementChallenge(TEST_ACHIEVEMENT_1_ID, "Here is tiny challenge for you");
		}



		// Anchored to the bottom-right corner: 205 in from the right and 35 up from the bottom, so
		// the 200x30 button sits 5 pixels in from each edge.
		if (GUI.Button (new Rect (Screen.width - offsetX, Screen.height - offsetY, buttonWidth, buttonHeight), "FriendsLoad examples")) {
		 	// LoadLevel finds the scene by name only if that scene is included in the build
		 	// settings.
		 	Application.LoadLevel("FriendsLoadExamples");
     	}

	}

	void OnAchievementsReset(OSX_Result result) {

		if(result.IsSucceeded) 
			OSXMessage.Create("OnAchievementsReset()", "All  Achievemnts was reseted");
	}

	void OnAchievementProgress(OSX_AcheivmentProgressResult e) {
		if(e.IsSucceeded) {
			AchievementTemplate loadedAchievement = e.info;
			OSXMessage.Create("OnAchievementProgress", loadedAchievement.id + ":  " + loadedAchievement.progress.ToString());
		}
	}

	void OnPlayerScoreLoaded (OSX_PlayerScoreLoadedResult result) {
		
		if(result.IsSucceeded) {
			GCScore score = result.loadedScore;
			OSXMessage.Create("Leader Board " + score.leaderboardId, "Score: " + score.score + "\nRank:" + score.rank);
		}
	}
	
	void OnScoreSubmited(OSX_Result result) {
		// Removes itself before anything else, so the handler that the LB2 button added fires once
		// per report.
		OSXGameCenterManager.OnScoreSubmited -= OnScoreSubmited;
		if(result.IsSucceeded) {
			OSXMessage.Create("OnScoreSubmited", "Score Submited");
		} else {
			OSXMessage.Create("OnScoreSubmited", "Score Submit Failed");
		}
	}

	void OnAuthFinished(OSX_Result res) {
		if(res.IsSucceeded) {
			OSXMessage.Create("Player Authed ", 
                               "ID: " + OSXGameCenterManager.player.playerId + "\n" +
                               "Alias: " + OSXGameCenterManager.player.alias);
		} else {
			OSXMessage.Create("Game Cneter ", "Player auntification failed");
		}
	}
}
