/// <summary>
/// Names four AI behaviour states, valued zero through three.
/// </summary>
public enum AIState
{
	Idle = 0,
	Patrol = 1,
	Attacking = 2,
	TurnPosition = 3,
}
