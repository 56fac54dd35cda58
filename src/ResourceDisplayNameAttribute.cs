namespace VideoPlayer
{
	/// <summary>
	/// Display name read from the resources
	/// </summary>
	public class ResourceDisplayNameAttribute : System.ComponentModel.DisplayNameAttribute
	{
		public ResourceDisplayNameAttribute(string name) : base(Resource.ResourceManager.GetString(name))
		{

		}
	}

}
