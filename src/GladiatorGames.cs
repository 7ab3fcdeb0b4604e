/*
 * Runs a console duel between two gladiators: Main prints the class menu, reads a class for the
 * player and then one for the computer, trades blows until one side's health reaches zero, and
 * prints the result. Both Gladiator objects are static fields shared by every step, so each must
 * be built before BattleCycle runs.
 */
using System;

class CFrontEnd{
	public static Gladiator player =new Gladiator();
	public static Gladiator computer =new Gladiator();

	public static void Main(){
		Initialize();
		CreatePlayer();
		CreateComputer();
		BattleCycle();
		Outcome();

	}
	public static void Initialize(){
		Console.WriteLine("Gladiator Games");
		Console.WriteLine("Ver 0.2");
		Console.WriteLine("Please Select Your Gladiator");
		Console.WriteLine("1 - Secutor");
		Console.WriteLine("2 - Retiarus");
		Console.WriteLine("3 - Thracian");
		Console.WriteLine("4 - Murmillo");
		Console.WriteLine("5 - Dimachaeri");
		Console.WriteLine("6 - Samnite");
		Console.WriteLine();
		Console.WriteLine();
	}
	public static void CreatePlayer(){
		Console.WriteLine("Please select your fighter");
		// int.Parse throws on non-numeric text; only out-of-range numbers are asked for again, by
		// recursion.
		int selection = int.Parse(Console.ReadLine());
		if(selection > 0 && selection <7){
			// The enum starts at 1, so the typed number casts straight to a class; entering 3
			// gives Thracian.
			player.BuildPlayer((Gladiator.gladiatorType)selection);
		}
		else{
			Console.WriteLine("Please enter a number between 1 and 6");
			CreatePlayer();
		}
	}
	public static void CreateComputer(){
		Console.WriteLine("Please select your fighter");
		// The computer's class is also typed in at the console rather than chosen by the program.
		int selection = int.Parse(Console.ReadLine());
		if(selection > 0 && selection <7){
			computer.BuildPlayer((Gladiator.gladiatorType)selection);
		}
		else{
			Console.WriteLine("Please enter a number between 1 and 6");
			CreateComputer();
		}
	}
	public static void BattleCycle(){
		// The player strikes first, but the computer still strikes back in the same round even if
		// that blow brought its health to zero.
		while(computer.health > 0 && player.health>0){
			computer.TakeHit(player.Attack());
			player.TakeHit(computer.Attack());
			Console.WriteLine("Battle Health Update");
			Console.WriteLine("Player = {0}",player.health);
			Console.WriteLine("Computer = {0}",computer.health);
		}
	}
	public static void Outcome(){
		// If both reach zero in one round, the player check runs first and reports death.
		if(player.health <=0) Console.WriteLine("Your gladiator has died");
		else if(computer.health <=0) Console.WriteLine("The have succeeded in killing your opponent");
		
	}

}

class Gladiator{
	

	/// <summary>
	/// One static generator serves every gladiator, so both fighters draw from a single sequence.
	/// </summary>
	private static Random attackRandom = new Random();
	private int armorValue;
	private int attackValue;
	private gladiatorType type;

	public enum gladiatorType{
		Secutor=1,
		Retiarus,
		Thracian,
		Murmillo,
		Dimachaeri,
		Samnite
	}
	public int health =100;


	public int Attack(){
		// Next returns 0 up to attackValue minus one, so a Secutor (8) hits for at most 7.
		return attackRandom.Next(attackValue);
	}
	public void TakeHit(int damage){
		// Only the part of a blow above armour counts. A Retiarus roll of 13 against armour 4
		// costs 9 health; a roll at or below armour does nothing.
		if(damage>armorValue){
			health-=  damage - armorValue;
			if(health < 0) health = 0;
		}
	}
	/// <summary>
	/// A value matching no branch leaves attack and armour at 0, making every Attack return 0.
	/// </summary>
	public void BuildPlayer(gladiatorType incomingType){
		if(incomingType == gladiatorType.Secutor){
			attackValue = 8;
			armorValue = 4;
			type = gladiatorType.Secutor;

		}

		else if(incomingType == gladiatorType.Retiarus){
			attackValue = 14;
			armorValue = 8;
			type = gladiatorType.Retiarus;

		}
		else if(incomingType ==gladiatorType.Thracian){
			attackValue = 7;
			armorValue = 4;
			type =gladiatorType.Thracian;
			
		}
		else if(incomingType == gladiatorType.Murmillo){
			attackValue = 6;
			armorValue= 4;
			type = gladiatorType.Murmillo;
			
		}
		else if (incomingType == gladiatorType.Dimachaeri){
			attackValue = 6;
			armorValue = 4;
			type = gladiatorType.Dimachaeri;

		}
		else if(incomingType == gladiatorType.Samnite){
			attackValue =8;
			armorValue = 4;
			type = gladiatorType.Samnite;
		}
	}



}
