/*
 * Turns three checkbox callbacks into one choice value, 1, 2 or 3 for A, B or C, and prints it
 * after each change. Each handler sets choice to 0 when its box is cleared, whatever the others
 * hold. So selecting B and then clearing A leaves choice at 0.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class testCheckboxes : MonoBehaviour
{
	public int choice;
	public bool isSelected;
	
	public virtual void OnChoiceA(object isSelected)
	{
		if (RuntimeServices.ToBool(isSelected))
		{
			choice = 1;
		}
		else
		{
			choice = 0;
		}
		PrintChoice();
	}
	
	public virtual void OnChoiceB(object isSelected)
	{
		if (RuntimeServices.ToBool(isSelected))
		{
			choice = 2;
		}
		else
		{
			choice = 0;
		}
		PrintChoice();
	}
	
	public virtual void OnChoiceC(object isSelected)
	{
		if (RuntimeServices.ToBool(isSelected))
		{
			choice = 3;
		}
		else
		{
			choice = 0;
		}
		PrintChoice();
	}
	
	public virtual void PrintChoice()
	{
		print("The choice is now " + choice);
	}
	
	public virtual void Main()
	{
	}
}
