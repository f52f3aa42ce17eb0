using System;

public class GE_UniqueIdentifier
{
	// This install's identifier: made once and kept, unless keep is false.
	public static string generateDeviceUniqueIdentifier(bool keep)
	{
		string id = MGLocalStorage.getString("deviceUniqueIdentifier",String.Empty);
		if(id==String.Empty || !keep)
		{
			id = Guid.NewGuid().ToString("N");
			if(keep)
				MGLocalStorage.setString("deviceUniqueIdentifier",id);
		}
		return id;
	}
}
