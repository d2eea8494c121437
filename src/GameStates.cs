using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The screens' state machine: each GAME_STATE has one registered draw method, and _currentState
/// is the current one's, which GUIManager.OnGUI calls every GUI frame.
/// </summary>
public static class GameStates {

	public static GAME_STATE currentState;
	public static GAME_STATE previousState;
	public static CurrentState _currentState;
	static Dictionary<GAME_STATE, CurrentState> states = new Dictionary<GAME_STATE, CurrentState>();

	public static void RegisterStates (GAME_STATE state, CurrentState method) {
		states[state] = method;
	}

	public static void SetCurrent_State_TO (GAME_STATE state) {
		previousState = currentState;
		currentState = state;
		_currentState = states[state];
	}
}
