namespace VideoPlayer
{
	/// <summary>
	/// Parameter display name read from the resources
	/// </summary>
	public class ResourceItemDisplayNameAttribute : GrapeCity.Forguncy.Plugin.ItemDisplayNameAttribute
	{
		public ResourceItemDisplayNameAttribute(string name) : base(Resource.ResourceManager.GetString(name))
		{

		}
	}

}
