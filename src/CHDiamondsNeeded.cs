/*
 * Holds static diamond counts for each power, shared across scripts; Start and Update do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class CHDiamondsNeeded : MonoBehaviour 
{
	public static int d_AddBalls;
	public static int d_SlowTime;
	public static int d_StickyTrap;
	public static int d_TimeBomb;
	public static int d_TurretRay;

	public virtual void Start () 
	{
	
	}

	public virtual void Update () 
	{
	
	}
}
