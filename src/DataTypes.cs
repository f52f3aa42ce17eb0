public class DataTypes
{
	public class Cars
	{
		public int id;
		public string DataID;
		public string displayName;
		public bool unlocksYouTuber;
		public string specialUnlockID;
	}
}
