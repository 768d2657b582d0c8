/*
 * Lists the movement states a character can be in, from idle through walking, trotting and running
 * to jumping.
 */
using UnityEngine;

public enum CharacterState
{
	Idle,
	Walking,
	Trotting,
	Running,
	Jumping
}
