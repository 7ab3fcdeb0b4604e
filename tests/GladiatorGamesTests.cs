/*
 * Runs the console gladiator game end to end by swapping Console input and output, resetting the
 * static player and computer fighters and calling the front end's Main, then checks the printed
 * lines. Other tests call a fighter's hit, attack and outcome logic directly.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// One class, so that the tests that swap Console and the static fighters never run in parallel.
public class GladiatorGamesTests{
	const string died = "Your gladiator has died";
	const string killed = "The have succeeded in killing your opponent";

	/// <summary>
	/// New fighters are set before each run so health left over from an earlier test cannot change
	/// the outcome.
	/// </summary>
	static string[] Play(string input){
		CFrontEnd.player = new Gladiator();
		CFrontEnd.computer = new Gladiator();
		var output = new StringWriter();
		Console.SetIn(new StringReader(input));
		Console.SetOut(output);
		CFrontEnd.Main();
		return output.ToString().Split(Environment.NewLine);
	}

	static void AssertOneFittingOutcome(string[] lines){
		Assert.Contains("Battle Health Update", lines);
		Assert.Equal(1, lines.Count(l => l == died || l == killed));
		// The expected message follows the player's final health: zero gives the died line,
		// anything else the killed line.
		Assert.Contains(CFrontEnd.player.health == 0 ? died : killed, lines);
	}

	[Fact]
	public void WholeGameShowsMenuFightsAndEndsWithTheFittingOutcome(){
		string[] lines = Play("3\n6\n");
		Assert.Equal(new[]{"Gladiator Games", "Ver 0.2", "Please Select Your Gladiator", "1 - Secutor", "2 - Retiarus", "3 - Thracian", "4 - Murmillo", "5 - Dimachaeri", "6 - Samnite"}, lines.Take(9));
		Assert.Equal(2, lines.Count(l => l == "Please select your fighter"));
		AssertOneFittingOutcome(lines);
	}

	[Fact]
	public void OutOfRangeChoicesAreAskedAgain(){
		// 0, 7 and 9 are rejected, giving three range messages; 2 and 4 are accepted.
		string[] lines = Play("0\n7\n2\n9\n4\n");
		Assert.Equal(3, lines.Count(l => l == "Please enter a number between 1 and 6"));
		AssertOneFittingOutcome(lines);
	}

	[Fact]
	public void BlowsCostOnlyWhatIsAboveArmourAndHealthStopsAtZero(){
		var secutor = new Gladiator();
		secutor.BuildPlayer(Gladiator.gladiatorType.Secutor);
		// By these numbers Secutor's armour is 4 (13 lost 9) and Retiarus's is 8 (13 lost 5).
		secutor.TakeHit(4);
		Assert.Equal(100, secutor.health);
		secutor.TakeHit(13);
		Assert.Equal(91, secutor.health);
		var retiarus = new Gladiator();
		retiarus.BuildPlayer(Gladiator.gladiatorType.Retiarus);
		retiarus.TakeHit(8);
		Assert.Equal(100, retiarus.health);
		retiarus.TakeHit(13);
		Assert.Equal(95, retiarus.health);
		// A 200 blow ends at 0, not below.
		retiarus.TakeHit(200);
		Assert.Equal(0, retiarus.health);
		for(int i = 0; i < 200; i++){
			Assert.InRange(secutor.Attack(), 0, 7);
		}
	}

	[Fact]
	public void OutcomeReportsThePlayersDeathFirst(){
		var output = new StringWriter();
		Console.SetOut(output);
		// Both fighters are dead here, yet only the died line is expected.
		CFrontEnd.player = new Gladiator{health = 0};
		CFrontEnd.computer = new Gladiator{health = 0};
		CFrontEnd.Outcome();
		CFrontEnd.player = new Gladiator();
		CFrontEnd.Outcome();
		// The final empty entry comes from the trailing newline.
		Assert.Equal(new[]{died, killed, ""}, output.ToString().Split(Environment.NewLine));
	}
}
