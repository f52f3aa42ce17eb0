public class GE_CopyDeck
{
	public static string NewCarUnlocked = "NEW CAR UNLOCKED!";
	public static string ViewMoreCALVAVEXGames = "VIEW MORE GAMES";
}
