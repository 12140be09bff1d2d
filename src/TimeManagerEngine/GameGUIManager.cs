/*
 * Runs the in-level GUI: on start it fades the scene in from black and opens the start panel, and
 * it slides the game panels in before showing the start message. When the task manager reports
 * that all tasks are done, it records stars, unlocks the next level, saves, waits for effects and
 * opens the finish panel. Leaving the level hides all windows, fades to black, then reloads the
 * current scene or sets Player's NextScene and loads "Loader". The tutorial button label tracks
 * Player's tutorial flag through an event subscribed while enabled.
 */
using UnityEngine;
using System.Collections;

namespace TimeManagerEngine
{
	public class GameGUIManager : wqLocalSingletonBehaviour<GameGUIManager>
	{
		public wqWindowManager windowManager;
		[SerializeField]
		Animation bottomPanelAnim;
		[SerializeField]
		Animation resourcesPanelAnim;
		[SerializeField]
		Animation timerPanelAnim;
		[SerializeField]
		tk2dSprite shadowScene;
		[SerializeField]
		private GameObject uiBlocker;
		[SerializeField]
		private GameObject changeTutorialEnabledButton;
		[SerializeField]
		private tk2dTextMesh changeTutorialEnabledLabel;

		// Use this for initialization
		void Start()
		{	
			// FinishLevel removes this handler itself, so the completion sequence runs at most
			// once per subscription.
			TaskManager.Instance.event_tasksCompleted += FinishLevel;
			StartCoroutine(IE_FadeIn());
		}

		void OnEnable()
		{
			// Refreshing before subscribing makes the label correct even if the flag changed while
			// this object was disabled.
			UpdateChangeTutorialButton();
			Player.I.event_tutorial_enabled_changed += UpdateChangeTutorialButton;
		}

		void OnDisable()
		{
			Player.I.event_tutorial_enabled_changed -= UpdateChangeTutorialButton;
		}

		void UpdateChangeTutorialButton()
		{
			changeTutorialEnabledLabel.text = Player.I.TutorialEnabled ? LocalizationManager.GetLocalizedString("game_btn_disable_tutorial") : LocalizationManager.GetLocalizedString("game_btn_enable_tutorial");

			changeTutorialEnabledButton.SetActive(TutorialsManager.I.HasImplementationForLevel(Player.I.CurrentLevel));
		}

		public void OpenPausePanel()
		{
			windowManager.ShowWnd("PausePanel", true, false, true);

			// The game time scale is zeroed so gameplay stops while the pause panel is open.
			AppTimer.Instance.gameTimeScale = 0f;
		}

		public void OpenFinishPanel()
		{
			windowManager.ShowWnd("FinishPanel", true, false, true);

			AppTimer.Instance.gameTimeScale = 0f;
		}

		public void MoveToGame(bool isRestart = true)
		{
			windowManager.HideAll(true);
		
			// The mode passed to IE_FadeOut picks the destination: 0 is replay or next (isRestart
			// decides), 1 is the meta map, and any other value is the main menu.
			StartCoroutine(IE_FadeOut(0, isRestart));
		}

		public void MoveToMetaMap()
		{
			windowManager.HideAll(true);
		
			StartCoroutine(IE_FadeOut(1, true));
		}

		public void MoveToMainMenu()
		{
			windowManager.HideAll(true);
		
			StartCoroutine(IE_FadeOut(2, true));
		}

		public void ShowGamePanel()
		{
			StartCoroutine(IE_ShowingGamePanels());
		}

		public void FinishLevel()
		{
			TaskManager.Instance.event_tasksCompleted -= FinishLevel;
			// levelStars is indexed by CurrentLevel - 1, so level numbers start at 1, and Max
			// keeps the best result: stored 2 and earned 1 keeps 2.
			Player.Instance.levelStars[Player.Instance.CurrentLevel - 1] = Mathf.Max(Player.Instance.levelStars[Player.Instance.CurrentLevel - 1],
				Player.Instance.currStarsAmount);
			// The unlock never lowers progress: finishing level 3 with MaxAvailableLevel 7 keeps
			// 7, while with 3 it becomes 4.
			Player.Instance.MaxAvailableLevel = Mathf.Max(Player.Instance.MaxAvailableLevel, Player.Instance.CurrentLevel + 1);
			Player.Instance.Save();

			AudioManager.I.PlaySound(AudioClipId.sound_mission_completed, 3f);
			AppTimer.Instance.gameTimeScale = 0f;
			// The blocker is switched on here and not switched off anywhere in this sequence, so
			// input stays blocked through the finish panel.
			UIBlockerSetActive(true);
			changeTutorialEnabledButton.SetActive(false);
			StartCoroutine(IE_FinishLevel());
		}

		IEnumerator IE_ShowingGamePanels()
		{
			bottomPanelAnim.Play("bottom_panel_show");
			resourcesPanelAnim.Play("resource_panel_show");
			timerPanelAnim.Play("timer_panel_show");
			
			// Input is blocked for the 0.9 s the show animations take, then released once the
			// start message is up.
			UIBlockerSetActive(true);
			yield return new WaitForSeconds(0.9f);
			GameGUIManager.Instance.windowManager.ShowWnd("StartMessage", true, false, false);
			UIBlockerSetActive(false);
		}

		public void UIBlockerSetActive(bool val)
		{
			uiBlocker.SetActive(val);
		}
		
		IEnumerator IE_FinishLevel()
		{
			// The check is polled every 0.1 s until the effect manager allows the finish effect.
			while (!EffectManager.I.CanFinishLevel())
				yield return new WaitForSeconds(0.1f);
			EffectBase eff = EffectManager.I.CreateEffect(EffectType.kEffect_LevelFinish, true);
			AudioManager.I.PlaySound(AudioClipId.sound_firework, 1f);
			while (eff.IsPlaying)
			{
				yield return 0;
			}

			OpenFinishPanel();
		}
		
		IEnumerator IE_FadeIn()
		{
			Color col = new Color(0f, 0f, 0f, 1f);
			shadowScene.color = col;
			shadowScene.gameObject.SetActive(true);

			while (col.a > 0f)
			{
				shadowScene.color = col;
				// Alpha drops 1.5 per second, so the fade-in lasts about 0.67 s.
				col.a = Mathf.Max(0f, col.a - 1.5f * Time.deltaTime);

				yield return 0;
			}
		
			shadowScene.gameObject.SetActive(false);
		
			windowManager.ShowWnd("StartPanel", true, false, true);
		}

		IEnumerator IE_FadeOut(int mode, bool isRestart = true)
		{
			// The level is read before the fade so the comic check below uses the level being
			// left.
			int currLevel = Player.I.CurrentLevel;
		
			Color col = new Color(0f, 0f, 0f, 0f);
			shadowScene.gameObject.SetActive(true);
		
			bottomPanelAnim.Play("bottom_panel_hide");
			resourcesPanelAnim.Play("resource_panel_hide");
			timerPanelAnim.Play("timer_panel_hide");

			while (col.a < 1f)
			{
				shadowScene.color = col;
				// Alpha rises 2 per second, so the fade-out lasts about 0.5 s.
				col.a = Mathf.Min(1f, col.a + 2f * Time.deltaTime);
			
				yield return 0;
			}
		
			if (mode == 0)
			{
				if (isRestart)
				{
					// A restart reloads the current scene directly, without going through Loader
					// or saving.
					Application.LoadLevel(Application.loadedLevel);
					yield break;
				}
				else
				{
					Player.I.NextScene = "MetaMap";
				
					// Only the first matching comic is chosen, and its flag is set to 1 so it
					// plays once. For example, leaving level 24 with comicsShowed[2] at 0 sends
					// the player to Comics03.
					if (!isRestart && Player.I.comicsShowed[1] == 0 && currLevel == 13)
					{
						Player.I.NextScene = "Comics02";
						Player.I.comicsShowed[1] = 1;
					}
					else if (!isRestart && Player.I.comicsShowed[2] == 0 && currLevel == 24)
					{
						Player.I.NextScene = "Comics03";
						Player.I.comicsShowed[2] = 1;
					}
					else if (!isRestart && Player.I.comicsShowed[3] == 0 && currLevel == 25)
					{
						Player.I.NextScene = "Comics04";
						Player.I.comicsShowed[3] = 1;
					}
					else if (!isRestart && Player.I.comicsShowed[4] == 0 && currLevel == 31)
					{
						Player.I.NextScene = "Comics05";
						Player.I.comicsShowed[4] = 1;
					}
					else if (!isRestart && Player.I.comicsShowed[6] == 0 && currLevel == 49)
					{
						Player.I.NextScene = "Comics07";
						Player.I.comicsShowed[6] = 1;
					}

					Player.I.Save();
				}
			}
			else if (mode == 1)
			{
				// Unlike the mode 0 branch, this branch and the main menu branch do not call Save.
				Player.I.NextScene = "MetaMap";
			}
			else
			{
				Player.I.NextScene = "MainMenu";
			}		
			Application.LoadLevel("Loader");
		}

		void OnChangeTutorialEnabledButton_clicked()
		{
			// The Yes handler flips the tutorial flag and closes the confirm panel. The handlers
			// and texts are stored before the panel opens.
			GUIPanelsParams.OnConfirmYes = delegate() {
				Player.I.TutorialEnabled = !Player.I.TutorialEnabled;
				windowManager.HideWnd("ConfirmPanel", true, false);
			};
			GUIPanelsParams.OnConfirmNo = delegate() {
				windowManager.HideWnd("ConfirmPanel", true, false);
			};
			if (Player.I.TutorialEnabled)
			{
				GUIPanelsParams.confirmTitle = LocalizationManager.GetLocalizedString("tutorial_txt_disable_tutorial");
				GUIPanelsParams.confirmBody = LocalizationManager.GetLocalizedString("tutorial_dlg_disable_tutorial");
			} 
			else
			{
				GUIPanelsParams.confirmTitle = LocalizationManager.GetLocalizedString("tutorial_txt_enable_tutorial");
				GUIPanelsParams.confirmBody = LocalizationManager.GetLocalizedString("tutorial_dlg_enable_tutorial");
			}

			windowManager.ChangeWndTo("ConfirmPanel", true, true, true);
		}
	}
}
