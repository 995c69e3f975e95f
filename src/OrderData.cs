/*
 * Serializable order state whose OrderTime property builds a new MachineGame.OrderTime from
 * startTime on every read.
 */
using System;

[Serializable]
public class OrderData
{
	public double startTime;

	public OrderEnum state;

	public int hasAdCount;

	public float queueRat;

	public bool isLevel;

	public float hasTime;

	public MachineGame.OrderTime OrderTime
	{
		get { return new MachineGame.OrderTime { SecTime = startTime }; }
	}
}
