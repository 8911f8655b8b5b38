/*
 * Empty game state that has only a parameterless constructor.
 */
using UnityEngine;

public class TestState : DNGameState {

	public TestState(){}
	
	
}
