/**
 * Stores saving generic script data of the current app version.
 */
public class AppStorage : StorageGameObject
{
	protected string store_version;
	
	protected void InitializeAppStorage ()
	{
		// The key is set before Initialize. Passing null means there is no per-entry identifier.
		storageKey = "App";
		Initialize (null);
	}

	public string GetVersion ()
	{
		return store_version;
	}

	public void SetVersion (string version)
	{
		store_version = version;
	}
	
	public void Reset ()
	{
		store_version = null;
	}
}
