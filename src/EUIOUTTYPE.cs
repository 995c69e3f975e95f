/*
 * Two UI out types: Destroy, valued 0, and Hide, valued 1.
 */
using DG.Tweening;

public enum EUIOUTTYPE
{
	Destroy = 0,
	Hide = 1
}
