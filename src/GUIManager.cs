/*
 * Handles the Escape key and draws the game's GUI. Update toggles an exit popup on the main menu,
 * showing an interstitial when it opens, and publishes a back-key flag. OnGUI draws the current
 * game state's screen, disabled while the popup is up, then the popup itself on top.
 */
#region
using UnityEngine;

#endregion

public class GUIManager : MonoBehaviour
{
  #region PRIVATE_MEMBER_VARIABLES

  bool exitpopupflag = false;

  #endregion

  void Start()
  {
  }

  void PopUp_Exit()
  {
    gui.DrawTexture(0f, 0f, BasicResolution.customWidth, BasicResolution.customHeight, IMAGE_TYPE.TEX_BLACK);

    gui.DrawTexture(0f, 0f, BasicResolution.customWidth, BasicResolution.customHeight,
      IMAGE_TYPE.TEX_BLACK);

    gui.DrawTexture(0f, 0f, BasicResolution.customWidth, BasicResolution.customHeight,
      IMAGE_TYPE.TEXT_PAUSE_POPUP);

    gui.DrawTexture(224f, 167, 501f, 188f, IMAGE_TYPE.TEXT_EXITPOPUP);

    if (gui.Button(538f, 372f, 152f, 59f, IMAGE_TYPE.BTN_YES_NORMAL, IMAGE_TYPE.BTN_YES_ACTIVE, false, null,
      string.Empty, true))
    {
      Application.Quit();
    }

    if (gui.Button(266f, 372f, 152f, 59f, IMAGE_TYPE.BTN_NO_NORMAL, IMAGE_TYPE.BTN_NO_ACTIVE, false, null, string.Empty,
      true))
    {
      // Closes the popup and returns control to the screen beneath.
      exitpopupflag = false;
    }

    gui.DrawTexture(802f, 420.82f, 159f, 96f, IMAGE_TYPE.TEXT_SMALLLOGO);
  }

  void Update()
  {
    if (Input.GetKeyDown(KeyCode.Escape))
    {
      if (GameStates.currentState == GAME_STATE.MAIN_MENU)
      {
        if (!exitpopupflag)
        {
          IronSourceIntegration.SharedInstance.ShowInterstitialButtonClicked();
          exitpopupflag = true;
        }
        else
        {
          exitpopupflag = false;
        }
      }

      // True only on frames where Escape went down and false on all others, so readers see a
      // one-frame press in every game state.
      GameManager.SharedInstance.isBackKeyPressed = true;
    }
    else
    {
      GameManager.SharedInstance.isBackKeyPressed = false;
    }
  }

  void OnGUI()
  {
    gui.setGUIScale();

    if (exitpopupflag == true)
    {
      // Disabling the GUI before the state's screen draws stops its buttons from reacting while
      // the popup covers them.
      GUI.enabled = false;
    }

    if (GameStates._currentState != null)
    {
      GameStates._currentState();
    }

    if (exitpopupflag == true)
    {
      // Re-enabled before the popup draws, so its Yes and No buttons still respond.
      GUI.enabled = true;
      PopUp_Exit();
    }
  }
}
