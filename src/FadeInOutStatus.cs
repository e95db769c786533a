/// <summary>
/// Names seven fade modes, four tied to a collision, valued zero to six.
/// </summary>
public enum FadeInOutStatus
{
	In = 0,
	Out = 1,
	InOut = 2,
	In_OutAfterCollision = 3,
	InAfterCollision = 4,
	OutAfterCollision = 5,
	InOutAfterCollision = 6,
}
